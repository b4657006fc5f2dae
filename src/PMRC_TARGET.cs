/*
 * Combines an 86-byte PMRC_TARGET_DATA at offset 0 with a 700-byte PMRC_TARGET_VAR_NAMES at 86
 * into a fixed 786-byte record. It has no scalar fields of its own: Pack copies both nested
 * objects into m_Data, UnPack rebuilds them from slices, and EndianSwap hands off to each.
 */
using System;
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>This class represents the PickMaster primitive type PMRC_TARGET.</summary>
  public class PMRC_TARGET : PMStructBase, ICloneable
  {
    /// <summary>
    /// Equals the two nested sizes, 86 + 700, so changing either nested layout means changing this
    /// size and the offsets below.
    /// </summary>
    private const int PMRC_TARGETSize = 786;

    #region Field offset constants
    private const int              dataOffset =   0;
    private const int              dataLength =  86;
    private const int         variablesOffset =  86;
    private const int         variablesLength = 700;
    #endregion

    private PMRC_TARGET_DATA         m_data = new PMRC_TARGET_DATA();
    private PMRC_TARGET_VAR_NAMES    m_variables = new PMRC_TARGET_VAR_NAMES();

    public PMRC_TARGET() : base(PMRC_TARGETSize) { }
    public PMRC_TARGET(byte[] Data) : base(Data, PMRC_TARGETSize) { }
    public override int ObjectSize { get { return PMRC_TARGETSize; } }

    /// <summary>Gets PickMaster primitive type PMRC_TARGET_DATA primitive type reference for field data</summary>
    public PMRC_TARGET_DATA data { get { return m_data; } }
    /// <summary>Gets PickMaster primitive type PMRC_TARGET_VAR_NAMES primitive type reference for field variables</summary>
    public PMRC_TARGET_VAR_NAMES variables { get { return m_variables; } }

    internal override void EndianSwap(bool bHostToNetwork)
    {
      // Each nested object swaps only its own fields, so the two calls don't depend on each
      // other's order.
      data.EndianSwap(bHostToNetwork);
      variables.EndianSwap(bHostToNetwork);
    }

    public object Clone() { return new PMRC_TARGET(this.Pack()); }
    public static explicit operator PMRC_TARGET(byte[] Data) { return new PMRC_TARGET(Data); }
    public static explicit operator byte[](PMRC_TARGET l_PMRC_TARGET) { return l_PMRC_TARGET.Pack(); }

    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      // Each nested Pack result is copied at its slot's length, so the nested sizes must stay 86
      // and 700 for each copy to fill exactly its slot.
      Buffer.BlockCopy(m_data.Pack(),      0, m_Data,      dataOffset, dataLength);
      Buffer.BlockCopy(m_variables.Pack(), 0, m_Data, variablesOffset, variablesLength);

      byte[] retVal = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder)
        EndianSwap(false);

      return retVal;
    }

    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      if (Data.Length != ObjectSize)
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      // Slices are taken from m_Data after the copy, so each nested object becomes a new instance
      // built from the input.
      Data.CopyTo(m_Data, 0);
      m_data =         new PMRC_TARGET_DATA(GetByteArray(     dataOffset, dataLength));
      m_variables =    new PMRC_TARGET_VAR_NAMES(GetByteArray(variablesOffset, variablesLength));

      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
  }
}
