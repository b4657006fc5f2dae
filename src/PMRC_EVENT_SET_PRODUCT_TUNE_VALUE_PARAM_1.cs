using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  public class PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1 : PMStructBase, ICloneable
  {
    /// <summary>
    /// Starts from a zeroed 128-byte buffer of the fixed wire size. The byte[] overload takes its
    /// data from Data, with the same fixed size.
    /// </summary>
    public PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1() : base(PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1Size) { }
    public PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1(byte[] Data) : base(Data, PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1Size) { }

    #region Internal constants
    /// <summary>
    /// Layout: 8 (ct_time) + 100 (project_name) + 4 each for id, parameter, tune_value,
    /// apply_to_lower_layers and status = 128 bytes. Each offset is the previous offset plus its
    /// length, so changing one field shifts every field after it.
    /// </summary>
    private const int PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1Size = 128;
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
    private const int apply_to_lower_layersOffset = 120;
    private const int apply_to_lower_layersLength = 4;
    private const int statusOffset = 124;
    private const int statusLength = 4;
    #endregion Internal constants

    #region Internal variables
    /// <summary>
    /// project_name is kept outside m_Data. It reaches the buffer only when Pack copies it in, and
    /// UnPack rebuilds it from the buffer.
    /// </summary>
    private PMRC_STRING m_project_name = new PMRC_STRING();
    #endregion Internal variables

    #region Public properties

    /// <summary>Size of the structure after beeing packed, that is sent over the network</summary>
    public override int ObjectSize
    {
      get { return PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1Size; }
    }

    /// <summary>RAPID timestamp. This time is in microseconds passed since 1970-01-01 in RAPID clocktime.</summary>
    public Int64 ct_time
    {
      get { return GetInt64(ct_timeOffset); }
      set { SetInt64(value, ct_timeOffset); }
    }

    /// <summary>
    /// There is no setter. Callers change the name through the returned instance, so the change
    /// shows up at the next Pack.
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

    public PMRC_PRODUCT_TUNE_PARAMETER parameter
    {
      // The raw Int32 is cast without range checks. A value the enum does not define still comes
      // through as a number.
      get { return (PMRC_PRODUCT_TUNE_PARAMETER)GetInt32(parameterOffset); }
      set { SetInt32((Int32)value, parameterOffset); }
    }

    public Single tune_value
    {
      get { return GetSingle(tune_valueOffset); }
      set { SetSingle(value, tune_valueOffset); }
    }

    /// <summary>Boolean to denote if settings are to be applied to lower layers (work area and task). Changing settings in the work area layer will also apply to the task layer (pmtclemUseWorkAreaLayer).</summary>
    public Boolean apply_to_lower_layers
    {
      // Takes a full 4-byte slot at offset 120, although it is read as a Boolean.
      get { return GetBoolean(apply_to_lower_layersOffset); }
      set { SetBoolean(value, apply_to_lower_layersOffset); }
    }

    public PMRC_STATUS status
    {
      get { return (PMRC_STATUS)GetInt32(statusOffset); }
      set { SetInt32((Int32)value, statusOffset); }
    }
    #endregion Public Properties

    #region Internal methods
    /// <summary>
    /// Swaps only the fields listed here. A field added to the layout must also be added here, or
    /// it keeps host order on the wire.
    /// </summary>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      ct_time = EndianSwap(ct_time, bHostToNetwork);
      project_name.EndianSwap(bHostToNetwork);
      id = EndianSwap(id, bHostToNetwork);
      parameter = (PMRC_PRODUCT_TUNE_PARAMETER)EndianSwap((Int32)parameter, bHostToNetwork);
      status = (PMRC_STATUS)EndianSwap((Int32)status, bHostToNetwork);
    }
    #endregion Internal methods

    #region Public methods

    /// <summary>Provide manual deep cloning since the class uses the byte[] internaly.</summary>
    /// <returns>A deap copy of the class</returns>
    public object Clone()
    {
      // Round-trips through a packed byte array, so the copy shares neither m_Data nor the
      // project_name instance with this object.
      return new PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1(Pack());
    }

    public static explicit operator PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1(byte[] Data)
    {
      return new PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1(Data);
    }

    public static explicit operator byte[](PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1 l_PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1)
    {
      return l_PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1.Pack();
    }

    /// <summary>Converts the structure to a byte Array</summary>
    /// <param name="bRequestNetworkByteOrder">Denotes if the data shall be in Intel (FALSE) or Network byte order (TRUE)</param>
    /// <returns>Byte Array in Network (Big-endian) or Intel (Little-endian) byte order</returns>
    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      // Swaps the live buffer to network order first, so the copied name bytes come from an
      // already-swapped project_name.
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      // Copy the 100 bytes of the project_name buffer to the package buffer at offset 8
      Buffer.BlockCopy(m_project_name.Pack(), 0, m_Data, project_nameOffset, project_nameLength);

      // The snapshot is taken before swapping back. The returned array keeps the requested order,
      // and this object goes back to host order.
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
      // Only an exact 128-byte array is accepted. A shorter or longer message throws before any
      // state changes.
      if (Data.Length != ObjectSize)
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      Data.CopyTo(m_Data, 0);

      // The name must be rebuilt before EndianSwap runs, because EndianSwap then swaps this new
      // instance, not the previous one.
      m_project_name = new PMRC_STRING(GetByteArray(project_nameOffset, project_nameLength));

      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
    #endregion Public methods
  }
}
