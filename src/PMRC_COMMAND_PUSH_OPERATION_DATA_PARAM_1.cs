namespace DRAVEVIO.Robotics.Processes.PickMaster {

using System;

/// <summary>
/// Header of 12 fixed bytes (ct_time, queue_index, number_of_operations) followed by a run of
/// 216-byte operation records; total size grows with the element count, e.g. 3 operations give 12 +
/// 3 * 216 = 660 bytes.
/// </summary>
public class PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1 : PMStructBase, ICloneable {
  private const int PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1FixedSize = 12;

  private const int ct_timeOffset = 0;
  private const int ct_timeLength = 8;
  private const int queue_indexOffset = 8;
  private const int queue_indexLength = 2;
  private const int number_of_operationsOffset = 10;
  private const int number_of_operationsLength = 2;
  private const int operationOffset = 12;
  private const int operationElementLength = 216;


  /// <summary>
  /// Swaps header fields and every operation element in place; Pack calls it with true before
  /// copying and with false afterwards so the object is left in host order.
  /// </summary>
  internal override void EndianSwap(bool bHostToNetwork) {
    ct_time = EndianSwap(ct_time, bHostToNetwork);
    queue_index = EndianSwap(queue_index, bHostToNetwork);
    number_of_operations = EndianSwap(number_of_operations, bHostToNetwork);
    // Uses operationElements rather than number_of_operations, so the stored count field does not
    // drive the swap and need not match the array length.
    for(int i=0; i<operationElements; i++)
      operation[i].EndianSwap(bHostToNetwork);
  }


  
  /// <summary>
  /// Creates a copy of this instance.
  /// </summary>
  /// <returns>A copy of this instance.</returns>
  public object Clone() {
    return new PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1(Pack());
  }

  /// <summary>
  /// Actual element count in the buffer; it is set only by SetoperationSize and UnPack and is
  /// independent of number_of_operations.
  /// </summary>
  private int operationElements;

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1
  /// </summary>
  public PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1() : base(PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1FixedSize) {
  }

  /// <summary>
  /// Initializes a new instance of PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1
  /// </summary>
  /// <param name="Data">The data that will represent the binary format of this object.</param>
  public PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1(Byte[] Data) : base(Data, PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1FixedSize) {
  }

  /// <summary>
  /// The size of this object The size is variable.
  /// </summary>
  public override int ObjectSize {
    get {
      // Example: with 2 elements the size is 12 + 2 * 216 = 444 bytes.
      return PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1FixedSize + operationElementLength * operationElements;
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

  public Int16 number_of_operations {
	get {
	  return GetInt16(number_of_operationsOffset);
	}
	set {
	  SetInt16(value, number_of_operationsOffset);
	}
  }
  PMRC_OPERATION[] m_operation = new PMRC_OPERATION[0];
  
  /// <summary>
  /// Gets the general array of PMRC_OPERATION.
  /// </summary>
  /// <remarks>
  /// To set the length of this array use the SetoperationSize() method.
  /// </remarks>
  public PMRC_OPERATION[] operation {
	get {
	  return m_operation;
	}
  }

  /// <summary>
  /// Sets the size of this array.
  /// </summary>
  /// <param name="iNewSize">The new size of the general array.</param>
  public void SetoperationSize(int iNewSize) {
	if (iNewSize < 0) throw new System.ArgumentException("The size specifyed is invalid", "iNewSize");
	// The count is zeroed before Pack so that Pack copies no elements into the old buffer while it
	// is being resized.
	operationElements = 0;
	Pack();
	operationElements = iNewSize;
	byte[] newData = new byte[PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1FixedSize + operationElementLength * operationElements];
	// Only the 12-byte header carries over; every element slot in the new buffer starts as zeros.
	Buffer.BlockCopy(m_Data, 0, newData, 0, PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1FixedSize);
	m_Data = newData;
	// The array is replaced with one of empty operations, for callers to fill in.
	m_operation = new PMRC_OPERATION[operationElements];
	for (int i = 0; i < operationElements; i++)
	  m_operation[i] = new PMRC_OPERATION();
  }

  /// <summary>
  /// Binary conversion from byte[] to PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1
  /// </summary>
  public static explicit operator PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1(byte[] Data) {
	return new PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1(Data);
  }


  /// <summary>
  /// Binary conversion from PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1 to byte[]
  /// </summary>
  public static explicit operator byte[](PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1 l_PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1) {
	return l_PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1.Pack();
  }
  /// <summary>
  /// Returns a byte[] representing the object.
  /// </summary>
  /// <param name="bRequestNetworkByteOrder">True if the byut order should follow the network</param>
  public override byte[] Pack(bool bRequestNetworkByteOrder) {
	// Swapping happens on the live fields, so the clone taken below is in network order and the
	// second swap restores host order.
	if(bRequestNetworkByteOrder) EndianSwap(true);
	byte[] Temp;
	for(int i=0; i<operationElements; i++) {
	  Temp = operation[i].Pack();
	  // The offset uses each element's own ObjectSize, which assumes every element equals
	  // operationElementLength (216 bytes).
	  System.Buffer.BlockCopy(Temp, 0, m_Data, PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1FixedSize + i*operation[i].ObjectSize, operation[i].ObjectSize);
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
	// calculate how many operation elements are in the passed array
	operationElements = (Data.Length - PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1FixedSize) / operationElementLength;

	// Verify that the length is coherent with the elements contained
	if( Data.Length != ObjectSize )
	  throw new System.ArgumentOutOfRangeException("The Data parameter has the wrong size");

    // Make room for the variable legth array
	SetoperationSize(operationElements);

	// unpacks the header
	Data.CopyTo(m_Data, 0);

	// unpacks the array
	m_operation = new PMRC_OPERATION[operationElements];
	byte[] Temp;
	// Each element is rebuilt from its own slice of m_Data, so it does not share storage with the
	// header buffer.
	for(int i=0; i<operationElements; i++) {
	  m_operation[i] = new PMRC_OPERATION();
	  Temp = new byte[m_operation[i].ObjectSize];
	  Buffer.BlockCopy(m_Data, PMRC_COMMAND_PUSH_OPERATION_DATA_PARAM_1FixedSize+i*m_operation[i].ObjectSize, Temp, 0, m_operation[i].ObjectSize);
	  m_operation[i].UnPack(Temp);
	}
	// The swap to host order runs after the elements are built because EndianSwap walks the
	// element array as well.
	if(bIsNetworkByteOrder) EndianSwap(false);
  }
}
}
