namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Used internally by JBLEOP. Don't change the enumeration values.
  /// </summary>
  public enum PMRC_CONTEXT_STOP_TYPE
  {
    /// <summary></summary>
    PMRC_STOP_CONTEXT_IMMEDIATELY = 1, // 1 
    /// <summary></summary>
    PMRC_STOP_CONTEXT_AFTER_CURRENT_CYCLE, // 2 
    /// <summary></summary>
    PMRC_STOP_CONTEXT_AFTER_CURRENT_LAYER, // 3 
    /// <summary></summary>
    PMRC_STOP_CONTEXT_AFTER_CURRENT_BATCH, // 4 
    /// <summary></summary>
    PMRC_STOP_CONTEXT_JOB
  }
}
