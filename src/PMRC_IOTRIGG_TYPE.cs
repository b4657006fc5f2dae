namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// The trigger types for signal are described. 
  /// This enumeration is only used internaly in the JBLEOP.
  /// </summary>
  public enum PMRC_IOTRIGG_TYPE
  {
    /// <summary></summary>
    PMRC_BOTH_FLANKS = 0, 
    /// <summary></summary>
    PMRC_POS_VALUE, /* = 1 */
    /// <summary></summary>
    PMRC_POS_FLANK, /* = 2 */
    /// <summary></summary>
    PMRC_NEG_VALUE, /* = 3 */
    /// <summary></summary>
    PMRC_NEG_FLANK /* = 4 */
  }
}
