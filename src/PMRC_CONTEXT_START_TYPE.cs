namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Used internally in JBLEOP. Don't change the enumeration values.
  /// </summary>
  public enum PMRC_CONTEXT_START_TYPE
  {
    /// <summary></summary>
    PMRC_START_CONTEXT = 0, 
    /// <summary></summary>
    PMRC_START_CONTEXT_JOB /* = 1 */
  }
}
