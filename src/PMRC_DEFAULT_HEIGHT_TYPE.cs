namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Enums PMRC_DEFAULT_HEIGHT_TYPE
  /// </summary>
  public enum PMRC_DEFAULT_HEIGHT_TYPE
  {
    /// <summary></summary>
    PMRC_DEFAULT_HEIGHT_FULL = 0, 
    /// <summary></summary>
    PMRC_DEFAULT_HEIGHT_LATEST, /* = 1 */
    /// <summary></summary>
    PMRC_DEFAULT_HEIGHT_EMPTY, /* = 2 */
    /// <summary></summary>
    PMRC_DEFAULT_HEIGHT_VALUE, /* = 3 */
    /// <summary></summary>
    PMRC_DEFAULT_HEIGHT_STANDARD  /* = 4 */
  }
}
