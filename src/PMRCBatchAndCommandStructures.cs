using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	/// <summary>
	/// Class mapped to processRC type PMRC_BATCH_DATA
	/// </summary>
	public class PMRC_BATCH_DATA : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_BATCH_DATASize = 40;

		#region Field Offsets and Size
		/// <summary>PMRC_BATCH_DATA::batch_id offset</summary>
		const int batch_idOffset = 0;
		/// <summary>PMRC_BATCH_DATA::batch_id length</summary>
		const int batch_idLength = 4;
		/// <summary>PMRC_BATCH_DATA::product_io_value offset</summary>
		const int product_io_valueOffset = 4;
		/// <summary>PMRC_BATCH_DATA::product_io_value length</summary>
		const int product_io_valueLength = 4;
		/// <summary>PMRC_BATCH_DATA::format_io_value offset</summary>
		const int format_io_valueOffset = 8;
		/// <summary>PMRC_BATCH_DATA::format_io_value length</summary>
		const int format_io_valueLength = 4;
		/// <summary>PMRC_BATCH_DATA::displacement_frame offset</summary>
		const int displacement_frameOffset = 12;
		/// <summary>PMRC_BATCH_DATA::displacement_frame length</summary>
		const int displacement_frameLength = 28;
		#endregion
		/// <summary>PMRC_BATCH_DATA::displacement_frame field</summary>
		PMRC_POSE m_displacement_frame = new PMRC_POSE();

		/// <summary>
		/// Construct a new instance of PMRC_BATCH_DATA
		/// </summary>
		public PMRC_BATCH_DATA() : base(PMRC_BATCH_DATASize)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_BATCH_DATA initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_BATCH_DATA(byte[] Data) : base(Data, PMRC_BATCH_DATASize)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_BATCH_DATASize;
			}
		}
		/// <summary>
		/// batch_id field
		/// </summary>
		public int batch_id
		{
			get 
			{ 
				return GetInt32(batch_idOffset); 
			}
			set 
			{ 
				SetInt32(value, batch_idOffset); 
			}
		}
		/// <summary>
		/// product_io_value field
		/// </summary>
		public int product_io_value
		{
			get 
			{ 
				return GetInt32(product_io_valueOffset); 
			}
			set 
			{ 
				SetInt32(value, product_io_valueOffset); 
			}
		}
		/// <summary>
		/// format_io_value field
		/// </summary>
		public int format_io_value
		{
			get 
			{ 
				return GetInt32(format_io_valueOffset); 
			}
			set 
			{ 
				SetInt32(value, format_io_valueOffset); 
			}
		}
		/// <summary>
		/// displacement_frame field
		/// </summary>
		public PMRC_POSE displacement_frame
		{
			get 
			{ 
				return this.m_displacement_frame; 
			}
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			// Every fixed-width field must appear here, or that field would be sent in host order
			// while the rest are converted.
			this.batch_id = (int)EndianSwap(this.batch_id, bHostToNetwork);
			this.product_io_value = (int)EndianSwap(this.product_io_value, bHostToNetwork);
			this.format_io_value = (int)EndianSwap(this.format_io_value, bHostToNetwork);
			displacement_frame.EndianSwap(bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_BATCH_DATA that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_BATCH_DATA instance</returns>
		public object Clone()
		{
			// The copy is made through the packed bytes in host order, so the clone gets its own
			// buffer and fresh nested objects.
			return new PMRC_BATCH_DATA(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_BATCH_DATA
		/// </summary>
		/// <param name="Data">contents of new PMRC_BATCH_DATA</param>
		/// <returns>a new PMRC_BATCH_DATA instance</returns>
		static public explicit operator PMRC_BATCH_DATA(byte[] Data)
		{
			return new PMRC_BATCH_DATA(Data);
		}

		/// <summary>
		/// Convert an PMRC_BATCH_DATA into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_BATCH_DATA">PMRC_BATCH_DATA to convert</param>
		/// <returns>Array of bytes representing the PMRC_BATCH_DATA</returns>
		static public explicit operator byte[](PMRC_BATCH_DATA l_PMRC_BATCH_DATA)
		{
			return l_PMRC_BATCH_DATA.Pack();
		}
		#endregion
		/// <summary>
		/// Create an array of bytes that represents the PMRC_BATCH_DATA
		/// </summary>
		/// <param name="bRequestNetworkByteOrder">true if big-endie false if intel</param>
		/// <returns>Array of bytes representing PMRC_BATCH_DATA</returns>
		public override byte[] Pack(bool bRequestNetworkByteOrder)
		{
			// Scalar fields are swapped in place in m_Data and the nested pose swaps its own
			// buffer, so the copy below captures network order. The swap back afterwards restores
			// host order for later property reads.
			if (bRequestNetworkByteOrder)
				EndianSwap(true);

			// The nested pose keeps its own buffer, so it is copied into its 28-byte slot at
			// offset 12 on every pack. Edits made through displacement_frame do not reach m_Data
			// until this copy runs.
			Buffer.BlockCopy(m_displacement_frame.Pack(), 0, m_Data, displacement_frameOffset, displacement_frameLength);
			
			byte[] returnValue = (byte[])m_Data.Clone();

			// This reverses the swap above, so the object stays in host order after packing.
			// Removing it would leave every later property read byte-swapped.
			if (bRequestNetworkByteOrder)
				EndianSwap(false);

			return returnValue;
		}
		/// <summary>
		/// Initialised a PMRC_BATCH_DATA from an array of bytes
		/// </summary>
		/// <param name="Data">array of bytes to convert from</param>
		/// <param name="bIsNetworkByteOrder">byte order of supplied data array</param>
		public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
		{
			// Only an exact 40-byte buffer is accepted; shorter or longer input throws before any
			// state is changed.
			if (Data.Length != ObjectSize)
				throw(new System.ArgumentOutOfRangeException("The Data parameter has the wrong size"));

			Data.CopyTo(m_Data, 0);
			// The pose is rebuilt from its slice of the buffer, so a pose reference obtained
			// earlier no longer belongs to this object after UnPack.
			m_displacement_frame = new PMRC_POSE(GetByteArray(displacement_frameOffset, displacement_frameLength));

			// Data is copied before the swap, so the fields are converted in place within m_Data
			// and the caller's array is left unchanged.
			if (bIsNetworkByteOrder)
				EndianSwap(false);
		}
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_BATCH_VAR_NAMES
	/// </summary>
	public class PMRC_BATCH_VAR_NAMES : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_BATCH_VAR_NAMESSize = 200;

		#region Field Offsets and Size
		/// <summary>PMRC_BATCH_VAR_NAMES::batch_name offset</summary>
		const int batch_nameOffset = 0;
		/// <summary>PMRC_BATCH_VAR_NAMES::batch_name length</summary>
		const int batch_nameLength = 100;
		/// <summary>PMRC_BATCH_VAR_NAMES::layer_list_name offset</summary>
		const int layer_list_nameOffset = 100;
		/// <summary>PMRC_BATCH_VAR_NAMES::layer_list_name length</summary>
		const int layer_list_nameLength = 100;
		#endregion
		/// <summary>PMRC_BATCH_VAR_NAMES::batch_name field</summary>
		PMRC_STRING m_batch_name = new PMRC_STRING();
		/// <summary>PMRC_BATCH_VAR_NAMES::layer_list_name field</summary>
		PMRC_STRING m_layer_list_name = new PMRC_STRING();

		/// <summary>
		/// Construct a new instance of PMRC_BATCH_VAR_NAMES
		/// </summary>
		public PMRC_BATCH_VAR_NAMES() : base(PMRC_BATCH_VAR_NAMESSize)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_BATCH_VAR_NAMES initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_BATCH_VAR_NAMES(byte[] Data) : base(Data, PMRC_BATCH_VAR_NAMESSize)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_BATCH_VAR_NAMESSize;
			}
		}
		/// <summary>
		/// batch_name field
		/// </summary>
		public PMRC_STRING batch_name
		{
			get 
			{ 
				return this.m_batch_name; 
			}
		}
		/// <summary>
		/// layer_list_name field
		/// </summary>
		public PMRC_STRING layer_list_name
		{
			get 
			{ 
				return this.m_layer_list_name; 
			}
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			// Only the nested strings are swapped because this type has no scalar fields of its
			// own.
			batch_name.EndianSwap(bHostToNetwork);
			layer_list_name.EndianSwap(bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_BATCH_VAR_NAMES that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_BATCH_VAR_NAMES instance</returns>
		public object Clone()
		{
			return new PMRC_BATCH_VAR_NAMES(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_BATCH_VAR_NAMES
		/// </summary>
		/// <param name="Data">contents of new PMRC_BATCH_VAR_NAMES</param>
		/// <returns>a new PMRC_BATCH_VAR_NAMES instance</returns>
		static public explicit operator PMRC_BATCH_VAR_NAMES(byte[] Data)
		{
			return new PMRC_BATCH_VAR_NAMES(Data);
		}

		/// <summary>
		/// Convert an PMRC_BATCH_VAR_NAMES into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_BATCH_VAR_NAMES">PMRC_BATCH_VAR_NAMES to convert</param>
		/// <returns>Array of bytes representing the PMRC_BATCH_VAR_NAMES</returns>
		static public explicit operator byte[](PMRC_BATCH_VAR_NAMES l_PMRC_BATCH_VAR_NAMES)
		{
			return l_PMRC_BATCH_VAR_NAMES.Pack();
		}
		#endregion
		/// <summary>
		/// Create an array of bytes that represents the PMRC_BATCH_VAR_NAMES
		/// </summary>
		/// <param name="bRequestNetworkByteOrder">true if big-endie false if intel</param>
		/// <returns>Array of bytes representing PMRC_BATCH_VAR_NAMES</returns>
		public override byte[] Pack(bool bRequestNetworkByteOrder)
		{
			if (bRequestNetworkByteOrder)
				EndianSwap(true);

			// Both 100-byte names are copied back from their own objects on every pack, so changes
			// made through the properties take effect only here.
			Buffer.BlockCopy(m_batch_name.Pack(), 0, m_Data, batch_nameOffset, batch_nameLength);
			Buffer.BlockCopy(m_layer_list_name.Pack(), 0, m_Data, layer_list_nameOffset, layer_list_nameLength);
			
			byte[] returnValue = (byte[])m_Data.Clone();

			if (bRequestNetworkByteOrder)
				EndianSwap(false);

			return returnValue;
		}
		/// <summary>
		/// Initialised a PMRC_BATCH_VAR_NAMES from an array of bytes
		/// </summary>
		/// <param name="Data">array of bytes to convert from</param>
		/// <param name="bIsNetworkByteOrder">byte order of supplied data array</param>
		public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
		{
			if (Data.Length != ObjectSize)
				throw(new System.ArgumentOutOfRangeException("The Data parameter has the wrong size"));

			Data.CopyTo(m_Data, 0);
			// Each name is rebuilt from its own 100-byte slice, replacing any string reference
			// handed out earlier.
			m_batch_name = new PMRC_STRING(GetByteArray(batch_nameOffset, batch_nameLength));
			m_layer_list_name = new PMRC_STRING(GetByteArray(layer_list_nameOffset, layer_list_nameLength));

			if (bIsNetworkByteOrder)
				EndianSwap(false);
		}
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_BATCH
	/// </summary>
	public class PMRC_BATCH : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_BATCHSize = 240;

		#region Field Offsets and Size
		/// <summary>PMRC_BATCH::data offset</summary>
		const int dataOffset = 0;
		/// <summary>PMRC_BATCH::data length</summary>
		const int dataLength = 40;
		/// <summary>PMRC_BATCH::variables offset</summary>
		const int variablesOffset = 40;
		/// <summary>PMRC_BATCH::variables length</summary>
		const int variablesLength = 200;
		#endregion
		/// <summary>PMRC_BATCH::data field</summary>
		PMRC_BATCH_DATA m_data = new PMRC_BATCH_DATA();
		/// <summary>PMRC_BATCH::variables field</summary>
		PMRC_BATCH_VAR_NAMES m_variables = new PMRC_BATCH_VAR_NAMES();

		/// <summary>
		/// Construct a new instance of PMRC_BATCH
		/// </summary>
		public PMRC_BATCH() : base(PMRC_BATCHSize)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_BATCH initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_BATCH(byte[] Data) : base(Data, PMRC_BATCHSize)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_BATCHSize;
			}
		}
		/// <summary>
		/// data field
		/// </summary>
		public PMRC_BATCH_DATA data
		{
			get 
			{ 
				return this.m_data; 
			}
		}
		/// <summary>
		/// variables field
		/// </summary>
		public PMRC_BATCH_VAR_NAMES variables
		{
			get 
			{ 
				return this.m_variables; 
			}
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			// Swapping is passed down to the two nested parts, and Pack later copies their buffers
			// into this object's 240-byte buffer.
			data.EndianSwap(bHostToNetwork);
			variables.EndianSwap(bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_BATCH that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_BATCH instance</returns>
		public object Clone()
		{
			return new PMRC_BATCH(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_BATCH
		/// </summary>
		/// <param name="Data">contents of new PMRC_BATCH</param>
		/// <returns>a new PMRC_BATCH instance</returns>
		static public explicit operator PMRC_BATCH(byte[] Data)
		{
			return new PMRC_BATCH(Data);
		}

		/// <summary>
		/// Convert an PMRC_BATCH into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_BATCH">PMRC_BATCH to convert</param>
		/// <returns>Array of bytes representing the PMRC_BATCH</returns>
		static public explicit operator byte[](PMRC_BATCH l_PMRC_BATCH)
		{
			return l_PMRC_BATCH.Pack();
		}
		#endregion
		/// <summary>
		/// Create an array of bytes that represents the PMRC_BATCH
		/// </summary>
		/// <param name="bRequestNetworkByteOrder">true if big-endie false if intel</param>
		/// <returns>Array of bytes representing PMRC_BATCH</returns>
		public override byte[] Pack(bool bRequestNetworkByteOrder)
		{
			if (bRequestNetworkByteOrder)
				EndianSwap(true);

			// The order of these copies does not matter because the slots [0,40) and [40,240) do
			// not overlap. Each length must equal the nested type's full size.
			Buffer.BlockCopy(m_data.Pack(), 0, m_Data, dataOffset, dataLength);
			Buffer.BlockCopy(m_variables.Pack(), 0, m_Data, variablesOffset, variablesLength);
			
			byte[] returnValue = (byte[])m_Data.Clone();

			if (bRequestNetworkByteOrder)
				EndianSwap(false);

			return returnValue;
		}
		/// <summary>
		/// Initialised a PMRC_BATCH from an array of bytes
		/// </summary>
		/// <param name="Data">array of bytes to convert from</param>
		/// <param name="bIsNetworkByteOrder">byte order of supplied data array</param>
		public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
		{
			if (Data.Length != ObjectSize)
				throw(new System.ArgumentOutOfRangeException("The Data parameter has the wrong size"));

			Data.CopyTo(m_Data, 0);
			// The nested parts are rebuilt from their slices, so references to data or variables
			// taken before UnPack no longer belong to this object.
			m_data = new PMRC_BATCH_DATA(GetByteArray(dataOffset, dataLength));
			m_variables = new PMRC_BATCH_VAR_NAMES(GetByteArray(variablesOffset, variablesLength));

			if (bIsNetworkByteOrder)
				EndianSwap(false);
		}
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_COMMAND_START_PROJECT_PARAM_1
	/// </summary>
	public class PMRC_COMMAND_START_PROJECT_PARAM_1 : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_COMMAND_START_PROJECT_PARAM_1Size = 116;

		#region Field Offsets and Size
		/// <summary>PMRC_COMMAND_START_PROJECT_PARAM_1::ct_time offset</summary>
		const int ct_timeOffset = 0;
		/// <summary>PMRC_COMMAND_START_PROJECT_PARAM_1::ct_time length</summary>
		const int ct_timeLength = 8;
		/// <summary>PMRC_COMMAND_START_PROJECT_PARAM_1::project_name offset</summary>
		const int project_nameOffset = 8;
		/// <summary>PMRC_COMMAND_START_PROJECT_PARAM_1::project_name length</summary>
		const int project_nameLength = 100;
		/// <summary>PMRC_COMMAND_START_PROJECT_PARAM_1::start_type offset</summary>
		const int start_typeOffset = 108;
		/// <summary>PMRC_COMMAND_START_PROJECT_PARAM_1::start_type length</summary>
		const int start_typeLength = 4;
		/// <summary>PMRC_COMMAND_START_PROJECT_PARAM_1::pc_mode offset</summary>
		const int pc_modeOffset = 112;
		/// <summary>PMRC_COMMAND_START_PROJECT_PARAM_1::pc_mode length</summary>
		const int pc_modeLength = 4;
		#endregion
		/// <summary>PMRC_COMMAND_START_PROJECT_PARAM_1::project_name field</summary>
		PMRC_STRING m_project_name = new PMRC_STRING();

		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_START_PROJECT_PARAM_1
		/// </summary>
		public PMRC_COMMAND_START_PROJECT_PARAM_1() : base(PMRC_COMMAND_START_PROJECT_PARAM_1Size)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_START_PROJECT_PARAM_1 initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_COMMAND_START_PROJECT_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_START_PROJECT_PARAM_1Size)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_COMMAND_START_PROJECT_PARAM_1Size;
			}
		}
		/// <summary>
		/// ct_time field
		/// </summary>
		public long ct_time
		{
			get 
			{ 
				return GetInt64(ct_timeOffset); 
			}
			set 
			{ 
				SetInt64(value, ct_timeOffset); 
			}
		}
		/// <summary>
		/// project_name field
		/// </summary>
		public PMRC_STRING project_name
		{
			get 
			{ 
				return this.m_project_name; 
			}
		}
		/// <summary>
		/// start_type field
		/// </summary>
		public PMRC_PROJECT_START_TYPE start_type
		{
			get 
			{ 
				return (PMRC_PROJECT_START_TYPE)GetInt32(start_typeOffset); 
			}
			set 
			{ 
				SetInt32((int)value, start_typeOffset); 
			}
		}
		/// <summary>
		/// pc_mode field
		/// </summary>
		public bool pc_mode
		{
			get 
			{ 
				return GetBoolean(pc_modeOffset); 
			}
			set 
			{ 
				SetBoolean(value, pc_modeOffset); 
			}
		}
		#endregion
		#region Subroutines
		/// <summary>
		/// pc_mode is not swapped here, so it travels with the same bytes in both byte orders.
		/// </summary>
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.ct_time = (long)EndianSwap(this.ct_time, bHostToNetwork);
			project_name.EndianSwap(bHostToNetwork);
			// The enum is swapped through its int value because it occupies 4 bytes at offset 108.
			this.start_type = (PMRC_PROJECT_START_TYPE)EndianSwap((int)this.start_type, bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_COMMAND_START_PROJECT_PARAM_1 that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_COMMAND_START_PROJECT_PARAM_1 instance</returns>
		public object Clone()
		{
			return new PMRC_COMMAND_START_PROJECT_PARAM_1(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_COMMAND_START_PROJECT_PARAM_1
		/// </summary>
		/// <param name="Data">contents of new PMRC_COMMAND_START_PROJECT_PARAM_1</param>
		/// <returns>a new PMRC_COMMAND_START_PROJECT_PARAM_1 instance</returns>
		static public explicit operator PMRC_COMMAND_START_PROJECT_PARAM_1(byte[] Data)
		{
			return new PMRC_COMMAND_START_PROJECT_PARAM_1(Data);
		}

		/// <summary>
		/// Convert an PMRC_COMMAND_START_PROJECT_PARAM_1 into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_COMMAND_START_PROJECT_PARAM_1">PMRC_COMMAND_START_PROJECT_PARAM_1 to convert</param>
		/// <returns>Array of bytes representing the PMRC_COMMAND_START_PROJECT_PARAM_1</returns>
		static public explicit operator byte[](PMRC_COMMAND_START_PROJECT_PARAM_1 l_PMRC_COMMAND_START_PROJECT_PARAM_1)
		{
			return l_PMRC_COMMAND_START_PROJECT_PARAM_1.Pack();
		}
		#endregion
		/// <summary>
		/// Create an array of bytes that represents the PMRC_COMMAND_START_PROJECT_PARAM_1
		/// </summary>
		/// <param name="bRequestNetworkByteOrder">true if big-endie false if intel</param>
		/// <returns>Array of bytes representing PMRC_COMMAND_START_PROJECT_PARAM_1</returns>
		public override byte[] Pack(bool bRequestNetworkByteOrder)
		{
			if (bRequestNetworkByteOrder)
				EndianSwap(true);

			// The project name object has its own buffer, so it is copied into bytes 8 to 108 on
			// every pack.
			Buffer.BlockCopy(m_project_name.Pack(), 0, m_Data, project_nameOffset, project_nameLength);
			
			byte[] returnValue = (byte[])m_Data.Clone();

			if (bRequestNetworkByteOrder)
				EndianSwap(false);

			return returnValue;
		}
		/// <summary>
		/// Initialised a PMRC_COMMAND_START_PROJECT_PARAM_1 from an array of bytes
		/// </summary>
		/// <param name="Data">array of bytes to convert from</param>
		/// <param name="bIsNetworkByteOrder">byte order of supplied data array</param>
		public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
		{
			if (Data.Length != ObjectSize)
				throw(new System.ArgumentOutOfRangeException("The Data parameter has the wrong size"));

			Data.CopyTo(m_Data, 0);
			// Only the nested name needs rebuilding, since the scalar fields are read directly
			// from m_Data.
			m_project_name = new PMRC_STRING(GetByteArray(project_nameOffset, project_nameLength));

			if (bIsNetworkByteOrder)
				EndianSwap(false);
		}
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_COMMAND_STOP_PROJECT_PARAM_1
	/// </summary>
	public class PMRC_COMMAND_STOP_PROJECT_PARAM_1 : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_COMMAND_STOP_PROJECT_PARAM_1Size = 12;

		#region Field Offsets and Size
		/// <summary>PMRC_COMMAND_STOP_PROJECT_PARAM_1::ct_time offset</summary>
		const int ct_timeOffset = 0;
		/// <summary>PMRC_COMMAND_STOP_PROJECT_PARAM_1::ct_time length</summary>
		const int ct_timeLength = 8;
		/// <summary>PMRC_COMMAND_STOP_PROJECT_PARAM_1::stop_type offset</summary>
		const int stop_typeOffset = 8;
		/// <summary>PMRC_COMMAND_STOP_PROJECT_PARAM_1::stop_type length</summary>
		const int stop_typeLength = 4;
		#endregion

		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_STOP_PROJECT_PARAM_1
		/// </summary>
		public PMRC_COMMAND_STOP_PROJECT_PARAM_1() : base(PMRC_COMMAND_STOP_PROJECT_PARAM_1Size)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_STOP_PROJECT_PARAM_1 initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_COMMAND_STOP_PROJECT_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_STOP_PROJECT_PARAM_1Size)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_COMMAND_STOP_PROJECT_PARAM_1Size;
			}
		}
		/// <summary>
		/// ct_time field
		/// </summary>
		public long ct_time
		{
			get 
			{ 
				return GetInt64(ct_timeOffset); 
			}
			set 
			{ 
				SetInt64(value, ct_timeOffset); 
			}
		}
		/// <summary>
		/// stop_type field
		/// </summary>
		public PMRC_PROJECT_STOP_TYPE stop_type
		{
			get 
			{ 
				return (PMRC_PROJECT_STOP_TYPE)GetInt32(stop_typeOffset); 
			}
			set 
			{ 
				SetInt32((int)value, stop_typeOffset); 
			}
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			// This type overrides no Pack or UnPack in this file, so the base-class versions apply
			// to its 12 bytes.
			this.ct_time = (long)EndianSwap(this.ct_time, bHostToNetwork);
			this.stop_type = (PMRC_PROJECT_STOP_TYPE)EndianSwap((int)this.stop_type, bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_COMMAND_STOP_PROJECT_PARAM_1 that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_COMMAND_STOP_PROJECT_PARAM_1 instance</returns>
		public object Clone()
		{
			return new PMRC_COMMAND_STOP_PROJECT_PARAM_1(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_COMMAND_STOP_PROJECT_PARAM_1
		/// </summary>
		/// <param name="Data">contents of new PMRC_COMMAND_STOP_PROJECT_PARAM_1</param>
		/// <returns>a new PMRC_COMMAND_STOP_PROJECT_PARAM_1 instance</returns>
		static public explicit operator PMRC_COMMAND_STOP_PROJECT_PARAM_1(byte[] Data)
		{
			return new PMRC_COMMAND_STOP_PROJECT_PARAM_1(Data);
		}

		/// <summary>
		/// Convert an PMRC_COMMAND_STOP_PROJECT_PARAM_1 into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_COMMAND_STOP_PROJECT_PARAM_1">PMRC_COMMAND_STOP_PROJECT_PARAM_1 to convert</param>
		/// <returns>Array of bytes representing the PMRC_COMMAND_STOP_PROJECT_PARAM_1</returns>
		static public explicit operator byte[](PMRC_COMMAND_STOP_PROJECT_PARAM_1 l_PMRC_COMMAND_STOP_PROJECT_PARAM_1)
		{
			return l_PMRC_COMMAND_STOP_PROJECT_PARAM_1.Pack();
		}
		#endregion
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1
	/// </summary>
	public class PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1 : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1Size = 8;

		#region Field Offsets and Size
		/// <summary>PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1::ct_time offset</summary>
		const int ct_timeOffset = 0;
		/// <summary>PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1::ct_time length</summary>
		const int ct_timeLength = 8;
		#endregion

		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1
		/// </summary>
		public PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1() : base(PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1Size)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1 initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1Size)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				// The literal 8 is the same value as the size constant above, and the two must be
				// changed together.
				return 8;
			}
		}
		/// <summary>
		/// ct_time field
		/// </summary>
		public long ct_time
		{
			get 
			{ 
				return GetInt64(ct_timeOffset); 
			}
			set 
			{ 
				SetInt64(value, ct_timeOffset); 
			}
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.ct_time = (long)EndianSwap(this.ct_time, bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1 that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1 instance</returns>
		public object Clone()
		{
			return new PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1
		/// </summary>
		/// <param name="Data">contents of new PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1</param>
		/// <returns>a new PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1 instance</returns>
		static public explicit operator PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1(byte[] Data)
		{
			return new PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1(Data);
		}

		/// <summary>
		/// Convert an PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1 into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1">PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1 to convert</param>
		/// <returns>Array of bytes representing the PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1</returns>
		static public explicit operator byte[](PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1 l_PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1)
		{
			return l_PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1.Pack();
		}
		#endregion
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_COMMAND_START_CONTEXT_PARAM_1
	/// </summary>
	public class PMRC_COMMAND_START_CONTEXT_PARAM_1 : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_COMMAND_START_CONTEXT_PARAM_1Size = 26;

		#region Field Offsets and Size
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::ct_time offset</summary>
		const int ct_timeOffset = 0;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::ct_time length</summary>
		const int ct_timeLength = 8;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::context_index offset</summary>
		const int context_indexOffset = 8;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::context_index length</summary>
		const int context_indexLength = 2;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::start_type offset</summary>
		const int start_typeOffset = 10;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::start_type length</summary>
		const int start_typeLength = 4;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::batch_id offset</summary>
		const int batch_idOffset = 14;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::batch_id length</summary>
		const int batch_idLength = 4;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::start_layer offset</summary>
		const int start_layerOffset = 18;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::start_layer length</summary>
		const int start_layerLength = 4;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::start_product offset</summary>
		const int start_productOffset = 22;
		/// <summary>PMRC_COMMAND_START_CONTEXT_PARAM_1::start_product length</summary>
		const int start_productLength = 4;
		#endregion

		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_START_CONTEXT_PARAM_1
		/// </summary>
		public PMRC_COMMAND_START_CONTEXT_PARAM_1() : base(PMRC_COMMAND_START_CONTEXT_PARAM_1Size)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_START_CONTEXT_PARAM_1 initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_COMMAND_START_CONTEXT_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_START_CONTEXT_PARAM_1Size)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_COMMAND_START_CONTEXT_PARAM_1Size;
			}
		}
		/// <summary>
		/// ct_time field
		/// </summary>
		public long ct_time
		{
			get 
			{ 
				return GetInt64(ct_timeOffset); 
			}
			set 
			{ 
				SetInt64(value, ct_timeOffset); 
			}
		}
		/// <summary>
		/// context_index field
		/// </summary>
		public short context_index
		{
			get 
			{ 
				return GetInt16(context_indexOffset); 
			}
			set 
			{ 
				SetInt16(value, context_indexOffset); 
			}
		}
		/// <summary>
		/// start_type field
		/// </summary>
		public PMRC_CONTEXT_START_TYPE start_type
		{
			get 
			{ 
				return (PMRC_CONTEXT_START_TYPE)GetInt32(start_typeOffset); 
			}
			set 
			{ 
				SetInt32((int)value, start_typeOffset); 
			}
		}
		/// <summary>
		/// batch_id field
		/// </summary>
		public int batch_id
		{
			get 
			{ 
				return GetInt32(batch_idOffset); 
			}
			set 
			{ 
				SetInt32(value, batch_idOffset); 
			}
		}
		/// <summary>
		/// start_layer field
		/// </summary>
		public int start_layer
		{
			get 
			{ 
				return GetInt32(start_layerOffset); 
			}
			set 
			{ 
				SetInt32(value, start_layerOffset); 
			}
		}
		/// <summary>
		/// start_product field
		/// </summary>
		public int start_product
		{
			get 
			{ 
				return GetInt32(start_productOffset); 
			}
			set 
			{ 
				SetInt32(value, start_productOffset); 
			}
		}
		#endregion
		#region Subroutines
		/// <summary>
		/// The fields are packed without alignment padding, for example the int start_type sits at
		/// offset 10, so each offset must match the controller layout exactly.
		/// </summary>
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.ct_time = (long)EndianSwap(this.ct_time, bHostToNetwork);
			// The 2-byte index is swapped as a short, because swapping it as an int would spill
			// into start_type at offset 10.
			this.context_index = (short)EndianSwap(this.context_index, bHostToNetwork);
			this.start_type = (PMRC_CONTEXT_START_TYPE)EndianSwap((int)this.start_type, bHostToNetwork);
			this.batch_id = (int)EndianSwap(this.batch_id, bHostToNetwork);
			this.start_layer = (int)EndianSwap(this.start_layer, bHostToNetwork);
			this.start_product = (int)EndianSwap(this.start_product, bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_COMMAND_START_CONTEXT_PARAM_1 that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_COMMAND_START_CONTEXT_PARAM_1 instance</returns>
		public object Clone()
		{
			return new PMRC_COMMAND_START_CONTEXT_PARAM_1(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_COMMAND_START_CONTEXT_PARAM_1
		/// </summary>
		/// <param name="Data">contents of new PMRC_COMMAND_START_CONTEXT_PARAM_1</param>
		/// <returns>a new PMRC_COMMAND_START_CONTEXT_PARAM_1 instance</returns>
		static public explicit operator PMRC_COMMAND_START_CONTEXT_PARAM_1(byte[] Data)
		{
			return new PMRC_COMMAND_START_CONTEXT_PARAM_1(Data);
		}

		/// <summary>
		/// Convert an PMRC_COMMAND_START_CONTEXT_PARAM_1 into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_COMMAND_START_CONTEXT_PARAM_1">PMRC_COMMAND_START_CONTEXT_PARAM_1 to convert</param>
		/// <returns>Array of bytes representing the PMRC_COMMAND_START_CONTEXT_PARAM_1</returns>
		static public explicit operator byte[](PMRC_COMMAND_START_CONTEXT_PARAM_1 l_PMRC_COMMAND_START_CONTEXT_PARAM_1)
		{
			return l_PMRC_COMMAND_START_CONTEXT_PARAM_1.Pack();
		}
		#endregion
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_COMMAND_STOP_CONTEXT_PARAM_1
	/// </summary>
	public class PMRC_COMMAND_STOP_CONTEXT_PARAM_1 : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_COMMAND_STOP_CONTEXT_PARAM_1Size = 14;

		#region Field Offsets and Size
		/// <summary>PMRC_COMMAND_STOP_CONTEXT_PARAM_1::ct_time offset</summary>
		const int ct_timeOffset = 0;
		/// <summary>PMRC_COMMAND_STOP_CONTEXT_PARAM_1::ct_time length</summary>
		const int ct_timeLength = 8;
		/// <summary>PMRC_COMMAND_STOP_CONTEXT_PARAM_1::context_index offset</summary>
		const int context_indexOffset = 8;
		/// <summary>PMRC_COMMAND_STOP_CONTEXT_PARAM_1::context_index length</summary>
		const int context_indexLength = 2;
		/// <summary>PMRC_COMMAND_STOP_CONTEXT_PARAM_1::stop_type offset</summary>
		const int stop_typeOffset = 10;
		/// <summary>PMRC_COMMAND_STOP_CONTEXT_PARAM_1::stop_type length</summary>
		const int stop_typeLength = 4;
		#endregion

		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_STOP_CONTEXT_PARAM_1
		/// </summary>
		public PMRC_COMMAND_STOP_CONTEXT_PARAM_1() : base(PMRC_COMMAND_STOP_CONTEXT_PARAM_1Size)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_STOP_CONTEXT_PARAM_1 initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_COMMAND_STOP_CONTEXT_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_STOP_CONTEXT_PARAM_1Size)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_COMMAND_STOP_CONTEXT_PARAM_1Size;
			}
		}
		/// <summary>
		/// ct_time field
		/// </summary>
		public long ct_time
		{
			get 
			{ 
				return GetInt64(ct_timeOffset); 
			}
			set 
			{ 
				SetInt64(value, ct_timeOffset); 
			}
		}
		/// <summary>
		/// context_index field
		/// </summary>
		public short context_index
		{
			get 
			{ 
				return GetInt16(context_indexOffset); 
			}
			set 
			{ 
				SetInt16(value, context_indexOffset); 
			}
		}
		/// <summary>
		/// stop_type field
		/// </summary>
		public PMRC_CONTEXT_STOP_TYPE stop_type
		{
			get 
			{ 
				return (PMRC_CONTEXT_STOP_TYPE)GetInt32(stop_typeOffset); 
			}
			set 
			{ 
				SetInt32((int)value, stop_typeOffset); 
			}
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.ct_time = (long)EndianSwap(this.ct_time, bHostToNetwork);
			// The short at offset 8 is followed directly by the 4-byte stop_type at offset 10,
			// which gives a total of 14 bytes.
			this.context_index = (short)EndianSwap(this.context_index, bHostToNetwork);
			this.stop_type = (PMRC_CONTEXT_STOP_TYPE)EndianSwap((int)this.stop_type, bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_COMMAND_STOP_CONTEXT_PARAM_1 that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_COMMAND_STOP_CONTEXT_PARAM_1 instance</returns>
		public object Clone()
		{
			return new PMRC_COMMAND_STOP_CONTEXT_PARAM_1(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_COMMAND_STOP_CONTEXT_PARAM_1
		/// </summary>
		/// <param name="Data">contents of new PMRC_COMMAND_STOP_CONTEXT_PARAM_1</param>
		/// <returns>a new PMRC_COMMAND_STOP_CONTEXT_PARAM_1 instance</returns>
		static public explicit operator PMRC_COMMAND_STOP_CONTEXT_PARAM_1(byte[] Data)
		{
			return new PMRC_COMMAND_STOP_CONTEXT_PARAM_1(Data);
		}

		/// <summary>
		/// Convert an PMRC_COMMAND_STOP_CONTEXT_PARAM_1 into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_COMMAND_STOP_CONTEXT_PARAM_1">PMRC_COMMAND_STOP_CONTEXT_PARAM_1 to convert</param>
		/// <returns>Array of bytes representing the PMRC_COMMAND_STOP_CONTEXT_PARAM_1</returns>
		static public explicit operator byte[](PMRC_COMMAND_STOP_CONTEXT_PARAM_1 l_PMRC_COMMAND_STOP_CONTEXT_PARAM_1)
		{
			return l_PMRC_COMMAND_STOP_CONTEXT_PARAM_1.Pack();
		}
		#endregion
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1
	/// </summary>
	public class PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1Size = 14;

		#region Field Offsets and Size
		/// <summary>PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1::ct_time offset</summary>
		const int ct_timeOffset = 0;
		/// <summary>PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1::ct_time length</summary>
		const int ct_timeLength = 8;
		/// <summary>PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1::context_index offset</summary>
		const int context_indexOffset = 8;
		/// <summary>PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1::context_index length</summary>
		const int context_indexLength = 2;
		/// <summary>PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1::user_data offset</summary>
		const int user_dataOffset = 10;
		/// <summary>PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1::user_data length</summary>
		const int user_dataLength = 4;
		#endregion

		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1
		/// </summary>
		public PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1() : base(PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1Size)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1Size)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1Size;
			}
		}
		/// <summary>
		/// ct_time field
		/// </summary>
		public long ct_time
		{
			get 
			{ 
				return GetInt64(ct_timeOffset); 
			}
			set 
			{ 
				SetInt64(value, ct_timeOffset); 
			}
		}
		/// <summary>
		/// context_index field
		/// </summary>
		public short context_index
		{
			get 
			{ 
				return GetInt16(context_indexOffset); 
			}
			set 
			{ 
				SetInt16(value, context_indexOffset); 
			}
		}
		/// <summary>
		/// user_data field
		/// </summary>
		public int user_data
		{
			get 
			{ 
				return GetInt32(user_dataOffset); 
			}
			set 
			{ 
				SetInt32(value, user_dataOffset); 
			}
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.ct_time = (long)EndianSwap(this.ct_time, bHostToNetwork);
			// The index is swapped as 2 bytes so that it does not overwrite user_data, which
			// starts at offset 10.
			this.context_index = (short)EndianSwap(this.context_index, bHostToNetwork);
			this.user_data = (int)EndianSwap(this.user_data, bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 instance</returns>
		public object Clone()
		{
			return new PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1
		/// </summary>
		/// <param name="Data">contents of new PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1</param>
		/// <returns>a new PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 instance</returns>
		static public explicit operator PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1(byte[] Data)
		{
			return new PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1(Data);
		}

		/// <summary>
		/// Convert an PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1">PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 to convert</param>
		/// <returns>Array of bytes representing the PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1</returns>
		static public explicit operator byte[](PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 l_PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1)
		{
			return l_PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1.Pack();
		}
		#endregion
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1
	/// </summary>
	public class PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1 : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1Size = 10;

		#region Field Offsets and Size
		/// <summary>PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1::ct_time offset</summary>
		const int ct_timeOffset = 0;
		/// <summary>PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1::ct_time length</summary>
		const int ct_timeLength = 8;
		/// <summary>PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1::queue_index offset</summary>
		const int queue_indexOffset = 8;
		/// <summary>PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1::queue_index length</summary>
		const int queue_indexLength = 2;
		#endregion

		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1
		/// </summary>
		public PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1() : base(PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1Size)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1 initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1Size)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1Size;
			}
		}
		/// <summary>
		/// ct_time field
		/// </summary>
		public long ct_time
		{
			get 
			{ 
				return GetInt64(ct_timeOffset); 
			}
			set 
			{ 
				SetInt64(value, ct_timeOffset); 
			}
		}
		/// <summary>
		/// queue_index field
		/// </summary>
		public short queue_index
		{
			get 
			{ 
				return GetInt16(queue_indexOffset); 
			}
			set 
			{ 
				SetInt16(value, queue_indexOffset); 
			}
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.ct_time = (long)EndianSwap(this.ct_time, bHostToNetwork);
			// queue_index fills bytes 8 and 9, so the 10-byte total leaves no trailing padding.
			this.queue_index = (short)EndianSwap(this.queue_index, bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1 that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1 instance</returns>
		public object Clone()
		{
			return new PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1
		/// </summary>
		/// <param name="Data">contents of new PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1</param>
		/// <returns>a new PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1 instance</returns>
		static public explicit operator PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1(byte[] Data)
		{
			return new PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1(Data);
		}

		/// <summary>
		/// Convert an PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1 into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1">PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1 to convert</param>
		/// <returns>Array of bytes representing the PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1</returns>
		static public explicit operator byte[](PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1 l_PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1)
		{
			return l_PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1.Pack();
		}
		#endregion
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1
	/// </summary>
	public class PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1 : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1FixedSize = 12;

		#region Field Offsets and Size
		/// <summary>PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1::ct_time offset</summary>
		const int ct_timeOffset = 0;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1::ct_time length</summary>
		const int ct_timeLength = 8;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1::queue_index offset</summary>
		const int queue_indexOffset = 8;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1::queue_index length</summary>
		const int queue_indexLength = 2;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1::number_of_targets offset</summary>
		const int number_of_targetsOffset = 10;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1::number_of_targets length</summary>
		const int number_of_targetsLength = 2;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1::targets offset</summary>
		const int targetOffset = 12;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1::targets length</summary>
		const int targetElementLength = 786;
		#endregion

		int targetElements;
		PMRC_TARGET[] m_target = new PMRC_TARGET[0];	//initialise the array to zero size

		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1
		/// </summary>
		public PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1() : base(PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1FixedSize)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1 initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1FixedSize)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				// The size grows with the element count, so it is only correct once targetElements
				// has been set by SettargetSize or UnPack. Example: 2 targets give 12 + 786*2 =
				// 1584 bytes.
				return PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1FixedSize + targetElementLength * targetElements;
			}
		}
		/// <summary>
		/// ct_time field
		/// </summary>
		public long ct_time
		{
			get 
			{ 
				return GetInt64(ct_timeOffset); 
			}
			set 
			{ 
				SetInt64(value, ct_timeOffset); 
			}
		}
		/// <summary>
		/// queue_index field
		/// </summary>
		public short queue_index
		{
			get 
			{ 
				return GetInt16(queue_indexOffset); 
			}
			set 
			{ 
				SetInt16(value, queue_indexOffset); 
			}
		}
		/// <summary>
		/// number_of_targets field
		/// </summary>
		public short number_of_targets
		{
			get 
			{ 
				return GetInt16(number_of_targetsOffset); 
			}
			set 
			{ 
				SetInt16(value, number_of_targetsOffset); 
			}
		}
		/// <summary>
		/// target array field
		/// </summary>
		public PMRC_TARGET[] target
		{
			get 
			{ 
				return this.m_target; 
			}
		}
		#endregion
		#region Array Sub-routines
		/// <summary>
		/// Set the size of the target array
		/// </summary>
		/// <param name="iNewSize">New array size</param>
		public void SettargetSize(int iNewSize)
		{
			// Zero is accepted and leaves only the 12-byte header, while a negative size is
			// rejected before any state changes.
			if (iNewSize < 0)
				throw(new System.ArgumentException("The size specifyed is invalid", "iNewSize"));

			// The count is zeroed first so this Pack writes only the fixed header fields into
			// m_Data and does not touch target slots that may not exist yet.
			targetElements = 0; //ensure that when a call to Pack is made with array contents zero
			// Packing flushes the current header values into m_Data, so the fixed fields survive
			// when the buffer is replaced below.
			Pack();
			targetElements = iNewSize; //now make the array bigger and allow the copy of structure fields
			// The new buffer holds the 12-byte header plus one 786-byte slot per element. Example:
			// a size of 3 gives 12 + 786*3 = 2370 bytes.
			byte[] newData = new byte[PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1FixedSize + targetElementLength * targetElements];
			// Only the header is carried over, so any target bytes from the old buffer are
			// discarded.
			Buffer.BlockCopy(m_Data, 0, newData, 0, PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1FixedSize);	//copy the structure fields to the new array
			m_Data = newData;

			// The new array holds empty targets, for callers to fill in.
			m_target = new PMRC_TARGET[targetElements];
			for (int i = 0; i < targetElements; i++)
				m_target[i] = new PMRC_TARGET();
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.ct_time = (long)EndianSwap(this.ct_time, bHostToNetwork);
			this.queue_index = (short)EndianSwap(this.queue_index, bHostToNetwork);
			this.number_of_targets = (short)EndianSwap(this.number_of_targets, bHostToNetwork);
			// Only the first targetElements entries are swapped, which matches the number of slots
			// in m_Data. number_of_targets is a separate field that is not tied to the array
			// length.
			for (int index = 0; index < this.targetElements; index++)
				target[index].EndianSwap(bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1 that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1 instance</returns>
		public object Clone()
		{
			return new PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1
		/// </summary>
		/// <param name="Data">contents of new PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1</param>
		/// <returns>a new PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1 instance</returns>
		static public explicit operator PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1(byte[] Data)
		{
			return new PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1(Data);
		}

		/// <summary>
		/// Convert an PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1 into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1">PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1 to convert</param>
		/// <returns>Array of bytes representing the PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1</returns>
		static public explicit operator byte[](PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1 l_PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1)
		{
			return l_PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1.Pack();
		}
		#endregion
		/// <summary>
		/// Create an array of bytes that represents the PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1
		/// </summary>
		/// <param name="bRequestNetworkByteOrder">true if big-endie false if intel</param>
		/// <returns>Array of bytes representing PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1</returns>
		public override byte[] Pack(bool bRequestNetworkByteOrder)
		{
			if (bRequestNetworkByteOrder)
				EndianSwap(true);

			// Each target is written at its own offset using its ObjectSize, so every element's
			// packed size must match the 786-byte slot length or the copy will overrun m_Data.
			for (int index = 0; index < this.targetElements; index++)
				Buffer.BlockCopy(m_target[index].Pack(), 0, m_Data, targetOffset + (index * m_target[index].ObjectSize), m_target[index].ObjectSize);
			
			byte[] returnValue = (byte[])m_Data.Clone();

			if (bRequestNetworkByteOrder)
				EndianSwap(false);

			return returnValue;
		}
		/// <summary>
		/// Initialised a PMRC_COMMAND_PUSH_TARGET_DATA_PARAM_1 from an array of bytes
		/// </summary>
		/// <param name="Data">array of bytes to convert from</param>
		/// <param name="bIsNetworkByteOrder">byte order of supplied data array</param>
		public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
		{
			// The element count is derived from the buffer length before the size check, so
			// ObjectSize below reflects that count. Example: a buffer of 12 + 786*2 = 1584 bytes
			// gives 2 targets and passes; a 1000-byte buffer gives (1000-12)/786 = 1 target, so
			// ObjectSize is 798 and the check throws.
			targetElements = (Data.Length - targetOffset) / targetElementLength;
			if (Data.Length != ObjectSize)
				throw(new System.ArgumentOutOfRangeException("The Data parameter has the wrong size"));

			// The array must be resized before copying, because m_Data still has the length of the
			// previous element count and CopyTo needs room for the whole incoming buffer.
			SettargetSize(targetElements);	//Set the correct array sizes

			Data.CopyTo(m_Data, 0);
			// The array is rebuilt here, replacing the empty entries left by SettargetSize with
			// targets unpacked from their own slices of the buffer.
			m_target = new PMRC_TARGET[targetElements];
			for (int index = 0; index < this.targetElements; index++)
			{
				m_target[index] = new PMRC_TARGET();
				byte[] buffer = new byte[m_target[index].ObjectSize];
				Buffer.BlockCopy(m_Data, targetOffset + (index * m_target[index].ObjectSize), buffer, 0, m_target[index].ObjectSize);
				// Each element is unpacked in the byte order it was received in. The trailing
				// EndianSwap(false) then converts every element together with the header fields.
				m_target[index].UnPack(buffer);
			}
			// The swap runs after the nested objects have been built, because EndianSwap works
			// through the nested objects rather than through m_Data alone.
			if (bIsNetworkByteOrder)
				EndianSwap(false);
		}
	}

	/// <summary>
	/// Class mapped to processRC type PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1
	/// </summary>
	public class PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1 : PMStructBase, System.ICloneable
	{
		/// <summary>
		/// min. length of an array of data
		/// </summary>
		private const int PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1Size = 114;

		#region Field Offsets and Size
		/// <summary>PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1::ct_time offset</summary>
		const int ct_timeOffset = 0;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1::ct_time length</summary>
		const int ct_timeLength = 8;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1::queue_index offset</summary>
		const int queue_indexOffset = 8;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1::queue_index length</summary>
		const int queue_indexLength = 2;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1::target_list_list offset</summary>
		const int target_list_listOffset = 10;
		/// <summary>PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1::target_list_list length</summary>
		const int target_list_listLength = 104;
		#endregion
		/// <summary>PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1::target_list_list field</summary>
		PMRC_TARGET_LIST_LIST m_target_list_list = new PMRC_TARGET_LIST_LIST();

		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1
		/// </summary>
		public PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1() : base(PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1Size)
		{
		}
		/// <summary>
		/// Construct a new instance of PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1 initialized with contents supplied
		/// </summary>
		/// <param name="Data">Contents of new object</param>
		public PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1(byte[] Data) : base(Data, PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1Size)
		{
		}

		#region Properties
		/// <summary>
		/// Contents minumum size
		/// </summary>
		/// <value>The object contents minimum size in bytes</value>
		public override int ObjectSize
		{
			get
			{
				return PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1Size;
			}
		}
		/// <summary>
		/// ct_time field
		/// </summary>
		public long ct_time
		{
			get 
			{ 
				return GetInt64(ct_timeOffset); 
			}
			set 
			{ 
				SetInt64(value, ct_timeOffset); 
			}
		}
		/// <summary>
		/// queue_index field
		/// </summary>
		public short queue_index
		{
			get 
			{ 
				return GetInt16(queue_indexOffset); 
			}
			set 
			{ 
				SetInt16(value, queue_indexOffset); 
			}
		}
		/// <summary>
		/// target_list_list field
		/// </summary>
		public PMRC_TARGET_LIST_LIST target_list_list
		{
			get 
			{ 
				return this.m_target_list_list; 
			}
		}
		#endregion
		#region Subroutines
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.ct_time = (long)EndianSwap(this.ct_time, bHostToNetwork);
			this.queue_index = (short)EndianSwap(this.queue_index, bHostToNetwork);
			// The nested list swaps its own buffer, and Pack then copies it into bytes 10 to 114.
			target_list_list.EndianSwap(bHostToNetwork);
		}
		#endregion

		#region Interfaces
		/// <summary>
		/// Creates a new PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1 that is a copy of the current object
		/// </summary>
		/// <returns>a new PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1 instance</returns>
		public object Clone()
		{
			return new PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1(Pack());
		}

		/// <summary>
		/// Convert an array of bytes into an PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1
		/// </summary>
		/// <param name="Data">contents of new PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1</param>
		/// <returns>a new PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1 instance</returns>
		static public explicit operator PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1(byte[] Data)
		{
			return new PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1(Data);
		}

		/// <summary>
		/// Convert an PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1 into an array of bytes
		/// </summary>
		/// <param name="l_PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1">PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1 to convert</param>
		/// <returns>Array of bytes representing the PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1</returns>
		static public explicit operator byte[](PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1 l_PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1)
		{
			return l_PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1.Pack();
		}
		#endregion
		/// <summary>
		/// Create an array of bytes that represents the PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1
		/// </summary>
		/// <param name="bRequestNetworkByteOrder">true if big-endie false if intel</param>
		/// <returns>Array of bytes representing PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1</returns>
		public override byte[] Pack(bool bRequestNetworkByteOrder)
		{
			if (bRequestNetworkByteOrder)
				EndianSwap(true);

			// The 104-byte nested list is copied in after the header fields have been swapped, so
			// the returned bytes are all in the same order.
			Buffer.BlockCopy(m_target_list_list.Pack(), 0, m_Data, target_list_listOffset, target_list_listLength);
			
			byte[] returnValue = (byte[])m_Data.Clone();

			if (bRequestNetworkByteOrder)
				EndianSwap(false);

			return returnValue;
		}
		/// <summary>
		/// Initialised a PMRC_COMMAND_PUSH_TARGET_LIST_PARAM_1 from an array of bytes
		/// </summary>
		/// <param name="Data">array of bytes to convert from</param>
		/// <param name="bIsNetworkByteOrder">byte order of supplied data array</param>
		public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
		{
			// Only an exact 114-byte buffer is accepted; any other length throws before m_Data is
			// changed.
			if (Data.Length != ObjectSize)
				throw(new System.ArgumentOutOfRangeException("The Data parameter has the wrong size"));

			Data.CopyTo(m_Data, 0);
			// The list is rebuilt from its slice, replacing the reference that target_list_list
			// returned before.
			m_target_list_list = new PMRC_TARGET_LIST_LIST(GetByteArray(target_list_listOffset, target_list_listLength));

			if (bIsNetworkByteOrder)
				EndianSwap(false);
		}
	}
}
