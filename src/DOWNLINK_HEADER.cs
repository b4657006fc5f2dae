/*
 * Maps a 16-byte downlink message header onto the byte buffer kept by PMStructBase. Four 32-bit
 * integer fields sit at fixed offsets, each property reads or writes its field directly in that
 * buffer, and EndianSwap converts all four between host and network order in place. Clone and the
 * byte[] conversions go through Pack and the byte-array constructor, so a copy is rebuilt from
 * packed bytes.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;

  public class DOWNLINK_HEADER : PMStructBase, ICloneable
  {
    #region FIELDS
    internal const int DOWNLINK_HEADERSize = 16;

    /// <summary>
    /// Each offset is the previous offset plus its length, which places did at 0, user_def at 4,
    /// user_data at 8 and data_size at 12. The last field ends at byte 16, which is
    /// DOWNLINK_HEADERSize, so adding a field means raising that size too.
    /// </summary>
    const int didOffset = 0;
    const int didLength = sizeof(int);

    const int user_defOffset = didOffset + didLength;
    const int user_defLength = sizeof(int);

    const int user_dataOffset = user_defOffset + user_defLength;
    const int user_dataLength = sizeof(Int32);

    const int data_sizeOffset = user_dataOffset + user_dataLength;
    const int data_sizeLength = sizeof(Int32);

    #endregion

    #region CONSTRUCTORS

    public DOWNLINK_HEADER()
      : base(DOWNLINK_HEADERSize)
    {

    }

    public DOWNLINK_HEADER(byte[] Data)
      : base(Data, DOWNLINK_HEADERSize)
    {

    }

    #endregion

    #region PROPERTIES

    public override int ObjectSize
    {
      get { return DOWNLINK_HEADERSize; } 
    }

    public int did
    {
      get { return GetInt32(didOffset); }
      set { SetInt32(value, didOffset); }
    }

    public int user_def
    {
      get { return GetInt32(user_defOffset); }
      set { SetInt32(value, user_defOffset); }
    }

    public int user_data
    {
      get { return GetInt32(user_dataOffset); }
      set { SetInt32(value, user_dataOffset); }
    }

    public int data_size
    {
      get { return GetInt32(data_sizeOffset); }
      set { SetInt32(value, data_sizeOffset); }
    }
    #endregion

    #region METHODS

    /// <summary>
    /// Each field is read through its property, converted and written back. DOWNLINK_MESSAGE.Pack
    /// calls this with true before packing and with false after.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      did = EndianSwap(did, bHostToNetwork);
      user_def = EndianSwap(user_def, bHostToNetwork);
      user_data = EndianSwap(user_data, bHostToNetwork);
      data_size = EndianSwap(data_size, bHostToNetwork);
    }

    public object Clone()
    {
      return new DOWNLINK_HEADER(Pack());
    }

    #endregion

    #region CONVERSION OPERATORS

    public static explicit operator DOWNLINK_HEADER(byte[] Data)
    {
      return new DOWNLINK_HEADER(Data);
    }

    public static explicit operator byte[](DOWNLINK_HEADER l_DOWNLINK_HEADER)
    {
      return l_DOWNLINK_HEADER.Pack();
    }

    #endregion

  }
}
