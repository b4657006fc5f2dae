/*
 * Represents a downlink message as a 16-byte DOWNLINK_HEADER followed by a variable-length byte
 * payload, held in member objects and copied into the base buffer on Pack. To build one, call
 * SetdataSize, fill head and data, then call Pack. UnPack runs the other way: it sizes the payload
 * from the array length and rebuilds head and data from the bytes. Only the header takes part in
 * byte-order conversion; payload bytes are copied unchanged.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;
  using System.Collections.Generic;

  public class DOWNLINK_MESSAGE : PMStructBase, ICloneable
  {

    #region FIELDS

    /// <summary>
    /// The fixed part equals the header size, and ObjectSize adds one byte per payload element, so
    /// a 3-byte payload packs to 19 bytes.
    /// </summary>
    internal const int DOWNLINK_MESSAGEFixedSize = 16;

    const int headOffset = 0;
    const int headLength = DOWNLINK_HEADER.DOWNLINK_HEADERSize;

    const int dataOffset = headOffset + headLength;

    const int dataElementLength = sizeof(byte);
    private int dataElements;

    private DOWNLINK_HEADER m_head = new DOWNLINK_HEADER();
    private byte[] m_data = new byte[0];

    #endregion

    #region CONSTRUCTORS

    public DOWNLINK_MESSAGE()
      : base(DOWNLINK_MESSAGEFixedSize)
    {

    }

    public DOWNLINK_MESSAGE(byte[] Data)
      : base(Data, DOWNLINK_MESSAGEFixedSize)
    {

    }

    #endregion

    #region PROPERTIES

    public override int ObjectSize
    {
      get { return DOWNLINK_MESSAGEFixedSize + dataElements; }
    }

    public DOWNLINK_HEADER head
    {
      get { return m_head; }
    }

    /// <summary>
    /// Returns the live payload array, which callers fill before Pack. SetdataSize and UnPack
    /// replace it, so an array fetched earlier stops being the one that gets packed.
    /// </summary>
    public byte[] data
    {
      get { return m_data; }
    }

    #endregion

    #region METHODS

    /// <summary>
    /// Resizes for a payload of iNewSize bytes and keeps only the header. The count is zeroed first
    /// so that Pack stores just the current header in the old buffer; its first 16 bytes are then
    /// copied into the new buffer. The payload array is recreated zero-filled, so earlier payload
    /// bytes are lost.
    /// </summary>
    public void SetdataSize(int iNewSize)
    {
      if (iNewSize < 0) throw new ArgumentException("The size specifyed is invalid", "iNewSize");


      dataElements = 0;
      Pack();

      dataElements = iNewSize;
      byte[] NewBuffer = new byte[DOWNLINK_MESSAGEFixedSize + dataElements];

      //copy exiting data to the new buffer
      Buffer.BlockCopy(m_Data, 0, NewBuffer, 0, headLength);

      //assign the new buffer to the member
      m_Data = NewBuffer;

      //reinitialise the indexers
      m_data = new byte[dataElements];
    }

    internal override void EndianSwap(bool bHostToNetwork)
    {
      head.EndianSwap(bHostToNetwork);
    }

    /// <summary>
    /// Returns a copy of the structure, impelentation of the ICloneable interface
    /// </summary>
    /// <returns>
    /// A new DOWNLINK_MESSAGE.
    /// </returns>
    public object Clone()
    {
      return new DOWNLINK_MESSAGE(Pack());
    }

    #endregion

    #region CONVERSION OPERATORS

    public static explicit operator DOWNLINK_MESSAGE(byte[] Data)
    {
      return new DOWNLINK_MESSAGE(Data);
    }

    public static explicit operator byte[](DOWNLINK_MESSAGE l_DOWNLINK_MESSAGE)
    {
      return l_DOWNLINK_MESSAGE.Pack();
    }

    #endregion


    #region CUSTOM BYTE PACKING 
    /// <summary>
    /// When network order is requested, the header is swapped before packing and swapped back
    /// afterwards. The returned bytes are in network order while the object stays in host order.
    /// The result is a clone of the buffer, so later edits do not change it.
    /// </summary>
    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      if (bRequestNetworkByteOrder)
      {
        EndianSwap(true);
      }

      // first copy the header into the byte array
      Buffer.BlockCopy(m_head.Pack(), 0, m_Data, 0, DOWNLINK_HEADER.DOWNLINK_HEADERSize);

      // then append the filedata
      SetByteArray(m_data, DOWNLINK_MESSAGEFixedSize, dataElements);

      byte[] ReturnData = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder)
      {
        EndianSwap(false);
      }

      return ReturnData;

    }


    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      // Example: a 20-byte array gives four payload elements; head is rebuilt from bytes 0..15 and
      // data from bytes 16..19. An array shorter than 16 bytes gives a negative count, which
      // SetdataSize rejects with ArgumentException.
      dataElements = (Data.Length - DOWNLINK_MESSAGEFixedSize)
        / dataElementLength;

      if (Data.Length != ObjectSize)
      {
        throw new ArgumentOutOfRangeException("The Data parameter "
          + "has the wrong size");
      }

      // Resize the internal byte array and indexer buffer
      this.SetdataSize(dataElements);

      // get the data into the strucutre members.
      Data.CopyTo(m_Data, 0);

      m_head = new DOWNLINK_HEADER(GetByteArray(headOffset, headLength));
      m_data = GetByteArray(dataOffset, dataElements);


      if (bIsNetworkByteOrder)
      {
        EndianSwap(false);
      }
    }
    #endregion
  }
}
