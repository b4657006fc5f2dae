namespace DRAVEVIO.Robotics.Processes.PickMaster {

using System;

/// <summary>
/// A fixed 112-byte message: an 8-byte ct_time, a 2-byte queue_index, and a 102-byte operation list
/// starting at offset 10.
/// </summary>
public class PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1 : PMStructBase, ICloneable {
  private const int PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1Size = 112;

  private const int ct_timeOffset = 0;
  private const int ct_timeLength = 8;
  private const int queue_indexOffset = 8;
  private const int queue_indexLength = 2;
  private const int operation_listOffset = 10;
  private const int operation_listLength = 102;


  internal override void EndianSwap(bool bHostToNetwork) {
    ct_time = EndianSwap(ct_time, bHostToNetwork);
    queue_index = EndianSwap(queue_index, bHostToNetwork);
    // The nested list swaps itself; its bytes in m_Data are refreshed only when Pack copies them.
    operation_list.EndianSwap(bHostToNetwork);
  }


  
  /// <summary>
  /// Creates a copy of this instance.
  /// </summary>
  /// <returns>A copy of this instance.</returns>
  public object Clone() {
    return new PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1(Pack());
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1
  /// </summary>
  public PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1() : base(PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1Size) {
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1
  /// </summary>
  /// <param name="Data">The data that will represent the binary format of this object.</param>
  public PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1(Byte[] Data) : base(Data, PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1Size) {
  }

  /// <summary>
  /// The size of this object The size is PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1Size.
  /// </summary>
  public override int ObjectSize {
    get {
      return PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1Size;
    }
  }

  public Int64 ct_time {
	get {
	  return GetInt64(ct_timeOffset);
	}
	set {
	  SetInt64(value, ct_timeOffset);
	}
  }

  public Int16 queue_index {
	get {
	  return GetInt16(queue_indexOffset);
	}
	set {
	  SetInt16(value, queue_indexOffset);
	}
  }
  PMRC_OPERATION_LIST m_operation_list = new PMRC_OPERATION_LIST();

  /// <summary>
  /// Gets the PMRC_OPERATION_LIST.
  /// </summary>
  public PMRC_OPERATION_LIST operation_list {
	get {
	  return m_operation_list;
	}
  }

  /// <summary>
  /// Binary conversion from byte[] to PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1
  /// </summary>
  public static explicit operator PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1(byte[] Data) {
	return new PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1(Data);
  }


  /// <summary>
  /// Binary conversion from PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1 to byte[]
  /// </summary>
  public static explicit operator byte[](PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1 l_PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1) {
	return l_PMRC_COMMAND_PUSH_OPERATION_LIST_PARAM_1.Pack();
  }
  /// <summary>
  /// Returns a byte[] representing the object.
  /// </summary>
  /// <param name="bRequestNetworkByteOrder">True if the byut order should follow the network</param>
  public override byte[] Pack(bool bRequestNetworkByteOrder) {
	if(bRequestNetworkByteOrder) EndianSwap(true);
	byte[] Data;
	// copy the object operation_list in the structure data
	Data = m_operation_list.Pack();
	// Exactly 102 bytes are copied, so the nested Pack must return at least that many bytes, or
	// BlockCopy throws.
	System.Buffer.BlockCopy(Data, 0, m_Data, operation_listOffset, operation_listLength);
	Data = (byte[])m_Data.Clone();
	if(bRequestNetworkByteOrder) EndianSwap(false);
	return Data;
  }
  /// <summary>
  /// Initializes the instance with the values of the passed byte[]
  /// </summary>
  /// <param name="Data">The binary representation of the object</param>
  /// <param name="bIsNetworkByteOrder">true if the byte order of the passed array respects the network standard, false otherwise</param>
  public override void UnPack(byte[] Data, bool bIsNetworkByteOrder) {
	if( Data.Length != ObjectSize )
	  throw new System.ArgumentOutOfRangeException("The Data parameter has the wrong size");
	// unpacks the header
	Data.CopyTo(m_Data, 0);
	// unpacks the operation_list
	m_operation_list = new PMRC_OPERATION_LIST(GetByteArray(operation_listOffset, operation_listLength));
	if(bIsNetworkByteOrder) EndianSwap(false);
  }
}
}
