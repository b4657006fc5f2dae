namespace DRAVEVIO.Robotics.Processes.PickMaster {

using System;

/// <summary>
/// A fixed 18-byte message: ct_time (8), queue_index (2), target_state (4) at offset 10, and
/// target_index (4) at offset 14.
/// </summary>
public class PMRC_COMMAND_UPDATE_TARGET_PARAM_1 : PMStructBase, ICloneable {
  private const int PMRC_COMMAND_UPDATE_TARGET_PARAM_1Size = 18;

  private const int ct_timeOffset = 0;
  private const int ct_timeLength = 8;
  private const int queue_indexOffset = 8;
  private const int queue_indexLength = 2;
  private const int target_stateOffset = 10;
  private const int target_stateLength = 4;
  private const int target_indexOffset = 14;
  private const int target_indexLength = 4;


  internal override void EndianSwap(bool bHostToNetwork) {
    ct_time = EndianSwap(ct_time, bHostToNetwork);
    queue_index = EndianSwap(queue_index, bHostToNetwork);
    // The enum is 4 bytes on the wire and is swapped as an int.
    target_state = (PMRC_TARGET_STATE)EndianSwap((int)target_state, bHostToNetwork);
    target_index = EndianSwap(target_index, bHostToNetwork);
  }


  
  /// <summary>
  /// Creates a copy of this instance.
  /// </summary>
  /// <returns>A copy of this instance.</returns>
  public object Clone() {
    return new PMRC_COMMAND_UPDATE_TARGET_PARAM_1(Pack());
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_UPDATE_TARGET_PARAM_1
  /// </summary>
  public PMRC_COMMAND_UPDATE_TARGET_PARAM_1() : base(PMRC_COMMAND_UPDATE_TARGET_PARAM_1Size) {
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_UPDATE_TARGET_PARAM_1
  /// </summary>
  /// <param name="Data">The data that will represent the binary format of this object.</param>
  public PMRC_COMMAND_UPDATE_TARGET_PARAM_1(Byte[] Data) : base(Data, PMRC_COMMAND_UPDATE_TARGET_PARAM_1Size) {
  }

  /// <summary>
  /// The size of this object The size is PMRC_COMMAND_UPDATE_TARGET_PARAM_1Size.
  /// </summary>
  public override int ObjectSize {
    get {
      return PMRC_COMMAND_UPDATE_TARGET_PARAM_1Size;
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

  public DRAVEVIO.Robotics.Processes.PickMaster.PMRC_TARGET_STATE target_state {
	get {
	  return (DRAVEVIO.Robotics.Processes.PickMaster.PMRC_TARGET_STATE)GetInt32(target_stateOffset);
	}
	set {
	  SetInt32((Int32)value, target_stateOffset);
	}
  }

  public Int32 target_index {
	get {
	  return GetInt32(target_indexOffset);
	}
	set {
	  SetInt32(value, target_indexOffset);
	}
  }

  /// <summary>
  /// Binary conversion from byte[] to PMRC_COMMAND_UPDATE_TARGET_PARAM_1
  /// </summary>
  public static explicit operator PMRC_COMMAND_UPDATE_TARGET_PARAM_1(byte[] Data) {
	return new PMRC_COMMAND_UPDATE_TARGET_PARAM_1(Data);
  }


  /// <summary>
  /// Binary conversion from PMRC_COMMAND_UPDATE_TARGET_PARAM_1 to byte[]
  /// </summary>
  public static explicit operator byte[](PMRC_COMMAND_UPDATE_TARGET_PARAM_1 l_PMRC_COMMAND_UPDATE_TARGET_PARAM_1) {
	return l_PMRC_COMMAND_UPDATE_TARGET_PARAM_1.Pack();
  }
}
}
