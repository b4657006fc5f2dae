/*
 * Maps a fixed 700-byte record of seven consecutive 100-byte name fields, held as seven
 * PMRC_STRING objects. Pack writes each string into its slot in m_Data and returns a copy. UnPack
 * fills m_Data from the input and then rebuilds each string from its slice. Edits to the strings
 * reach the byte buffer only on Pack, and EndianSwap simply hands off to every string.
 */
using System;
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>This class represents the PickMaster primitive type PMRC_TARGET_VAR_NAMES.</summary>
  public class PMRC_TARGET_VAR_NAMES : PMStructBase, ICloneable
  {
    /// <summary>
    /// Seven slots of 100 bytes; this is also the variables slot length inside PMRC_TARGET, so the
    /// two must change together.
    /// </summary>
    private const int PMRC_TARGET_VAR_NAMESSize = 700;

    #region Field offset constants
    /// <summary>
    /// Slot k starts at k * 100; action_list_name, the seventh, covers offsets 600 through 699.
    /// </summary>
    private const int           target_nameOffset =   0;
    private const int           target_nameLength = 100;
    private const int              tool_nameOffset = 100;
    private const int              tool_nameLength = 100;
    private const int      tool_offset_nameOffset = 200;
    private const int      tool_offset_nameLength = 100;
    private const int             dwell_nameOffset = 300;
    private const int             dwell_nameLength = 100;
    private const int approach_product_list_nameOffset = 400;
    private const int approach_product_list_nameLength = 100;
    private const int  depart_product_list_nameOffset = 500;
    private const int  depart_product_list_nameLength = 100;
    private const int       action_list_nameOffset = 600;
    private const int       action_list_nameLength = 100;
    #endregion

    /// <summary>
    /// UnPack replaces each string rather than updating it, so a reference taken from a getter
    /// before UnPack keeps the old value.
    /// </summary>
    private PMRC_STRING            m_target_name = new PMRC_STRING();
    private PMRC_STRING              m_tool_name = new PMRC_STRING();
    private PMRC_STRING       m_tool_offset_name = new PMRC_STRING();
    private PMRC_STRING              m_dwell_name = new PMRC_STRING();
    private PMRC_STRING m_approach_product_list_name = new PMRC_STRING();
    private PMRC_STRING  m_depart_product_list_name = new PMRC_STRING();
    private PMRC_STRING        m_action_list_name = new PMRC_STRING();

    /// <summary>
    /// Both constructors size the base buffer to 700 bytes.
    /// </summary>
    public PMRC_TARGET_VAR_NAMES() : base(PMRC_TARGET_VAR_NAMESSize) { }
    public PMRC_TARGET_VAR_NAMES(byte[] Data) : base(Data, PMRC_TARGET_VAR_NAMESSize) { }
    public override int ObjectSize { get { return PMRC_TARGET_VAR_NAMESSize; } }

    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field target_name</summary>
    public PMRC_STRING target_name { get { return m_target_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field tool_name</summary>
    public PMRC_STRING tool_name { get { return m_tool_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field tool_offset_name</summary>
    public PMRC_STRING tool_offset_name { get { return m_tool_offset_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field dwell_name</summary>
    public PMRC_STRING dwell_name { get { return m_dwell_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field approach_product_list_name</summary>
    public PMRC_STRING approach_product_list_name { get { return m_approach_product_list_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field depart_product_list_name</summary>
    public PMRC_STRING depart_product_list_name { get { return m_depart_product_list_name; } }
    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field action_list_name</summary>
    public PMRC_STRING action_list_name { get { return m_action_list_name; } }

    /// <summary>
    /// Swaps each string in slot order; no scalar fields are stored directly in m_Data.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      target_name.EndianSwap(bHostToNetwork);
      tool_name.EndianSwap(bHostToNetwork);
      tool_offset_name.EndianSwap(bHostToNetwork);
      dwell_name.EndianSwap(bHostToNetwork);
      approach_product_list_name.EndianSwap(bHostToNetwork);
      depart_product_list_name.EndianSwap(bHostToNetwork);
      action_list_name.EndianSwap(bHostToNetwork);
    }

    /// <summary>
    /// Cloning packs and rebuilds through the byte-array constructor, so the copy owns new string
    /// objects.
    /// </summary>
    public object Clone() { return new PMRC_TARGET_VAR_NAMES(this.Pack()); }
    public static explicit operator PMRC_TARGET_VAR_NAMES(byte[] Data) { return new PMRC_TARGET_VAR_NAMES(Data); }
    public static explicit operator byte[](PMRC_TARGET_VAR_NAMES l_PMRC_TARGET_VAR_NAMES) { return l_PMRC_TARGET_VAR_NAMES.Pack(); }

    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      // A true flag swaps the strings before they are packed, so they are copied below in their
      // swapped state.
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      // The first two slots use the literal offsets 0 and 100, matching target_nameOffset and
      // tool_nameOffset.
      Buffer.BlockCopy(m_target_name.Pack(),             0, m_Data,           0,           100);
      Buffer.BlockCopy(m_tool_name.Pack(),               0, m_Data,         100,           100);
      Buffer.BlockCopy(m_tool_offset_name.Pack(),        0, m_Data, tool_offset_nameOffset, 100);
      Buffer.BlockCopy(m_dwell_name.Pack(),              0, m_Data, dwell_nameOffset,       100);
      Buffer.BlockCopy(m_approach_product_list_name.Pack(),   0, m_Data, approach_product_list_nameOffset, 100);
      Buffer.BlockCopy(m_depart_product_list_name.Pack(),     0, m_Data, depart_product_list_nameOffset,  100);
      Buffer.BlockCopy(m_action_list_name.Pack(),        0, m_Data, action_list_nameOffset, 100);

      // The snapshot is taken while the strings are still swapped; the call below then runs with
      // false on the same strings.
      byte[] retVal = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder)
        EndianSwap(false);

      return retVal;
    }

    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      // Only exactly 700 bytes are accepted; any other length throws ArgumentOutOfRangeException
      // with nothing changed.
      if (Data.Length != ObjectSize)
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      Data.CopyTo(m_Data, 0);
      // Each slice is 100 bytes starting at its slot offset, the reverse of the copies in Pack.
      m_target_name =             new PMRC_STRING(GetByteArray(                  0, 100));
      m_tool_name =               new PMRC_STRING(GetByteArray(                100, 100));
      m_tool_offset_name =        new PMRC_STRING(GetByteArray(tool_offset_nameOffset, 100));
      m_dwell_name =              new PMRC_STRING(GetByteArray(       dwell_nameOffset, 100));
      m_approach_product_list_name =   new PMRC_STRING(GetByteArray(approach_product_list_nameOffset, 100));
      m_depart_product_list_name =     new PMRC_STRING(GetByteArray( depart_product_list_nameOffset, 100));
      m_action_list_name =        new PMRC_STRING(GetByteArray(       action_list_nameOffset, 100));

      // Network-order input is swapped only after all seven strings exist.
      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
  }
}
