namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// state at I releasing JBLEOP. Don't change the enumeration values.
  /// </summary>
  public enum PMRC_JOB_STATE
  {
    /// <summary></summary>
    PMRC_JOB_IDLE = 0, 
    /// <summary></summary>
    PMRC_JOB_RUNNING, /* = 1 */
    /// <summary></summary>
    PMRC_JOB_STOPPING /* = 2 */
  }
}
