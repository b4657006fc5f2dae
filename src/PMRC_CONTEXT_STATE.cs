namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Used in JBLEOP. Don't change the enumeration values.
  /// </summary>
  public enum PMRC_CONTEXT_STATE
  {
    /// <summary></summary>
    PMRC_CONTEXT_DELETED = 0, 
    /// <summary></summary>
    PMRC_CONTEXT_CREATED, /* = 1 */
    /// <summary></summary>
    PMRC_CONTEXT_INITED, /* = 2 */
    /// <summary></summary>
    PMRC_CONTEXT_RUNNING, /* = 3 */
    /// <summary></summary>
    PMRC_CONTEXT_STOPPING_IMMEDIATELY, /* = 4 */
    /// <summary></summary>
    PMRC_CONTEXT_STOPPING_AFTER_CYCLE, /* = 5 */
    /// <summary></summary>
    PMRC_CONTEXT_STOPPING_AFTER_LAYER, /* = 6 */
    /// <summary></summary>
    PMRC_CONTEXT_STOPPING_AFTER_BATCH, /* = 7 */
    /// <summary></summary>
    PMRC_CONTEXT_STOPPED, /* = 8 */
    /// <summary></summary>
    PMRC_CONTEXT_PROCESS_ERROR, /* = 9 */
    /// <summary></summary>
    PMRC_CONTEXT_INTERNAL_ERROR /* = 10 */
  }
}
