/*
 * Maps a fixed 120-byte product record: a 100-byte name, two 2-byte shorts at 100 and 102, a
 * 4-byte float at 104, and a 12-byte PMRC_POS at 108. The shorts and the float are read and
 * written directly in m_Data through the base helpers. The name and the position are separate
 * objects that Pack copies in and UnPack rebuilds from slices.
 */
using System;
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>This class represents the PickMaster primitive type PMRC_PRODUCT_DATA.</summary>
  public class PMRC_PRODUCT_DATA : PMStructBase, ICloneable
  {
    /// <summary>
    /// 100 + 2 + 2 + 4 + 12 = 120; UnPack accepts only this exact length.
    /// </summary>
    private const int PMRC_PRODUCT_DATASize = 120;

    #region Field offset constants
    private const int       product_nameOffset =   0;
    private const int       product_nameLength = 100;
    private const int                  idOffset = 100;
    private const int                  idLength =   2;
    private const int                typeOffset = 102;
    private const int                typeLength =   2;
    private const int                massOffset = 104;
    private const int                massLength =   4;
    private const int                sizeOffset = 108;
    private const int                sizeLength =  12;
    #endregion

    private PMRC_STRING       m_product_name = new PMRC_STRING();
    private PMRC_POS                   m_size = new PMRC_POS();

    public PMRC_PRODUCT_DATA() : base(PMRC_PRODUCT_DATASize) { }
    public PMRC_PRODUCT_DATA(byte[] Data) : base(Data, PMRC_PRODUCT_DATASize) { }
    public override int ObjectSize { get { return PMRC_PRODUCT_DATASize; } }

    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field product_name</summary>
    public PMRC_STRING product_name { get { return m_product_name; } }
    /// <summary>
    /// Scalar accessors have no backing field, so a set takes effect in m_Data immediately, without
    /// a Pack.
    /// </summary>
    public short id { get { return GetInt16(idOffset); } set { SetInt16(value, idOffset); } }
    public short type { get { return GetInt16(typeOffset); } set { SetInt16(value, typeOffset); } }
    public float mass { get { return GetSingle(massOffset); } set { SetSingle(value, massOffset); } }
    /// <summary>Gets PickMaster primitive type PMRC_POS primitive type reference for field size</summary>
    public PMRC_POS size { get { return m_size; } }

    /// <summary>
    /// The two shorts are read through their getters, swapped, and stored back at the same offsets;
    /// the name and the position swap themselves.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      product_name.EndianSwap(bHostToNetwork);
      id = EndianSwap(id, bHostToNetwork);
      type = EndianSwap(type, bHostToNetwork);
      size.EndianSwap(bHostToNetwork);
    }

    public object Clone() { return new PMRC_PRODUCT_DATA(this.Pack()); }
    public static explicit operator PMRC_PRODUCT_DATA(byte[] Data) { return new PMRC_PRODUCT_DATA(Data); }
    public static explicit operator byte[](PMRC_PRODUCT_DATA l_PMRC_PRODUCT_DATA) { return l_PMRC_PRODUCT_DATA.Pack(); }

    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      // Only the two nested objects need copying; the other fields already live in m_Data.
      Buffer.BlockCopy(m_product_name.Pack(), 0, m_Data,           0, 100);
      Buffer.BlockCopy(m_size.Pack(),         0, m_Data,      sizeOffset, sizeLength);

      // The clone is taken before the fields are swapped back, so the result keeps the requested
      // byte order.
      byte[] retVal = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder)
        EndianSwap(false);

      return retVal;
    }

    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      if (Data.Length != ObjectSize)
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      // The buffer is filled first because the name and the position are sliced from m_Data.
      Data.CopyTo(m_Data, 0);
      m_product_name = new PMRC_STRING(GetByteArray(           0, 100));
      m_size =         new PMRC_POS(GetByteArray(sizeOffset, sizeLength));

      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
  }
}
