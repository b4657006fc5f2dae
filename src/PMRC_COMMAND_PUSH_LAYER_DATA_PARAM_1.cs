namespace DRAVEVIO.Robotics.Processes.PickMaster {

using System;

/// <summary>
/// Header of 12 fixed bytes followed by 252-byte layer records; 2 layers give 12 + 2 * 252 = 516
/// bytes.
/// </summary>
public class PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1 : PMStructBase, ICloneable {
  private const int PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1FixedSize = 12;

  private const int ct_timeOffset = 0;
  private const int ct_timeLength = 8;
  private const int queue_indexOffset = 8;
  private const int queue_indexLength = 2;
  private const int number_of_layersOffset = 10;
  private const int number_of_layersLength = 2;
  private const int layerOffset = 12;
  private const int layerElementLength = 252;


  internal override void EndianSwap(bool bHostToNetwork) {
    ct_time = EndianSwap(ct_time, bHostToNetwork);
    queue_index = EndianSwap(queue_index, bHostToNetwork);
    number_of_layers = EndianSwap(number_of_layers, bHostToNetwork);
    // Walks layerElements rather than number_of_layers, so the count field never limits the swap.
    for(int i=0; i<layerElements; i++)
      layer[i].EndianSwap(bHostToNetwork);
  }


  
  /// <summary>
  /// Creates a copy of this instance.
  /// </summary>
  /// <returns>A copy of this instance.</returns>
  public object Clone() {
    return new PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1(Pack());
  }

  private int layerElements;

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1
  /// </summary>
  public PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1() : base(PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1FixedSize) {
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1
  /// </summary>
  /// <param name="Data">The data that will represent the binary format of this object.</param>
  public PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1(Byte[] Data) : base(Data, PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1FixedSize) {
  }

  /// <summary>
  /// The size of this object The size is variable.
  /// </summary>
  public override int ObjectSize {
    get {
      return PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1FixedSize + layerElementLength * layerElements;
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

  public Int16 number_of_layers {
	get {
	  return GetInt16(number_of_layersOffset);
	}
	set {
	  SetInt16(value, number_of_layersOffset);
	}
  }
  PMRC_LAYER[] m_layer = new PMRC_LAYER[0];
  
  /// <summary>
  /// Gets the general array of PMRC_LAYER.
  /// </summary>
  /// <remarks>
  /// To set the length of this array use the SetlayerSize() method.
  /// </remarks>
  public PMRC_LAYER[] layer {
	get {
	  return m_layer;
	}
  }

  /// <summary>
  /// Sets the size of this array.
  /// </summary>
  /// <param name="iNewSize">The new size of the general array.</param>
  public void SetlayerSize(int iNewSize) {
	if (iNewSize < 0) throw new System.ArgumentException("The size specifyed is invalid", "iNewSize");
	// The count is zeroed first so that Pack does not write elements into the buffer that is about
	// to be replaced.
	layerElements = 0;
	Pack();
	layerElements = iNewSize;
	byte[] newData = new byte[PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1FixedSize + layerElementLength * layerElements];
	// Only the header survives a resize; old layer bytes and element objects are discarded.
	Buffer.BlockCopy(m_Data, 0, newData, 0, PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1FixedSize);
	m_Data = newData;
	// New entries are empty layers until assigned.
	m_layer = new PMRC_LAYER[layerElements];
	for (int i = 0; i < layerElements; i++)
	  m_layer[i] = new PMRC_LAYER();
  }

  /// <summary>
  /// Binary conversion from byte[] to PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1
  /// </summary>
  public static explicit operator PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1(byte[] Data) {
	return new PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1(Data);
  }


  /// <summary>
  /// Binary conversion from PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1 to byte[]
  /// </summary>
  public static explicit operator byte[](PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1 l_PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1) {
	return l_PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1.Pack();
  }
  /// <summary>
  /// Returns a byte[] representing the object.
  /// </summary>
  /// <param name="bRequestNetworkByteOrder">True if the byut order should follow the network</param>
  public override byte[] Pack(bool bRequestNetworkByteOrder) {
	if(bRequestNetworkByteOrder) EndianSwap(true);
	byte[] Temp;
	for(int i=0; i<layerElements; i++) {
	  Temp = layer[i].Pack();
	  // Slots are placed at 12 + i * ObjectSize, so every layer must be exactly 252 bytes long.
	  System.Buffer.BlockCopy(Temp, 0, m_Data, PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1FixedSize + i*layer[i].ObjectSize, layer[i].ObjectSize);
	}
	byte[] Data = (byte[])m_Data.Clone();
	if(bRequestNetworkByteOrder) EndianSwap(false);
	return Data;
  }
  /// <summary>
  /// Initializes the instance with the values of the passed byte[]
  /// </summary>
  /// <param name="Data">The binary representation of the object</param>
  /// <param name="bIsNetworkByteOrder">true if the byte order of the passed array respects the network standard, false otherwise</param>
  public override void UnPack(byte[] Data, bool bIsNetworkByteOrder) {
	// calculate how many layer elements are in the passed array
	layerElements = (Data.Length - PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1FixedSize) / layerElementLength;

	// Verify that the length is coherent with the elements contained
	if( Data.Length != ObjectSize )
	  throw new System.ArgumentOutOfRangeException("The Data parameter has the wrong size");

    // Make room for the variable legth array
	SetlayerSize(layerElements);

	// unpacks the header
	Data.CopyTo(m_Data, 0);

	// unpacks the array
	m_layer = new PMRC_LAYER[layerElements];
	byte[] Temp;
	for(int i=0; i<layerElements; i++) {
	  m_layer[i] = new PMRC_LAYER();
	  Temp = new byte[m_layer[i].ObjectSize];
	  Buffer.BlockCopy(m_Data, PMRC_COMMAND_PUSH_LAYER_DATA_PARAM_1FixedSize+i*m_layer[i].ObjectSize, Temp, 0, m_layer[i].ObjectSize);
	  m_layer[i].UnPack(Temp);
	}
	// Runs after the elements exist because EndianSwap also swaps each layer.
	if(bIsNetworkByteOrder) EndianSwap(false);
  }
}
}
