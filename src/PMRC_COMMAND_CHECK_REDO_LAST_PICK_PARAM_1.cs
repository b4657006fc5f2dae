/*
 * Maps a fixed 10-byte command parameter record onto the buffer held by PMStructBase: a 64-bit
 * ct_time at offset 0, then a 16-bit context_index at offset 8. Each property reads or writes its
 * bytes at a fixed offset, so field values live only in that buffer and not in separate fields.
 * EndianSwap rewrites both fields in place. Clone and the two explicit casts convert the record to
 * bytes through Pack and build it back through the byte[] constructor.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  public class PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1 : PMStructBase, ICloneable
  {
    public PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1() : base(PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1Size) { }
    public PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1Size) { }

    #region Internal constants
    /// <summary>
    /// Equals the sum of the field lengths, 8 + 2 = 10. Adding or resizing a field means updating
    /// this value and every later offset.
    /// </summary>
    private const int PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1Size = 10;
    private const int ct_timeOffset = 0;
    private const int ct_timeLength = 8;
    private const int context_indexOffset = 8;
    private const int context_indexLength = 2;
    #endregion Internal constants

    #region Public properties

    /// <summary>Size of the structure after beeing packed, that is sent over the network</summary>
    public override int ObjectSize
    {
      get { return PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1Size; }
    }

    public Int64 ct_time
    {
      get { return GetInt64(ct_timeOffset); }
      set { SetInt64(value, ct_timeOffset); }
    }

    public Int16 context_index
    {
      get { return GetInt16(context_indexOffset); }
      set { SetInt16(value, context_indexOffset); }
    }
    #endregion Public Properties

    #region Internal methods
    /// <summary>
    /// Swaps each field through its own property, so the swapped value is written back into the
    /// buffer. Any field left out of this list keeps its current byte order.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      ct_time = EndianSwap(ct_time, bHostToNetwork);
      context_index = EndianSwap(context_index, bHostToNetwork);
    }
    #endregion Internal methods

    #region Public methods

    /// <summary>Provide manual deep cloning since the class uses the byte[] internaly.</summary>
    /// <returns>A deap copy of the class</returns>
    public object Clone()
    {
      return new PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1(Pack());
    }

    public static explicit operator PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1(byte[] Data)
    {
      return new PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1(Data);
    }

    public static explicit operator byte[](PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1 l_PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1)
    {
      return l_PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1.Pack();
    }
    #endregion Public methods
  }
}
