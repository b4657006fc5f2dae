namespace DRAVEVIO.Robotics.Processes.PickMaster {

using System;

/// <summary>
/// A fixed 128-byte message: ct_time (8), a 100-byte project_name at 8, then id, parameter,
/// tune_value, apply_to_lower_layers and status as 4 bytes each, starting at 108.
/// </summary>
public class PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1 : PMStructBase, ICloneable {
  private const int PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1Size = 128;

  private const int ct_timeOffset = 0;
  private const int ct_timeLength = 8;
  private const int project_nameOffset = 8;
  private const int project_nameLength = 100;
  private const int idOffset = 108;
  private const int idLength = 4;
  private const int parameterOffset = 112;
  private const int parameterLength = 4;
  private const int tune_valueOffset = 116;
  private const int tune_valueLength = 4;
  private const int apply_to_lower_layersOffset = 120;
  private const int apply_to_lower_layersLength = 4;
  private const int statusOffset = 124;
  private const int statusLength = 4;


  /// <summary>
  /// tune_value and apply_to_lower_layers are not in this swap list, so Pack does not reorder their
  /// bytes.
  /// </summary>
  internal override void EndianSwap(bool bHostToNetwork) {
    ct_time = EndianSwap(ct_time, bHostToNetwork);
    // Only the nested string object is swapped; its bytes in m_Data are replaced when Pack copies
    // the string in.
    project_name.EndianSwap(bHostToNetwork);
    id = EndianSwap(id, bHostToNetwork);
    parameter = (PMRC_PRODUCT_TUNE_PARAMETER)EndianSwap((int)parameter, bHostToNetwork);
    status = (PMRC_STATUS)EndianSwap((int)status, bHostToNetwork);
  }


  
  /// <summary>
  /// Creates a copy of this instance.
  /// </summary>
  /// <returns>A copy of this instance.</returns>
  public object Clone() {
    return new PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1(Pack());
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1
  /// </summary>
  public PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1() : base(PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1Size) {
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1
  /// </summary>
  /// <param name="Data">The data that will represent the binary format of this object.</param>
  public PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1(Byte[] Data) : base(Data, PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1Size) {
  }

  /// <summary>
  /// The size of this object The size is PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1Size.
  /// </summary>
  public override int ObjectSize {
    get {
      return PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1Size;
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

  public Int32 id {
	get {
	  return GetInt32(idOffset);
	}
	set {
	  SetInt32(value, idOffset);
	}
  }

  public DRAVEVIO.Robotics.Processes.PickMaster.PMRC_PRODUCT_TUNE_PARAMETER parameter {
	get {
	  return (DRAVEVIO.Robotics.Processes.PickMaster.PMRC_PRODUCT_TUNE_PARAMETER)GetInt32(parameterOffset);
	}
	set {
	  SetInt32((Int32)value, parameterOffset);
	}
  }

  public Single tune_value {
	get {
	  return GetSingle(tune_valueOffset);
	}
	set {
	  SetSingle(value, tune_valueOffset);
	}
  }

  /// <summary>
  /// The value occupies a 4-byte slot starting at offset 120.
  /// </summary>
  public Boolean apply_to_lower_layers {
	get {
	  return GetBoolean(apply_to_lower_layersOffset);
	}
	set {
	  SetBoolean(value, apply_to_lower_layersOffset);
	}
  }

  public DRAVEVIO.Robotics.Processes.PickMaster.PMRC_STATUS status {
	get {
	  return (DRAVEVIO.Robotics.Processes.PickMaster.PMRC_STATUS)GetInt32(statusOffset);
	}
	set {
	  SetInt32((Int32)value, statusOffset);
	}
  }
  PMRC_STRING m_project_name = new PMRC_STRING();

  /// <summary>
  /// Gets the PMRC_STRING.
  /// </summary>
  public PMRC_STRING project_name {
	get {
	  return m_project_name;
	}
  }

  /// <summary>
  /// Binary conversion from byte[] to PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1
  /// </summary>
  public static explicit operator PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1(byte[] Data) {
	return new PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1(Data);
  }


  /// <summary>
  /// Binary conversion from PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1 to byte[]
  /// </summary>
  public static explicit operator byte[](PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1 l_PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1) {
	return l_PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1.Pack();
  }
  /// <summary>
  /// Returns a byte[] representing the object.
  /// </summary>
  /// <param name="bRequestNetworkByteOrder">True if the byut order should follow the network</param>
  public override byte[] Pack(bool bRequestNetworkByteOrder) {
	if(bRequestNetworkByteOrder) EndianSwap(true);
	byte[] Data;
	// copy the object project_name in the structure data
	Data = m_project_name.Pack();
	// The string must pack to at least 100 bytes; only the first 100 fill the slot at offset 8.
	System.Buffer.BlockCopy(Data, 0, m_Data, project_nameOffset, project_nameLength);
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
	// unpacks the project_name
	m_project_name = new PMRC_STRING(GetByteArray(project_nameOffset, project_nameLength));
	if(bIsNetworkByteOrder) EndianSwap(false);
  }
}
}
