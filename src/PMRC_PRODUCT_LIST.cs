/*
 * Maps a variable-length record whose 202-byte header holds two 100-byte names and a 2-byte count,
 * followed by 100-byte string slots. The slot count kept in product_listElements drives
 * ObjectSize, the Pack and UnPack loops, and the swap loop. number_of_products is a separate
 * stored value that the code never sets from that count. Setproduct_listSize rebuilds the buffer
 * and the string array together, and UnPack works out the slot count from the input length before
 * calling it, so the size is set before slots are filled and packed.
 */
using System;
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>This class represents the PickMaster primitive type PMRC_PRODUCT_LIST.</summary>
  public class PMRC_PRODUCT_LIST : PMStructBase, ICloneable
  {
    private const int PMRC_PRODUCT_LISTFixedSize = 202;

    #region Field offset constants
    private const int        product_list_nameOffset =   0;
    private const int        product_list_nameLength = 100;
    private const int             load_nameOffset = 100;
    private const int             load_nameLength = 100;
    private const int    number_of_productsOffset = 200;
    private const int    number_of_productsLength =   2;
    private const int            product_listOffset = 202;
    private const int            product_listElementLength = 100;
    #endregion

    /// <summary>
    /// Starts at 0, so a new list packs to the 202-byte header only.
    /// </summary>
    private int product_listElements = 0;

    private PMRC_STRING            m_product_list_name = new PMRC_STRING();
    private PMRC_STRING                     m_load_name = new PMRC_STRING();
    private PMRC_STRING[]               m_product_list = new PMRC_STRING[0];

    public PMRC_PRODUCT_LIST() : base(PMRC_PRODUCT_LISTFixedSize) { }
    public PMRC_PRODUCT_LIST(byte[] Data) : base(Data, PMRC_PRODUCT_LISTFixedSize) { }
    /// <summary>
    /// For example, 4 slots give 202 + 100 * 4 = 602 bytes.
    /// </summary>
    public override int ObjectSize { get { return PMRC_PRODUCT_LISTFixedSize + (product_listElementLength * product_listElements); } }

    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field product_list_name</summary>
    public PMRC_STRING product_list_name { get { return m_product_list_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field load_name</summary>
    public PMRC_STRING load_name { get { return m_load_name; } }
    public short number_of_products { get { return GetInt16(number_of_productsOffset); } set { SetInt16(value, number_of_productsOffset); } }
    public PMRC_STRING[] product_list { get { return m_product_list; } }

    /// <summary>Use this method for setting the size of a Variable Size Array. This method will recreate the space for the
    /// array. The Array is is intialized and the previous values located in the the Array will not be preserved.</summary>
    /// <param name="iNewSize">The new array size.</param>
    public void Setproduct_listSize(int iNewSize)
    {
      // Zero is allowed and leaves just the header.
      if (iNewSize < 0)
        throw new ArgumentException("The size specifyed is invalid", "iNewSize");

      // Clearing the count first makes Pack write only the two names into the header and skip the
      // old slots, so the header copy below holds the current names and the stored count.
      product_listElements = 0;
      Pack();

      product_listElements = iNewSize;
      // The resized array is zero-filled past the header.
      byte[] TmpData = new byte[PMRC_PRODUCT_LISTFixedSize + (product_listElementLength * product_listElements)];

      // Element slots after the 202-byte header start zeroed and the array holds empty strings.
      Buffer.BlockCopy(m_Data, 0, TmpData, 0, PMRC_PRODUCT_LISTFixedSize);
      m_Data =       TmpData;
      // Previous slot strings are dropped and replaced by empty ones, so they must be refilled
      // after resizing.
      m_product_list = new PMRC_STRING[product_listElements];
      for (int i0 = 0; i0 < product_listElements; i0++)
        m_product_list[i0] = new PMRC_STRING();
    }

    internal override void EndianSwap(bool bHostToNetwork)
    {
      product_list_name.EndianSwap(bHostToNetwork);
      load_name.EndianSwap(bHostToNetwork);
      // The count is read through its getter, swapped, and written back at offset 200.
      number_of_products = EndianSwap(number_of_products, bHostToNetwork);

      for (int i0 = 0; i0 < product_listElements; i0++)
        product_list[i0].EndianSwap(bHostToNetwork);
    }

    public object Clone() { return new PMRC_PRODUCT_LIST(this.Pack()); }
    public static explicit operator PMRC_PRODUCT_LIST(byte[] Data) { return new PMRC_PRODUCT_LIST(Data); }
    public static explicit operator byte[](PMRC_PRODUCT_LIST l_PMRC_PRODUCT_LIST) { return l_PMRC_PRODUCT_LIST.Pack(); }

    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      Buffer.BlockCopy(m_product_list_name.Pack(), 0, m_Data,           0, 100);
      // The load name uses the literal 100 for both offset and length, matching load_nameOffset
      // and load_nameLength.
      Buffer.BlockCopy(m_load_name.Pack(),         0, m_Data,         100, 100);
      // Slot i0 is written at 202 plus i0 times the string's ObjectSize; with strings of 100
      // bytes, slot 2 lands at 402.
      for (int i0 = 0; i0 < product_listElements; i0++)
        Buffer.BlockCopy(m_product_list[i0].Pack(),      0, m_Data, PMRC_PRODUCT_LISTFixedSize + (i0 * m_product_list[i0].ObjectSize), m_product_list[i0].ObjectSize);

      byte[] retVal = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder)
        EndianSwap(false);

      return retVal;
    }

    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      // Integer division derives the count: 602 bytes give 4, and 650 also give 4 but fail the
      // check below because ObjectSize is then 602. A 102-byte input gives -1, matches ObjectSize
      // 102, and is then rejected by Setproduct_listSize.
      product_listElements = (Data.Length - PMRC_PRODUCT_LISTFixedSize) / product_listElementLength;

      if (Data.Length != ObjectSize)
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      // Calls Pack on the old state, then swaps in a zeroed buffer sized exactly Data.Length,
      // which the CopyTo below fills.
      Setproduct_listSize(product_listElements);
       
      Data.CopyTo(m_Data, 0);
      // The names are sliced from m_Data after the copy, so they reflect the input, not the names
      // packed during the resize.
      m_product_list_name =            new PMRC_STRING(GetByteArray(           0, 100));
      m_load_name =                    new PMRC_STRING(GetByteArray(         100, 100));
     
      m_product_list = new PMRC_STRING[product_listElements];
      for (int i0 = 0; i0 < product_listElements; i0++)
      {
        m_product_list[i0] = new PMRC_STRING();
        byte[] tmp = new byte[m_product_list[i0].ObjectSize];
        Buffer.BlockCopy(m_Data, PMRC_PRODUCT_LISTFixedSize + (i0 * m_product_list[i0].ObjectSize), tmp, 0, m_product_list[i0].ObjectSize);
        // Slices are unpacked without a byte-order flag; the whole list is swapped after the loop
        // when bIsNetworkByteOrder is true.
        m_product_list[i0].UnPack(tmp);
      }

      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
  }
}
