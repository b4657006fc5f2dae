/*
 * Represents a 10-byte parameter record whose bytes sit in the PMStructBase buffer: an Int64
 * ct_time in bytes 0 to 7 and an Int16 queue_index in bytes 8 and 9. Getters and setters go
 * straight to those offsets, so writing a property changes the buffer that Pack later works from.
 * EndianSwap converts both fields in place. Clone and the casts move between the object and a byte
 * array through Pack and the byte[] constructor.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  public class PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1 : PMStructBase, ICloneable
  {
    public PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1() : base(PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1Size) { }
    public PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1Size) { }

    #region Internal constants
    /// <summary>
    /// 8 bytes of ct_time plus 2 bytes of queue_index make the 10-byte total. Keep it in step with
    /// the offsets below.
    /// </summary>
    private const int PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1Size = 10;
    private const int ct_timeOffset = 0;
    private const int ct_timeLength = 8;
    private const int queue_indexOffset = 8;
    private const int queue_indexLength = 2;
    #endregion Internal constants

    #region Public properties

    /// <summary>Size of the structure after beeing packed, that is sent over the network</summary>
    public override int ObjectSize
    {
      get { return PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1Size; }
    }

    public Int64 ct_time
    {
      get { return GetInt64(ct_timeOffset); }
      set { SetInt64(value, ct_timeOffset); }
    }

    public Int16 queue_index
    {
      get { return GetInt16(queue_indexOffset); }
      set { SetInt16(value, queue_indexOffset); }
    }
    #endregion Public Properties

    #region Internal methods
    /// <summary>
    /// A new field added to the layout also has to be swapped here, or it keeps host order when the
    /// record is converted.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      ct_time = EndianSwap(ct_time, bHostToNetwork);
      queue_index = EndianSwap(queue_index, bHostToNetwork);
    }
    #endregion Internal methods

    #region Public methods

    /// <summary>Provide manual deep cloning since the class uses the byte[] internaly.</summary>
    /// <returns>A deap copy of the class</returns>
    public object Clone()
    {
      return new PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1(Pack());
    }

    public static explicit operator PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1(byte[] Data)
    {
      return new PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1(Data);
    }

    public static explicit operator byte[](PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1 l_PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1)
    {
      return l_PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1.Pack();
    }
    #endregion Public methods
  }
}
