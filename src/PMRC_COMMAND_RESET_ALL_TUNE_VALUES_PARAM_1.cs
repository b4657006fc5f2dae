using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  public class PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1 : PMStructBase, ICloneable
  {
    /// <summary>
    /// Starts from a zeroed 112-byte buffer.
    /// </summary>
    public PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1() : base(PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1Size) { }
    public PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1Size) { }

    #region Internal constants
    /// <summary>
    /// Layout: 8 (ct_time) + 100 (project_name) + 4 (status) = 112 bytes. Status follows the name
    /// directly at 108.
    /// </summary>
    private const int PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1Size = 112;
    private const int ct_timeOffset = 0;
    private const int ct_timeLength = 8;
    private const int project_nameOffset = 8;
    private const int project_nameLength = 100;
    private const int statusOffset = 108;
    private const int statusLength = 4;
    #endregion Internal constants

    #region Internal variables
    /// <summary>
    /// Lives outside m_Data. It is only copied into the buffer by Pack.
    /// </summary>
    private PMRC_STRING m_project_name = new PMRC_STRING();
    #endregion Internal variables

    #region Public properties

    /// <summary>Size of the structure after beeing packed, that is sent over the network</summary>
    public override int ObjectSize
    {
      get { return PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1Size; }
    }

    /// <summary>RAPID timestamp. This time is in microseconds passed since 1970-01-01 in RAPID clocktime.</summary>
    public Int64 ct_time
    {
      get { return GetInt64(ct_timeOffset); }
      set { SetInt64(value, ct_timeOffset); }
    }

    /// <summary>
    /// Read-only reference. Changes to the returned object reach the bytes at the next Pack.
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
    /// Both ct_time and status are swapped, and the name swaps itself.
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
      // A packed copy gives the clone its own buffer and name.
      return new PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1(Pack());
    }

    public static explicit operator PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1(byte[] Data)
    {
      return new PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1(Data);
    }

    public static explicit operator byte[](PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1 l_PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1)
    {
      return l_PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1.Pack();
    }

    /// <summary>Converts the structure to a byte Array</summary>
    /// <param name="bRequestNetworkByteOrder">Denotes if the data shall be in Intel (FALSE) or Network byte order (TRUE)</param>
    /// <returns>Byte Array in Network (Big-endian) or Intel (Little-endian) byte order</returns>
    public override byte[] Pack(bool bRequestNetworkByteOrder)
    {
      // Swap first, so the name is copied into the buffer already in network order.
      if (bRequestNetworkByteOrder)
        EndianSwap(true);

      // Copy the 100 bytes of the project_name buffer to the package buffer at offset 8
      Buffer.BlockCopy(m_project_name.Pack(), 0, m_Data, project_nameOffset, project_nameLength);

      // Snapshot before swapping back, so the caller gets the requested order and this object
      // keeps host order.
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
      // The input must be exactly 112 bytes, otherwise it throws.
      if (Data.Length != ObjectSize)
        throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");

      Data.CopyTo(m_Data, 0);

      // Rebuild the name before swapping so EndianSwap converts the new instance.
      m_project_name = new PMRC_STRING(GetByteArray(project_nameOffset, project_nameLength));

      if (bIsNetworkByteOrder)
        EndianSwap(false);
    }
    #endregion Public methods
  }
}
