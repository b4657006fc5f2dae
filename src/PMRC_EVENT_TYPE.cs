namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  #region Public Enumerations
  /// <summary>
  /// Used by the JBLEOP class.
  /// </summary>
  public enum PMRC_EVENT_TYPE
  {
    /// <summary></summary>
    PMRC_EVENT_PROC = 220, 
    /// <summary></summary>
    PMRC_EVENT_DO, /* = 221 */
    /// <summary></summary>
    PMRC_EVENT_GO, /* = 222 */
    /// <summary></summary>
    PMRC_EVENT_WAIT_DI,  /* = 223 */
    /// <summary></summary>
    PMRC_EVENT_WAIT_GI /* = 224 */
  }
  #endregion
}
