namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Used internally by JBLEOP. Don't change the enumeration values.
  /// </summary>
  public enum PMRC_ACK_TYPE
  {
    /// <summary></summary>
    PMRC_ACK_TYPE_NOT_USED = 300, /* =  300 */ 
    /// <summary></summary>
    PMRC_ACK, /* = PMRC_ACK_TYPE_NOT_USED + 1 */ 
    /// <summary></summary>
    PMRC_NACK, /* = PMRC_ACK + 1 */ 
    /// <summary></summary>
    PMRC_LOST /* = PMRC_NACK + 1  */ ,
    /// <summary></summary>
    PMRC_PC_MOVED,
    /// <summary></summary>
    PMRC_OPERATION_LOST,
    /// <summary></summary>
    PMRC_POP_CANCEL
  }
}
