/*
 * Maps a variable-length record: a 102-byte header holding a 100-byte name and a 2-byte count,
 * followed by a run of 100-byte string slots. The number of slots is kept in action_listElements,
 * not read from number_of_actions. It sets ObjectSize and how far Pack, UnPack and EndianSwap
 * walk. Setaction_listSize resizes the buffer and the string array together, and UnPack derives
 * the slot count from the input length before calling it.
 */
using System;
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>This class represents the PickMaster primitive type PMRC_ACTION_LIST.</summary>
  public class PMRC_ACTION_LIST : PMStructBase, ICloneable
  {
    private const int PMRC_ACTION_LISTFixedSize = 102;

    #region Field offset constants
    private const int        action_list_nameOffset =   0;
    private const int        action_list_nameLength = 100;
    private const int    number_of_actionsOffset =100;
    private const int    number_of_actionsLength =     2;
    private const int             action_listOffset = 102;
    private const int             action_listElementLength = 100;
    #endregion

    /// <summary>
    /// Slot count behind ObjectSize; it changes only through Setaction_listSize and UnPack, and
    /// number_of_actions is never set from it.
    /// </summary>
    private int action_listElements = 0;

    private PMRC_STRING            m_action_list_name = new PMRC_STRING();
    private PMRC_STRING[]                  m_action_list = new PMRC_STRING[0];

    public PMRC_ACTION_LIST() : base(PMRC_ACTION_LISTFixedSize) { }
    public PMRC_ACTION_LIST(byte[] Data) : base(Data, PMRC_ACTION_LISTFixedSize) { }
    /// <summary>
    /// For example, 3 slots give 102 + 100 * 3 = 402 bytes, and 0 slots give the bare 102-byte
    /// header.
    /// </summary>
    public override int ObjectSize { get { return PMRC_ACTION_LISTFixedSize + (action_listElementLength * action_listElements); } }

    /// <summary>Gets PickMaster primitive type PMRC_STRING primitive type reference for field action_list_name</summary>
    public PMRC_STRING action_list_name { get { return m_action_list_name; } }
    public short number_of_actions { get { return GetInt16(number_of_actionsOffset); } set { SetInt16(value, number_of_actionsOffset); } }
    public PMRC_STRING[] action_list { get { return m_action_list; } }

    /// <summary>Use this method for setting the size of a Variable Size Array. This method will recreate the space for the
    /// array. The Array is is intialized and the previous values located in the the Array will not be preserved.</summary>
    /// <param name="iNewSize">The new array size.</param>
    public void Setaction_listSize(int iNewSize)
    {
      if (iNewSize < 0)
        throw new ArgumentException("The size specifyed is invalid", "iNewSize");

      // Setting the count to 0 first lets Pack write just the name into the old header without
      // walking the old slots, so the header copied below is current.
      action_listElements = 0;
      Pack();

      action_listElements = iNewSize;
      // With iNewSize 3, the new buffer is 402 bytes.
      byte[] TmpData = new byte[PMRC_ACTION_LISTFixedSize + (action_listElementLength * action_listElements)];

      // Only the 102-byte header survives; element slots start zeroed and the array holds empty
      // strings.
      Buffer.BlockCopy(m_Data, 0, TmpData, 0, PMRC_ACTION_LISTFixedSize);
      m_Data =       TmpData;
      // Previous slot strings are dropped, so slots must be refilled after a resize.
      m_action_list = new PMRC_STRING[action_listElements];
      for (int i0 = 0; i0 < action_listElements; i0++)
        m_action_list[i0] = new PMRC_STRING();
    }

    internal override void EndianSwap(bool bHostToNetwork)
    {
      action_list_name.EndianSwap(bHostToNetwork);
      number_of_actions = EndianSwap(number_of_actions, bHostToNetwork);

      // Only the name, the stored count and the slot strings are swapped; action_listElements
      // itself is not.
      for (int i0 = 0; i0 < action_listElements; i0++)
        action_list[i0].EndianSwap(bHostToNetwork);
    }

    public object Clone() { return new PMRC_ACTION_LIST(this.Pack()); }
    public static explicit operator PMRC_ACTION_LIST(byte[] Data) { return new PMRC_ACTION_LIST(Data); }
    public static explicit operator byte[](PMRC_ACTION_LIST l_PMRC_ACTION_LIST) { return l_PMRC_ACTION_LIST.Pack(); }

    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      Buffer.BlockCopy(m_action_list_name.Pack(), 0, m_Data,           0, 100);
      // Slot i0 starts at 102 plus i0 times the string's own ObjectSize, while the buffer was
      // sized with the constant 100 per slot.
      for (int i0 = 0; i0 < action_listElements; i0++)
        Buffer.BlockCopy(m_action_list[i0].Pack(),      0, m_Data, PMRC_ACTION_LISTFixedSize + (i0 * m_action_list[i0].ObjectSize), m_action_list[i0].ObjectSize);

      byte[] retVal = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder)
        EndianSwap(false);

      return retVal;
    }

    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      // Integer division sets the count from the length: 402 bytes give 3, and 450 also give 3 but
      // then fail the check below because ObjectSize is 402. A 2-byte input gives -1, passes the
      // check (102 - 100 = 2), and is rejected by Setaction_listSize.
      action_listElements = (Data.Length - PMRC_ACTION_LISTFixedSize) / action_listElementLength;

      if (Data.Length != ObjectSize)
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      // Resizing swaps in a zeroed buffer of exactly Data.Length bytes, which the CopyTo below
      // fills.
      Setaction_listSize(action_listElements);
       
      Data.CopyTo(m_Data, 0);
      m_action_list_name =            new PMRC_STRING(GetByteArray(           0, 100));
     
      // The empty strings made by the resize are replaced by strings unpacked from each slot.
      m_action_list = new PMRC_STRING[action_listElements];
      for (int i0 = 0; i0 < action_listElements; i0++)
      {
        m_action_list[i0] = new PMRC_STRING();
        byte[] tmp = new byte[m_action_list[i0].ObjectSize];
        Buffer.BlockCopy(m_Data, PMRC_ACTION_LISTFixedSize + (i0 * m_action_list[i0].ObjectSize), tmp, 0, m_action_list[i0].ObjectSize);
        // Each slice is unpacked without a byte-order flag; the whole list is swapped after the
        // loop when bIsNetworkByteOrder is true.
        m_action_list[i0].UnPack(tmp);
      }

      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
  }
}
