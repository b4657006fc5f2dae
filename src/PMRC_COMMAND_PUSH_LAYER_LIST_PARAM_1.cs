namespace DRAVEVIO.Robotics.Processes.PickMaster {

using System;

/// <summary>
/// A fixed 112-byte message: ct_time at offset 0, queue_index at 8, and a 102-byte layer list at
/// 10.
/// </summary>
public class PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1 : PMStructBase, ICloneable {
  private const int PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1Size = 112;

  private const int ct_timeOffset = 0;
  private const int ct_timeLength = 8;
  private const int queue_indexOffset = 8;
  private const int queue_indexLength = 2;
  private const int layer_listOffset = 10;
  private const int layer_listLength = 102;


  internal override void EndianSwap(bool bHostToNetwork) {
    ct_time = EndianSwap(ct_time, bHostToNetwork);
    queue_index = EndianSwap(queue_index, bHostToNetwork);
    layer_list.EndianSwap(bHostToNetwork);
  }


  
  /// <summary>
  /// Creates a copy of this instance.
  /// </summary>
  /// <returns>A copy of this instance.</returns>
  public object Clone() {
    return new PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1(Pack());
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1
  /// </summary>
  public PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1() : base(PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1Size) {
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1
  /// </summary>
  /// <param name="Data">The data that will represent the binary format of this object.</param>
  public PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1(Byte[] Data) : base(Data, PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1Size) {
  }

  /// <summary>
  /// The size of this object The size is PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1Size.
  /// </summary>
  public override int ObjectSize {
    get {
      return PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1Size;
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
  PMRC_LAYER_LIST m_layer_list = new PMRC_LAYER_LIST();

  /// <summary>
  /// Gets the PMRC_LAYER_LIST.
  /// </summary>
  public PMRC_LAYER_LIST layer_list {
	get {
	  return m_layer_list;
	}
  }

  /// <summary>
  /// Binary conversion from byte[] to PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1
  /// </summary>
  public static explicit operator PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1(byte[] Data) {
	return new PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1(Data);
  }


  /// <summary>
  /// Binary conversion from PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1 to byte[]
  /// </summary>
  public static explicit operator byte[](PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1 l_PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1) {
	return l_PMRC_COMMAND_PUSH_LAYER_LIST_PARAM_1.Pack();
  }
  /// <summary>
  /// Returns a byte[] representing the object.
  /// </summary>
  /// <param name="bRequestNetworkByteOrder">True if the byut order should follow the network</param>
  public override byte[] Pack(bool bRequestNetworkByteOrder) {
	if(bRequestNetworkByteOrder) EndianSwap(true);
	byte[] Data;
	// copy the object layer_list in the structure data
	Data = m_layer_list.Pack();
	// The packed layer list must supply at least 102 bytes; only the first 102 are written.
	System.Buffer.BlockCopy(Data, 0, m_Data, layer_listOffset, layer_listLength);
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
	// unpacks the layer_list
	m_layer_list = new PMRC_LAYER_LIST(GetByteArray(layer_listOffset, layer_listLength));
	if(bIsNetworkByteOrder) EndianSwap(false);
  }
}
}
