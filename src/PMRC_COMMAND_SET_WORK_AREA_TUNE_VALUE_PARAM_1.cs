using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  public class PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1 : PMStructBase, ICloneable
  {
    /// <summary>
    /// Starts from a zeroed 124-byte buffer of the fixed wire size.
    /// </summary>
    public PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1() : base(PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1Size) { }
    public PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1Size) { }

    #region Internal constants
    /// <summary>
    /// Layout: 8 (ct_time) + 100 (project_name) + 4 (id) + 4 (parameter) + 4 (tune_value) + 4
    /// (status) = 124 bytes. There is no apply_to_lower_layers slot, so status sits at 120.
    /// </summary>
    private const int PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1Size = 124;
    private const int ct_timeOffset = 0;
    private const int ct_timeLength = 8;
    private const int project_nameOffset = 8;
    private const int project_nameLength = 100;
    private const int idOffset = 108;
    private const int idLength = 4;
    private const int parameterOffset = 112;
    private const int parameterLength = 4;
    private const int tune_valueOffset = 116;
    private const int tune_valueLength = 4;
    private const int statusOffset = 120;
    private const int statusLength = 4;
    #endregion Internal constants

    #region Internal variables
    /// <summary>
    /// Held outside m_Data. It is written into the buffer only by Pack and rebuilt from it by
    /// UnPack.
    /// </summary>
    private PMRC_STRING m_project_name = new PMRC_STRING();
    #endregion Internal variables

    #region Public properties

    /// <summary>Size of the structure after beeing packed, that is sent over the network</summary>
    public override int ObjectSize
    {
      get { return PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1Size; }
    }

    /// <summary>RAPID timestamp. This time is in microseconds passed since 1970-01-01 in RAPID clocktime.</summary>
    public Int64 ct_time
    {
      get { return GetInt64(ct_timeOffset); }
      set { SetInt64(value, ct_timeOffset); }
    }

    /// <summary>
    /// Read-only reference. Edits made to the returned object are what Pack later copies into bytes
    /// 8..107.
    /// </summary>
    public PMRC_STRING project_name
    {
      get { return m_project_name; }
    }

    public Int32 id
    {
      get { return GetInt32(idOffset); }
      set { SetInt32(value, idOffset); }
    }

    public PMRC_WORK_AREA_TUNE_PARAMETER parameter
    {
      get { return (PMRC_WORK_AREA_TUNE_PARAMETER)GetInt32(parameterOffset); }
      set { SetInt32((Int32)value, parameterOffset); }
    }

    public Single tune_value
    {
      get { return GetSingle(tune_valueOffset); }
      set { SetSingle(value, tune_valueOffset); }
    }

    public PMRC_STATUS status
    {
      get { return (PMRC_STATUS)GetInt32(statusOffset); }
      set { SetInt32((Int32)value, statusOffset); }
    }
    #endregion Public Properties

    #region Internal methods
    /// <summary>
    /// Every swapped field must be listed here. A field left out keeps host byte order in the
    /// network form.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      ct_time = EndianSwap(ct_time, bHostToNetwork);
      project_name.EndianSwap(bHostToNetwork);
      id = EndianSwap(id, bHostToNetwork);
      parameter = (PMRC_WORK_AREA_TUNE_PARAMETER)EndianSwap((Int32)parameter, bHostToNetwork);
      status = (PMRC_STATUS)EndianSwap((Int32)status, bHostToNetwork);
    }
    #endregion Internal methods

    #region Public methods

    /// <summary>Provide manual deep cloning since the class uses the byte[] internal</summary>
    /// <returns>A deap copy of the class</returns>
    public object Clone()
    {
      // Copies via Pack, so the clone owns its own buffer and name instance.
      return new PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1(Pack());
    }

    public static explicit operator PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1(byte[] Data)
    {
      return new PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1(Data);
    }

    public static explicit operator byte[](PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1 l_PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1)
    {
      return l_PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1.Pack();
    }

    /// <summary>Converts the structure to a byte Array</summary>
    /// <param name="bRequestNetworkByteOrder">Denotes if the data shall be in Intel (FALSE) or Network byte order (TRUE)</param>
    /// <returns>Byte Array in Network (Big-endian) or Intel (Little-endian) byte order</returns>
    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      // Swaps before copying the name, so the name goes into the buffer in network order.
      if (bRequestNetworkByteOrder) EndianSwap(true);

      // Copy the 100 bytes of the project_name buffer to the package buffer at offset 8
      Buffer.BlockCopy(m_project_name.Pack(), 0, m_Data, project_nameOffset, project_nameLength);

      // Snapshot before restoring, so this object returns to host order while the caller keeps the
      // converted bytes.
      byte[] ReturnVal = (byte[])m_Data.Clone();

      if (bRequestNetworkByteOrder) EndianSwap(false);

      return ReturnVal;
    }

    /// <summary>Restores the class from a byte array</summary>
    /// <param name="Data">The data to be restored</param>
    /// <param name="bIsNetworkByteOrder">Denotes if the data is in Intel (FALSE) or Network byte order (TRUE)</param>
    public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
    {
      // Accepts exactly 124 bytes. Any other length throws and leaves the current contents
      // untouched.
      if (Data.Length != ObjectSize) throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      Data.CopyTo(m_Data, 0);

      // Rebuilt before the swap, so EndianSwap acts on the freshly read name.
      m_project_name = new PMRC_STRING(GetByteArray(project_nameOffset, project_nameLength));

      if (bIsNetworkByteOrder) EndianSwap(false);
    }
    #endregion Public methods
  }
}
