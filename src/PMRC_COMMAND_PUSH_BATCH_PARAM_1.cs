namespace DRAVEVIO.Robotics.Processes.PickMaster {

using System;

/// <summary>
/// A fixed 254-byte message: ct_time (8), queue_index (2), scene_number (4) at offset 10, and a
/// 240-byte batch at offset 14.
/// </summary>
public class PMRC_COMMAND_PUSH_BATCH_PARAM_1 : PMStructBase, ICloneable {
  private const int PMRC_COMMAND_PUSH_BATCH_PARAM_1Size = 254;

  private const int ct_timeOffset = 0;
  private const int ct_timeLength = 8;
  private const int queue_indexOffset = 8;
  private const int queue_indexLength = 2;
  private const int scene_numberOffset = 10;
  private const int scene_numberLength = 4;
  private const int batchOffset = 14;
  private const int batchLength = 240;


  internal override void EndianSwap(bool bHostToNetwork) {
    ct_time = EndianSwap(ct_time, bHostToNetwork);
    queue_index = EndianSwap(queue_index, bHostToNetwork);
    // The unsigned value goes through int for the swap; the cast back keeps the bit pattern
    // unchanged.
    scene_number = (UInt32)EndianSwap((int)scene_number, bHostToNetwork);
    batch.EndianSwap(bHostToNetwork);
  }


  
  /// <summary>
  /// Creates a copy of this instance.
  /// </summary>
  /// <returns>A copy of this instance.</returns>
  public object Clone() {
    return new PMRC_COMMAND_PUSH_BATCH_PARAM_1(Pack());
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_BATCH_PARAM_1
  /// </summary>
  public PMRC_COMMAND_PUSH_BATCH_PARAM_1() : base(PMRC_COMMAND_PUSH_BATCH_PARAM_1Size) {
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_BATCH_PARAM_1
  /// </summary>
  /// <param name="Data">The data that will represent the binary format of this object.</param>
  public PMRC_COMMAND_PUSH_BATCH_PARAM_1(Byte[] Data) : base(Data, PMRC_COMMAND_PUSH_BATCH_PARAM_1Size) {
  }

  /// <summary>
  /// The size of this object The size is PMRC_COMMAND_PUSH_BATCH_PARAM_1Size.
  /// </summary>
  public override int ObjectSize {
    get {
      return PMRC_COMMAND_PUSH_BATCH_PARAM_1Size;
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

  public UInt32 scene_number {
	get {
	  return GetUInt32(scene_numberOffset);
	}
	set {
	  SetUInt32(value, scene_numberOffset);
	}
  }
  PMRC_BATCH m_batch = new PMRC_BATCH();

  /// <summary>
  /// Gets the PMRC_BATCH.
  /// </summary>
  public PMRC_BATCH batch {
	get {
	  return m_batch;
	}
  }

  /// <summary>
  /// Binary conversion from byte[] to PMRC_COMMAND_PUSH_BATCH_PARAM_1
  /// </summary>
  public static explicit operator PMRC_COMMAND_PUSH_BATCH_PARAM_1(byte[] Data) {
	return new PMRC_COMMAND_PUSH_BATCH_PARAM_1(Data);
  }


  /// <summary>
  /// Binary conversion from PMRC_COMMAND_PUSH_BATCH_PARAM_1 to byte[]
  /// </summary>
  public static explicit operator byte[](PMRC_COMMAND_PUSH_BATCH_PARAM_1 l_PMRC_COMMAND_PUSH_BATCH_PARAM_1) {
	return l_PMRC_COMMAND_PUSH_BATCH_PARAM_1.Pack();
  }
  /// <summary>
  /// Returns a byte[] representing the object.
  /// </summary>
  /// <param name="bRequestNetworkByteOrder">True if the byut order should follow the network</param>
  public override byte[] Pack(bool bRequestNetworkByteOrder) {
	if(bRequestNetworkByteOrder) EndianSwap(true);
	byte[] Data;
	// copy the object batch in the structure data
	Data = m_batch.Pack();
	// The batch must pack to at least 240 bytes to fill its slot starting at offset 14.
	System.Buffer.BlockCopy(Data, 0, m_Data, batchOffset, batchLength);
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
	// unpacks the batch
	m_batch = new PMRC_BATCH(GetByteArray(batchOffset, batchLength));
	if(bIsNetworkByteOrder) EndianSwap(false);
  }
}
}
