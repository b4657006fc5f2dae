using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  public class PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1 : PMStructBase, ICloneable
  {
    /// <summary>
    /// Starts from a zeroed 112-byte buffer. It has the same layout as the reset command.
    /// </summary>
    public PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1() : base(PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1Size) { }
    public PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1(byte[] Data) : base(Data, PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1Size) { }

    #region Internal constants
    /// <summary>
    /// Layout: 8 (ct_time) + 100 (project_name) + 4 (status) = 112 bytes.
    /// </summary>
    private const int PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1Size = 112;
    private const int ct_timeOffset = 0;
    private const int ct_timeLength = 8;
    private const int project_nameOffset = 8;
    private const int project_nameLength = 100;
    private const int statusOffset = 108;
    private const int statusLength = 4;
    #endregion Internal constants

    #region Internal variables
    /// <summary>
    /// Separate from m_Data. It is synced into the buffer only by Pack.
    /// </summary>
    private PMRC_STRING m_project_name = new PMRC_STRING();
    #endregion Internal variables

    #region Public properties

    /// <summary>Size of the structure after beeing packed, that is sent over the network</summary>
    public override int ObjectSize
    {
      get { return PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1Size; }
    }

    /// <summary>RAPID timestamp. This time is in microseconds passed since 1970-01-01 in RAPID clocktime.</summary>
    public Int64 ct_time
    {
      get { return GetInt64(ct_timeOffset); }
      set { SetInt64(value, ct_timeOffset); }
    }

    /// <summary>
    /// Callers edit the returned instance. There is no setter.
    /// </summary>
    public PMRC_STRING project_name
    {
      get { return m_project_name; }
    }

    public PMRC_STATUS status
    {
      get { return (PMRC_STATUS)GetInt32(statusOffset); }
      set { SetInt32((Int32)value, statusOffset); }
    }
    #endregion Public Properties

    #region Internal methods
    /// <summary>
    /// The field list here must match the layout, or the new fields miss the byte swap.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      ct_time = EndianSwap(ct_time, bHostToNetwork);
      project_name.EndianSwap(bHostToNetwork);
      status = (PMRC_STATUS)EndianSwap((Int32)status, bHostToNetwork);
    }
    #endregion Internal methods

    #region Public methods

    /// <summary>Provide manual deep cloning since the class uses the byte[] internaly.</summary>
    /// <returns>A deap copy of the class</returns>
    public object Clone()
    {
      // Through Pack, so the copy is independent of this object's buffer.
      return new PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1(Pack());
    }

    public static explicit operator PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1(byte[] Data)
    {
      return new PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1(Data);
    }

    public static explicit operator byte[](PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1 l_PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1)
    {
      return l_PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1.Pack();
    }

    /// <summary>Converts the structure to a byte Array</summary>
    /// <param name="bRequestNetworkByteOrder">Denotes if the data shall be in Intel (FALSE) or Network byte order (TRUE)</param>
    /// <returns>Byte Array in Network (Big-endian) or Intel (Little-endian) byte order</returns>
    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      // Network swap happens before the name bytes are copied in.
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      // Copy the 100 bytes of the project_name buffer to the package buffer at offset 8
      Buffer.BlockCopy(m_project_name.Pack(), 0, m_Data, project_nameOffset, project_nameLength);

      // Copy first, restore after, so this object stays in host order.
      byte[] ReturnVal = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder)
        EndianSwap(false);

      return ReturnVal;
    }

    /// <summary>Restores the class from a byte array</summary>
    /// <param name="Data">The data to be restored</param>
    /// <param name="bIsNetworkByteOrder">Denotes if the data is in Intel (FALSE) or Network byte order (TRUE)</param>
    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      // An input that is not exactly 112 bytes throws here.
      if( Data.Length != ObjectSize )
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      Data.CopyTo(m_Data, 0);

      // The name must exist before EndianSwap so the new instance is the one swapped.
      m_project_name = new PMRC_STRING(GetByteArray(project_nameOffset, project_nameLength));

      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
    #endregion Public methods
  }
}
