namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;

  //---------------------------------------------
    // structure UPLINK_MESSAGE {
    //
    //  16 bytes  struct UPLINK_HEADER         head ;
    //  10000 bytes  unsigned char       data [ uplink_max_data_size ] ;
    //
    //} ;
    #region Nested type: UPLINK_MESSAGE
    /// <summary>
    /// Messaging base class for uplink interface.
    /// </summary>
  public class UPLINK_MESSAGE : PMStructBase, ICloneable
  {
    /// <summary>
    /// Only the header is fixed. The data part varies, so ObjectSize is 16 plus the data count.
    /// </summary>
    private const int UPLINK_MESSAGEFixedSize = 16;

    private const int headOffset = 0;
    private const int headLength = 16;

    private const int dataOffset = 16;
    /// <summary>
    /// One byte per data element, so the count equals the byte length: 100 data bytes give a
    /// 116-byte message.
    /// </summary>
    private const int dataElementLength = 1;
    private int dataElements;

    private UPLINK_HEADER m_head = new UPLINK_HEADER();
    private byte[] m_data = new byte[0];

    /// <summary>
    /// Initializes a new instance of the <see cref="UPLINK_MESSAGE">UPLINK_MESSAGE</see> class.
    /// </summary>
    public UPLINK_MESSAGE() : base(UPLINK_MESSAGEFixedSize)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UPLINK_MESSAGE">UPLINK_MESSAGE</see> class.
    /// </summary>
    /// <param name="Data">The data.</param>
    public UPLINK_MESSAGE(byte[] Data) : base(Data, UPLINK_MESSAGEFixedSize)
    {
    }

    /// <summary>
    /// Gets the size of the object.
    /// </summary>
    /// <value>The size of the object.</value>
    public override int ObjectSize
    {
      get { return UPLINK_MESSAGEFixedSize + dataElements; }
    }

    /// <summary>
    /// Gets the head.
    /// </summary>
    /// <value>The head.</value>
    public UPLINK_HEADER head
    {
      get { return m_head; }
    }

    /// <summary>
    /// Gets the data.
    /// </summary>
    /// <value>The data.</value>
    public byte[] data
    {
      get { return m_data; }
    }

    /// <summary>
    /// Sets the size of the integer data.
    /// </summary>
    /// <param name="iNewSize">New size of the i.</param>
    public void SetdataSize(int iNewSize)
    {
      if (iNewSize < 0)
      {
        throw new ArgumentException("The size specifyed is invalid", "iNewSize");
      }
      // Zero elements first, so the Pack call copies no data into the old buffer. The header bytes
      // are then carried into the new buffer.
      dataElements = 0;
      Pack();
      dataElements = iNewSize;
      var l_NewPackedData = new byte[UPLINK_MESSAGEFixedSize + dataElements];
      Buffer.BlockCopy(m_Data, 0, l_NewPackedData, 0, UPLINK_MESSAGEFixedSize);
      m_Data = l_NewPackedData;
      // Replaces the payload with zeros. An array taken earlier from data no longer feeds Pack.
      m_data = new byte[dataElements];
    }

    /// <summary>
    /// Swaps the host to network byte order or vice versa.
    /// </summary>
    /// <param name="bHostToNetwork"></param>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      // Only the header has multi-byte fields; the data bytes are never swapped.
      head.EndianSwap(bHostToNetwork);
    }
    #region Object Map Support (CreateCopy(), ExplicitCasts)
    /// <summary>
    /// Clones this instance.
    /// </summary>
    /// <returns>Object.</returns>
    public object Clone()
    {
      return new UPLINK_MESSAGE(Pack());
    }

    /// <summary>
    /// Performs an explicit conversion from <see cref="System.Byte">Byte[]</see> to <see cref="UPLINK_MESSAGE">UPLINK_MESSAGE</see>.
    /// </summary>
    /// <param name="Data">The Object being cast.</param>
    /// <returns>The result of the cast.</returns>
    public static explicit operator UPLINK_MESSAGE(byte[] Data)
    {
      return new UPLINK_MESSAGE(Data);
    }

    /// <summary>
    /// Performs an explicit conversion from <see cref="UPLINK_MESSAGE">UPLINK_MESSAGE</see> to <see cref="System.Byte">Byte[]</see>.
    /// </summary>
    /// <param name="l_UPLINK_MESSAGE">The Object being cast.</param>
    /// <returns>The result of the cast.</returns>
    public static explicit operator byte[] (UPLINK_MESSAGE l_UPLINK_MESSAGE)
    {
      return l_UPLINK_MESSAGE.Pack();
    }
    #endregion
    #region Pack Functions
    /// <summary>
    /// This function should never be called directly. Ever!
    /// </summary>
    /// <param name="bRequestNetworkByteOrder"></param>
    /// <returns>Byte[].</returns>
    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      if (bRequestNetworkByteOrder)
      {
        // The header is swapped to network order only for the copy. The swap back below leaves
        // this object in host order, while the returned array keeps network order.
        EndianSwap(true);
      }
      Buffer.BlockCopy(m_head.Pack(), 0, m_Data, headOffset, headLength);
      SetByteArray(m_data, dataOffset, dataElements);
      // The caller gets a copy, so later changes to this message do not alter it.
      var l_Data = (byte[])m_Data.Clone();
      if (bRequestNetworkByteOrder)
      {
        EndianSwap(false);
      }
      return l_Data;
    }

    /// <summary>
    /// UnPacks the specified data.
    /// </summary>
    /// <param name="Data"></param>
    /// <param name="bIsNetworkByteOrder"></param>
    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    { // If someone overrides ObjectSize we will break.
      // The size comes from the input, so 116 bytes give 100 data elements. Input shorter than 16
      // bytes gives a negative count, which SetdataSize rejects with ArgumentException.
      dataElements = (Data.Length - UPLINK_MESSAGEFixedSize) / dataElementLength;
      if (Data.Length != ObjectSize)
      {
        throw (new ArgumentOutOfRangeException("The Data parameter has the wrong size"));
      }
      else
      {
        SetdataSize(dataElements);
        // Copies the whole input, header and data, into the buffer that SetdataSize sized to
        // match.
        Data.CopyTo(m_Data, 0);
        m_head = new UPLINK_HEADER(GetByteArray(headOffset, headLength));
        m_data = GetByteArray(dataOffset, dataElements);
        if (bIsNetworkByteOrder)
        {
          // Only the header fields are converted back to host order.
          EndianSwap(false);
        }
      }
    }
    #endregion
  }
    #endregion
}
