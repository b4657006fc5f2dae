namespace DRAVEVIO.Robotics.Processes.PickMaster {

using System;

/// <summary>
/// A fixed 14-byte message with no nested objects; it relies on the base Pack and UnPack.
/// </summary>
public class PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1 : PMStructBase, ICloneable {
  private const int PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1Size = 14;

  private const int ct_timeOffset = 0;
  private const int ct_timeLength = 8;
  private const int queue_indexOffset = 8;
  private const int queue_indexLength = 2;
  private const int trigg_typeOffset = 10;
  private const int trigg_typeLength = 4;


  internal override void EndianSwap(bool bHostToNetwork) {
    ct_time = EndianSwap(ct_time, bHostToNetwork);
    queue_index = EndianSwap(queue_index, bHostToNetwork);
    // The enum is stored as a 4-byte Int32, so it is swapped as an int.
    trigg_type = (PMRC_TRIGGER_TYPE)EndianSwap((int)trigg_type, bHostToNetwork);
  }


  
  /// <summary>
  /// Creates a copy of this instance.
  /// </summary>
  /// <returns>A copy of this instance.</returns>
  public object Clone() {
    return new PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1(Pack());
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1
  /// </summary>
  public PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1() : base(PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1Size) {
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1
  /// </summary>
  /// <param name="Data">The data that will represent the binary format of this object.</param>
  public PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1(Byte[] Data) : base(Data, PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1Size) {
  }

  /// <summary>
  /// The size of this object The size is PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1Size.
  /// </summary>
  public override int ObjectSize {
    get {
      return PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1Size;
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

  /// <summary>
  /// Any Int32 read from the buffer is cast to the enum, including values the enum does not define.
  /// </summary>
  public DRAVEVIO.Robotics.Processes.PickMaster.PMRC_TRIGGER_TYPE trigg_type {
	get {
	  return (DRAVEVIO.Robotics.Processes.PickMaster.PMRC_TRIGGER_TYPE)GetInt32(trigg_typeOffset);
	}
	set {
	  SetInt32((Int32)value, trigg_typeOffset);
	}
  }

  /// <summary>
  /// Binary conversion from byte[] to PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1
  /// </summary>
  public static explicit operator PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1(byte[] Data) {
	return new PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1(Data);
  }


  /// <summary>
  /// Binary conversion from PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1 to byte[]
  /// </summary>
  public static explicit operator byte[](PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1 l_PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1) {
	return l_PMRC_COMMAND_SET_TRIGGER_DATA_PARAM_1.Pack();
  }
}
}
