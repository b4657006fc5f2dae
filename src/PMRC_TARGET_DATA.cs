/*
 * Maps a fixed 86-byte record: four 4-byte integers at 0, 4, 8 and 12, a 68-byte PMRC_ROBTARGET at
 * 16, and a 2-byte short at 84. The integer and short accessors work directly on m_Data, so only
 * the nested robtgt has to be copied in by Pack and rebuilt by UnPack.
 */
using System;
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>This class represents the PickMaster primitive type PMRC_TARGET_DATA.</summary>
  public class PMRC_TARGET_DATA : PMStructBase, ICloneable
  {
    /// <summary>
    /// 4 * 4 + 68 + 2 = 86; this is also the data slot length inside PMRC_TARGET.
    /// </summary>
    private const int PMRC_TARGET_DATASize = 86;

    #region Field offset constants
    private const int  target_numberOffset =  0;
    private const int  target_numberLength =  4;
    private const int   target_stateOffset =  4;
    private const int   target_stateLength =  4;
    private const int   target_frameOffset =  8;
    private const int   target_frameLength =  4;
    private const int    target_typeOffset = 12;
    private const int    target_typeLength =  4;
    private const int          robtgtOffset = 16;
    private const int          robtgtLength = 68;
    private const int  grip_locationOffset = 84;
    private const int  grip_locationLength =  2;
    #endregion


    private PMRC_ROBTARGET         m_robtgt = new PMRC_ROBTARGET();

    public PMRC_TARGET_DATA() : base(PMRC_TARGET_DATASize) { }
    public PMRC_TARGET_DATA(byte[] Data) : base(Data, PMRC_TARGET_DATASize) { }
    public override int ObjectSize { get { return PMRC_TARGET_DATASize; } }

    /// <summary>
    /// The first three accessors use the literal offsets 0, 4 and 8, which match their Offset
    /// constants, so a layout change must update both.
    /// </summary>
    public int target_number { get { return GetInt32(0); } set { SetInt32(value, 0); } }
    public PMRC_TARGET_STATE target_state { get { return (PMRC_TARGET_STATE)GetInt32(4); } set { SetInt32((int)value, 4); } }
    public PMRC_TARGET_FRAME target_frame { get { return (PMRC_TARGET_FRAME)GetInt32(8); } set { SetInt32((int)value, 8); } }
    public PMRC_TARGET_TYPE target_type { get { return (PMRC_TARGET_TYPE)GetInt32(target_typeOffset); } set { SetInt32((int)value, target_typeOffset); } }
    /// <summary>Gets PickMaster primitive type PMRC_ROBTARGET primitive type reference for field robtgt</summary>
    public PMRC_ROBTARGET robtgt { get { return m_robtgt; } }
    public short grip_location { get { return GetInt16(grip_locationOffset); } set { SetInt16(value, grip_locationOffset); } }

    internal override void EndianSwap(bool bHostToNetwork)
    {
      // Each value is read, swapped, and written back through its own accessor, so the swap
      // happens in place in m_Data; the enums pass through int for the swap.
      target_number =  EndianSwap(target_number, bHostToNetwork);
      target_state =  (PMRC_TARGET_STATE)EndianSwap((int)target_state,  bHostToNetwork);
      target_frame =  (PMRC_TARGET_FRAME)EndianSwap((int)target_frame,  bHostToNetwork);
      target_type =   (PMRC_TARGET_TYPE)EndianSwap((int)target_type,    bHostToNetwork);
      robtgt.EndianSwap(bHostToNetwork);
      grip_location = EndianSwap(grip_location, bHostToNetwork);
    }

    public object Clone() { return new PMRC_TARGET_DATA(this.Pack()); }
    public static explicit operator PMRC_TARGET_DATA(byte[] Data) { return new PMRC_TARGET_DATA(Data); }
    public static explicit operator byte[](PMRC_TARGET_DATA l_PMRC_TARGET_DATA) { return l_PMRC_TARGET_DATA.Pack(); }

    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      // robtgt is the only nested object, and the 68 bytes copied from it fill offsets 16 through
      // 83.
      Buffer.BlockCopy(m_robtgt.Pack(),      0, m_Data,      robtgtOffset, robtgtLength);

      byte[] retVal = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder)
        EndianSwap(false);

      return retVal;
    }

    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      if (Data.Length != ObjectSize)
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      // The full copy comes first because robtgt is sliced from m_Data.
      Data.CopyTo(m_Data, 0);
      m_robtgt =      new PMRC_ROBTARGET(GetByteArray(robtgtOffset, robtgtLength));

      // The swap after rebuilding covers both the in-buffer scalars and robtgt.
      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
  }
}
