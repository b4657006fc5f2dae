/*
 * Maps a fixed 632-byte record onto typed properties: a 100-byte name, a 12-byte PMRC_POS at 100,
 * five 4-byte fields from 112 to 131, and five more 100-byte names from 132 to 631. The 4-byte
 * fields have no backing object; their accessors read and write m_Data through the base helpers at
 * their offsets. The names and the position are separate objects. Pack copies those objects into
 * m_Data and returns a copy of the buffer, and UnPack rebuilds them from slices of the input, so
 * edits to a name object reach the bytes only when Pack runs.
 */
using System;
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>This class represents the PickMaster primitive type PMRC_ACTION_DATA.</summary>
  public class PMRC_ACTION_DATA : PMStructBase, ICloneable
  {
    /// <summary>
    /// Total record length, equal to the last field's offset plus length (532 + 100); UnPack
    /// rejects any other input length.
    /// </summary>
    private const int PMRC_ACTION_DATASize = 632;

    #region Field offset constants
    /// <summary>
    /// Offsets are byte positions within m_Data and each Length is the span its field occupies, so
    /// each Offset plus Length must equal the next Offset.
    /// </summary>
    private const int        action_nameOffset =   0;
    private const int        action_nameLength = 100;
    private const int            offsetOffset = 100;
    private const int            offsetLength =  12;
    private const int       action_typeOffset = 112;
    private const int       action_typeLength =   4;
    private const int        move_typeOffset = 116;
    private const int        move_typeLength =   4;
    private const int    arm_conf_monOffset = 120;
    private const int    arm_conf_monLength =   4;
    private const int  use_concurrencyOffset = 124;
    private const int  use_concurrencyLength =   4;
    private const int sing_area_typeOffset = 128;
    private const int sing_area_typeLength =   4;
    private const int         acc_nameOffset = 132;
    private const int         acc_nameLength = 100;
    private const int      search_nameOffset = 232;
    private const int      search_nameLength = 100;
    private const int       speed_nameOffset = 332;
    private const int       speed_nameLength = 100;
    private const int        zone_nameOffset = 432;
    private const int        zone_nameLength = 100;
    private const int       event_listOffset = 532;
    private const int       event_listLength = 100;
    #endregion

    /// <summary>
    /// These nested objects live apart from m_Data: their bytes land in the buffer only during
    /// Pack, and UnPack replaces them with new instances rather than updating these.
    /// </summary>
    private PMRC_STRING       m_action_name = new PMRC_STRING();
    private PMRC_POS                 m_offset = new PMRC_POS();
    private PMRC_STRING         m_acc_name = new PMRC_STRING();
    private PMRC_STRING      m_search_name = new PMRC_STRING();
    private PMRC_STRING       m_speed_name = new PMRC_STRING();
    private PMRC_STRING        m_zone_name = new PMRC_STRING();
    private PMRC_STRING       m_event_list = new PMRC_STRING();

    /// <summary>
    /// The parameterless form sizes the base buffer to 632 bytes; the byte-array form passes the
    /// input with the same expected size.
    /// </summary>
    public PMRC_ACTION_DATA() : base(PMRC_ACTION_DATASize) { }
    public PMRC_ACTION_DATA(byte[] Data) : base(Data, PMRC_ACTION_DATASize) { }
    public override int ObjectSize { get { return PMRC_ACTION_DATASize; } }

    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field action_name</summary>
    public PMRC_STRING action_name { get { return m_action_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_POS primitive type reference for field offset</summary>
    public PMRC_POS offset { get { return m_offset; } }
    /// <summary>
    /// Enum values are stored as their Int32 in the buffer, so any int, even one with no named
    /// member, comes back cast to the enum.
    /// </summary>
    public PMRC_ACTION_TYPE action_type { get { return (PMRC_ACTION_TYPE)GetInt32(action_typeOffset); } set { SetInt32((int)value, action_typeOffset); } }
    public PMRC_MOVE_TYPE move_type { get { return (PMRC_MOVE_TYPE)GetInt32(move_typeOffset); } set { SetInt32((int)value, move_typeOffset); } }
    /// <summary>
    /// Each flag has a 4-byte slot in the layout but is read and written with the base Boolean
    /// helpers at the slot's offset.
    /// </summary>
    public bool arm_conf_mon  { get { return GetBoolean(arm_conf_monOffset); } set { SetBoolean(value, arm_conf_monOffset); } }
    public bool use_concurrency  { get { return GetBoolean(use_concurrencyOffset); } set { SetBoolean(value, use_concurrencyOffset); } }
    public PMRC_SING_AREA_TYPE sing_area_type { get { return (PMRC_SING_AREA_TYPE)GetInt32(sing_area_typeOffset); } set { SetInt32((int)value, sing_area_typeOffset); } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field acc_name</summary>
    public PMRC_STRING acc_name { get { return m_acc_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field search_name</summary>
    public PMRC_STRING search_name { get { return m_search_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field speed_name</summary>
    public PMRC_STRING speed_name { get { return m_speed_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field zone_name</summary>
    public PMRC_STRING zone_name { get { return m_zone_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field event_list</summary>
    public PMRC_STRING event_list { get { return m_event_list; } }

    /// <summary>
    /// Swaps each nested object and the three enum fields in place; the enums pass through int
    /// because the base swap overload takes integers.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      action_name.EndianSwap(bHostToNetwork);
      offset.EndianSwap(bHostToNetwork);
      action_type = (PMRC_ACTION_TYPE)EndianSwap((int)action_type, bHostToNetwork);
      move_type = (PMRC_MOVE_TYPE)EndianSwap((int)move_type, bHostToNetwork);
      sing_area_type = (PMRC_SING_AREA_TYPE)EndianSwap((int)sing_area_type, bHostToNetwork);
      acc_name.EndianSwap(bHostToNetwork);
      search_name.EndianSwap(bHostToNetwork);
      speed_name.EndianSwap(bHostToNetwork);
      zone_name.EndianSwap(bHostToNetwork);
      event_list.EndianSwap(bHostToNetwork);
    }

    /// <summary>
    /// The copy is rebuilt from a packed snapshot through the byte-array constructor, whose field
    /// initializers give it its own nested objects.
    /// </summary>
    public object Clone() { return new PMRC_ACTION_DATA(this.Pack()); }
    public static explicit operator PMRC_ACTION_DATA(byte[] Data) { return new PMRC_ACTION_DATA(Data); }
    public static explicit operator byte[](PMRC_ACTION_DATA l_PMRC_ACTION_DATA) { return l_PMRC_ACTION_DATA.Pack(); }

    /// <summary>
    /// With bRequestNetworkByteOrder true, the fields are swapped before the copy-in and
    /// EndianSwap(false) runs after the snapshot, so only the returned array is taken in the
    /// swapped state.
    /// </summary>
    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      // Name slots use the literal 100, which matches each name's Length constant; the position
      // uses offsetLength (12).
      Buffer.BlockCopy(m_action_name.Pack(), 0, m_Data,           0, 100);
      Buffer.BlockCopy(m_offset.Pack(),      0, m_Data,      offsetOffset, offsetLength);
      Buffer.BlockCopy(m_acc_name.Pack(),    0, m_Data,    acc_nameOffset, 100);
      Buffer.BlockCopy(m_search_name.Pack(), 0, m_Data, search_nameOffset, 100);
      Buffer.BlockCopy(m_speed_name.Pack(),  0, m_Data,  speed_nameOffset, 100);
      Buffer.BlockCopy(m_zone_name.Pack(),   0, m_Data,   zone_nameOffset, 100);
      Buffer.BlockCopy(m_event_list.Pack(),  0, m_Data,  event_listOffset, 100);

      // A clone is returned so callers can't alter m_Data through the result, and the trailing
      // swap doesn't change what they received.
      byte[] retVal = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder)
        EndianSwap(false);

      return retVal;
    }

    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      // Only an exact 632-byte array is accepted; shorter or longer input throws before any state
      // changes.
      if (Data.Length != ObjectSize)
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      // The whole buffer is copied first because the nested objects below are built from slices of
      // m_Data, not of Data.
      Data.CopyTo(m_Data, 0);
      m_action_name = new PMRC_STRING(GetByteArray(           0, 100));
      m_offset =      new PMRC_POS(GetByteArray(offsetOffset, offsetLength));
      m_acc_name =    new PMRC_STRING(GetByteArray(   acc_nameOffset, 100));
      m_search_name = new PMRC_STRING(GetByteArray(search_nameOffset, 100));
      m_speed_name =  new PMRC_STRING(GetByteArray( speed_nameOffset, 100));
      m_zone_name =   new PMRC_STRING(GetByteArray(  zone_nameOffset, 100));
      m_event_list =  new PMRC_STRING(GetByteArray(event_listOffset, 100));

      // Network-order input is swapped after the nested objects exist, since EndianSwap works on
      // them as well as on m_Data.
      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
  }
}
