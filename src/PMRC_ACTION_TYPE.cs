namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Action type used in the JBL.
  /// </summary>
  public enum PMRC_ACTION_TYPE
  {
    /// <summary></summary>
    PMRC_APPROACH_POS = 200, 
    /// <summary></summary>
    PMRC_TARGET_POS, /* = PMRC_APPROACH_POS + 1 */
    /// <summary></summary>
    PMRC_DEPART_POS  /* = PMRC_TARGET_POS  + 1 */ 
  }
}
