namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Error source sent from PMRCs
  /// </summary>
  public enum PMRC_ERROR_SOURCE_TYPE
  {
    /// <summary></summary>
    PMRC_ERROR_SOURCE_CONTROLLER = 0, 
    /// <summary></summary>
    PMRC_ERROR_SOURCE_RAPID, /* = 1 */
    /// <summary></summary>
    PMRC_ERROR_SOURCE_TGT_QUEUE, /* = 2 */
    /// <summary></summary>
    PMRC_ERROR_SOURCE_LAST /* = 3 */
  }
}
