namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;

  //---------------------------------------------
    // structure UPLINK_HEADER {
    //
    //  4 bytes  enum PMRC_DATA_TYPE source_type ;
    //  4 bytes  unsigned int           user_def  ;
    //  4 bytes  unsigned int           user_data ;
    //  4 bytes  unsigned int           data_size ;
    //
    //} ;
    #region Nested type: UPLINK_HEADER
    /// <summary>
    /// Messaging base class for uplink interface.
    /// </summary>
  public class UPLINK_HEADER : PMStructBase, ICloneable
  {
    /// <summary>
    /// Must equal the sum of the four field lengths (4 × 4 = 16) and match the UPLINK_HEADER layout
    /// above.
    /// </summary>
    private const int UPLINK_HEADERSize = 16;

    /// <summary>
    /// Fields sit back to back: source_type at 0, user_def at 4, user_data at 8, data_size at 12.
    /// </summary>
    private const int source_typeOffset = 0;
    private const int source_typeLength = 4;

    private const int user_defOffset = 4;
    private const int user_defLength = 4;

    private const int user_dataOffset = 8;
    private const int user_dataLength = 4;

    private const int data_sizeOffset = 12;
    private const int data_sizeLength = 4;

    /// <summary>
    /// Initializes a new instance of the <see cref="UPLINK_HEADER">UPLINK_HEADER</see> class.
    /// </summary>
    public UPLINK_HEADER() : base(UPLINK_HEADERSize)
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="UPLINK_HEADER">UPLINK_HEADER</see> class.
    /// </summary>
    /// <param name="Data">The data.</param>
    public UPLINK_HEADER(byte[] Data) : base(Data, UPLINK_HEADERSize)
    {
    }

    /// <summary>
    /// Gets the size of the object.
    /// </summary>
    /// <value>The size of the object.</value>
    public override int ObjectSize
    {
      get { return UPLINK_HEADERSize; }
    }

    /// <summary>
    /// Gets or sets the source_type.
    /// </summary>
    /// <value>The source_type.</value>
    public int source_type
    {
      // Holds a PMRC_DATA_TYPE value from the layout, kept here as a plain int.
      get { return GetInt32(source_typeOffset); }
      set { SetInt32(value, source_typeOffset); }
    }

    /// <summary>
    /// Gets or sets the user_def.
    /// </summary>
    /// <value>The user_def.</value>
    public int user_def
    {
      get { return GetInt32(user_defOffset); }
      set { SetInt32(value, user_defOffset); }
    }

    /// <summary>
    /// Gets or sets the user_data.
    /// </summary>
    /// <value>The user_data.</value>
    public int user_data
    {
      get { return GetInt32(user_dataOffset); }
      set { SetInt32(value, user_dataOffset); }
    }

    /// <summary>
    /// Gets or sets the data_size.
    /// </summary>
    /// <value>The data_size.</value>
    public int data_size
    {
      // Declared unsigned in the layout but read as signed, so a value above 2147483647 reads as
      // negative.
      get { return GetInt32(data_sizeOffset); }
      set { SetInt32(value, data_sizeOffset); }
    }

    /// <summary>
    /// Swaps the host to network byte order or vice versa.
    /// </summary>
    /// <param name="bHostToNetwork"></param>
    internal override void EndianSwap(bool bHostToNetwork)
    {
      // Each field is swapped in place, so the getters return swapped values until the swap back.
      // A field added to the layout must be listed here too.
      source_type = EndianSwap(source_type, bHostToNetwork);
      user_def = EndianSwap(user_def, bHostToNetwork);
      user_data = EndianSwap(user_data, bHostToNetwork);
      data_size = EndianSwap(data_size, bHostToNetwork);
    }
    #region Object Map Support (CreateCopy(), ExplicitCasts)
    /// <summary>
    /// Clones this instance.
    /// </summary>
    /// <returns>Object.</returns>
    public object Clone()
    {
      // Built from the packed bytes, so it carries the fields in their current byte order.
      return new UPLINK_HEADER(Pack());
    }

    /// <summary>
    /// Performs an explicit conversion from <see cref="System.Byte">Byte[]</see> to <see cref="UPLINK_HEADER">UPLINK_HEADER</see>.
    /// </summary>
    /// <param name="Data">The Object being cast.</param>
    /// <returns>The result of the cast.</returns>
    public static explicit operator UPLINK_HEADER(byte[] Data)
    {
      return new UPLINK_HEADER(Data);
    }

    /// <summary>
    /// Performs an explicit conversion from <see cref="UPLINK_HEADER">UPLINK_HEADER</see> to <see cref="System.Byte">Byte[]</see>.
    /// </summary>
    /// <param name="l_UPLINK_HEADER">The Object being cast.</param>
    /// <returns>The result of the cast.</returns>
    public static explicit operator byte[] (UPLINK_HEADER l_UPLINK_HEADER)
    {
      return l_UPLINK_HEADER.Pack();
    }
    #endregion
  }
    #endregion
}
