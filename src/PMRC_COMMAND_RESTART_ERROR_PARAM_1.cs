/*
 * Describes an 18-byte parameter record kept in the PMStructBase buffer: an Int64 ct_time, a
 * PMRC_RESTART_ACTION stored as a 4-byte integer, and three Int16 indexes for context, queue 1 and
 * queue 2. Every property reads or writes its own fixed offset, so the fields pack end to end with
 * no gaps. EndianSwap converts all five fields in place, and Clone and the explicit casts convert
 * through Pack and the byte[] constructor.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  public class PMRC_COMMAND_RESTART_ERROR_PARAM_1 : PMStructBase, ICloneable
  {
    public PMRC_COMMAND_RESTART_ERROR_PARAM_1() : base(PMRC_COMMAND_RESTART_ERROR_PARAM_1Size) { }
    public PMRC_COMMAND_RESTART_ERROR_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_RESTART_ERROR_PARAM_1Size) { }

    #region Internal constants
    /// <summary>
    /// Layout adds up as 8 (ct_time) + 4 (restart_action) + 2 + 2 + 2 (the three indexes) = 18,
    /// giving offsets 0, 8, 12, 14 and 16.
    /// </summary>
    private const int PMRC_COMMAND_RESTART_ERROR_PARAM_1Size = 18;
    private const int ct_timeOffset = 0;
    private const int ct_timeLength = 8;
    private const int restart_actionOffset = 8;
    private const int restart_actionLength = 4;
    private const int context_indexOffset = 12;
    private const int context_indexLength = 2;
    private const int queue_index1Offset = 14;
    private const int queue_index1Length = 2;
    private const int queue_index2Offset = 16;
    private const int queue_index2Length = 2;
    #endregion Internal constants

    #region Public properties

    /// <summary>Size of the structure after beeing packed, that is sent over the network</summary>
    public override int ObjectSize
    {
      get { return PMRC_COMMAND_RESTART_ERROR_PARAM_1Size; }
    }

    public Int64 ct_time
    {
      get { return GetInt64(ct_timeOffset); }
      set { SetInt64(value, ct_timeOffset); }
    }

    public PMRC_RESTART_ACTION restart_action
    {
      // The stored Int32 is cast to the enum without checking, so a number with no named
      // PMRC_RESTART_ACTION member is returned as is rather than raising an error.
      get { return (PMRC_RESTART_ACTION)GetInt32(restart_actionOffset); }
      set { SetInt32((Int32)value, restart_actionOffset); }
    }

    public Int16 context_index
    {
      get { return GetInt16(context_indexOffset); }
      set { SetInt16(value, context_indexOffset); }
    }

    public Int16 queue_index1
    {
      get { return GetInt16(queue_index1Offset); }
      set { SetInt16(value, queue_index1Offset); }
    }

    public Int16 queue_index2
    {
      get { return GetInt16(queue_index2Offset); }
      set { SetInt16(value, queue_index2Offset); }
    }
    #endregion Public Properties

    #region Internal methods
    /// <summary>
    /// The enum goes through Int32 and back so that the same 4-byte swap used for plain integers
    /// applies to restart_action. Each line touches its own byte range, so the order of the lines
    /// does not matter.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      ct_time = EndianSwap(ct_time, bHostToNetwork);
      restart_action = (PMRC_RESTART_ACTION) EndianSwap( (Int32)restart_action, bHostToNetwork );
      context_index = EndianSwap(context_index, bHostToNetwork);
      queue_index1 = EndianSwap(queue_index1, bHostToNetwork);
      queue_index2 = EndianSwap(queue_index2, bHostToNetwork);
    }
    #endregion Internal methods

    #region Public methods

    /// <summary>Provide manual deep cloning since the class uses the byte[] internaly.</summary>
    /// <returns>A deap copy of the class</returns>
    public object Clone()
    {
      // The new instance gets its contents only from the bytes Pack returns, so everything it
      // holds comes from the 18-byte layout above.
      return new PMRC_COMMAND_RESTART_ERROR_PARAM_1(Pack());
    }

    public static explicit operator PMRC_COMMAND_RESTART_ERROR_PARAM_1(byte[] Data)
    {
      return new PMRC_COMMAND_RESTART_ERROR_PARAM_1(Data);
    }

    public static explicit operator byte[](PMRC_COMMAND_RESTART_ERROR_PARAM_1 l_PMRC_COMMAND_RESTART_ERROR_PARAM_1)
    {
      return l_PMRC_COMMAND_RESTART_ERROR_PARAM_1.Pack();
    }
    #endregion Public methods
  }
}
