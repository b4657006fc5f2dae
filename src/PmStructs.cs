using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	#region Auto generated structures

	/// <summary>
	/// Named list of targets: a 102-byte fixed part (a 100-byte name at 0 and an Int16 count at
	/// 100), followed by targets_elements entries of 100 bytes each from offset 102. For example, 3
	/// entries give 102 + 3*100 = 402 bytes.
	/// </summary>
	public class PMRC_TARGET_LIST : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_TARGET_LIST class</summary> 
		public PMRC_TARGET_LIST() : 
				base(PMRC_TARGET_LISTFixedSize) { }

		/// <summary>Constructor of the PMRC_TARGET_LIST class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_TARGET_LIST(byte[] Data) : 
				base(Data,
					PMRC_TARGET_LISTFixedSize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				// The per-entry size 100 must match the ObjectSize of each PMRC_STRING, because
				// Pack and UnPack step through the entries by that ObjectSize while this total
				// uses the literal value.
				return PMRC_TARGET_LISTFixedSize + (targets_elements*targetsElementLength); 
			} 
		}

		/// <summary>PMRC_TARGET_LIST :: Gets the target_list_name</summary>
		public PMRC_STRING target_list_name {
			get { 
				return m_target_list_name; 
			}
		}

		/// <summary>PMRC_TARGET_LIST :: Gets/sets the number_of_targets</summary>
		public Int16 number_of_targets { 
			// The stored count is only a field in the buffer. Neither SettargetsSize nor UnPack
			// reads it or updates it, so keeping it equal to the array length is the caller's job.
			get { 
				return GetInt16(number_of_targetsOffset);
			}
			set {
				SetInt16(value, number_of_targetsOffset);
			}
		}

		/// <summary>PMRC_TARGET_LIST :: Gets the targets</summary>
		public PMRC_STRING[] targets {
			// The array itself is returned, not a copy, so callers fill in the entries through it.
			// After a resize every slot is null, and each one must be assigned before Pack or
			// EndianSwap, which dereference every entry.
			get { 
				return m_targets; 
			}
		}

		/// <summary>
		/// PMRC_TARGET_LIST :: To set the array size of 
		/// member targets
		/// </summary> 		
		public void SettargetsSize(int iNewSize)
		{
			// Zero is allowed and leaves only the fixed part. Only negative sizes are rejected.
			if (iNewSize < 0)
			{
				throw new ArgumentException("The size specifyed is invalid", "iNewSize");
			}
			// targets_elements is set to zero around base.Pack() so that any per-entry work this
			// class does during that call covers no entries. Only the fixed 102 bytes are then
			// carried over into the new buffer.
			this.targets_elements = 0;
			base.Pack();
			this.targets_elements = iNewSize;
			// Entries are not kept across a resize. The buffer is reallocated, the old entry bytes
			// are dropped, and the array is replaced with new empty strings.
			byte[] newData = new byte[PMRC_TARGET_LISTFixedSize + (this.targets_elements*targetsElementLength)];
			Buffer.BlockCopy(m_Data, 0, newData, 0, PMRC_TARGET_LISTFixedSize);
			m_Data = newData;
			this.m_targets = new PMRC_STRING[this.targets_elements];
			for (int i = 0; i < this.targets_elements; i++)
				this.m_targets[i] = new PMRC_STRING();
		}

		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.target_list_name.EndianSwap(bHostToNetwork);
			this.number_of_targets = EndianSwap(this.number_of_targets, bHostToNetwork);
			// The loop runs on targets_elements, not number_of_targets, so the array length
			// decides which entries are swapped.
			for (int i=0; i<targets_elements; i++)
			{
			this.targets[i].EndianSwap(bHostToNetwork);
			}
		}

		#region miscellaneous

		private PMRC_STRING m_target_list_name = new PMRC_STRING();
		private Int32 targets_elements;

		private PMRC_STRING[] m_targets = new PMRC_STRING[0];

		#endregion
		/// <summary>PMRC_TARGET_LIST :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			// The copy is made through a pack and unpack round trip. The clone therefore gets its
			// own buffer and its own nested objects, rather than sharing them with this instance.
			return new PMRC_TARGET_LIST(Pack());
		}

		/// <summary>
		/// Representation of PMRC_TARGET_LIST using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_TARGET_LIST(byte[] Data)
		{
			return new PMRC_TARGET_LIST(Data);
		 }

		/// <summary>
		/// Representation of PMRC_TARGET_LIST using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_TARGET_LIST">A PMRC_TARGET_LIST object</param>
		public static explicit operator byte[] (PMRC_TARGET_LIST l_PMRC_TARGET_LIST)
		{
			return l_PMRC_TARGET_LIST.Pack();
		}

		/// <summary>PMRC_TARGET_LIST :: Packs the structure content in a byte array</summary>
		/// <param name="bRequestNetworkByteOrder">True gives a byte array in the network byte order.</param>
		public override Byte[] Pack(Boolean bRequestNetworkByteOrder)
		{
			// Do endian swap if necessary.
			if (bRequestNetworkByteOrder)
			{
				// Scalar fields are swapped in place inside m_Data through their setters. Nested
				// strings are swapped inside their own objects, and their packed bytes are copied
				// in just below, so the swap has to happen before the copy.
				EndianSwap(true);
			}
			Buffer.BlockCopy(this.m_target_list_name.Pack(), 0, m_Data, target_list_nameOffset, target_list_nameLength);
			for (int i=0; i<targets_elements; i++)
			{
				// Entry i is written at 102 + i*100. For example, entry 2 occupies bytes 302 to
				// 401.
				Buffer.BlockCopy(this.m_targets[i].Pack(), 0, m_Data, targetsOffset + (i*targets[i].ObjectSize), targets[i].ObjectSize);
			}
			// The result is taken as a copy before the swap back, so the returned bytes stay in
			// the requested order while this object goes back to host order.
			Byte[] tmp = (Byte[])this.m_Data.Clone();
			// Revert back to host byte order, if not done the byte array will be messed up.
			if (bRequestNetworkByteOrder)
			{
				// Swapping again with false restores host order in m_Data and in the nested
				// objects. Without it, later field reads would return swapped values.
				EndianSwap(false);
			}
			return tmp;
		}

		/// <summary>
		/// PMRC_TARGET_LIST :: Sets the content from the incoming Data byte array, using machine byte order
		/// </summary> 
		/// <param name="Data">A byte array containing the structs data</param>
		/// <param name="bIsNetworkByteOrder">True if the in the network byteorder.</param>
		public override void UnPack(Byte[] Data, Boolean bIsNetworkByteOrder)
		{
			// The entry count has to be worked out before the size check, because ObjectSize
			// depends on it. For example, 302 bytes gives (302-102)/100 = 2 entries and an
			// expected size of 302, which passes. 350 bytes also gives 2 entries, but the expected
			// 302 does not equal 350, so it throws. Anything shorter than 102 bytes works out to 0
			// entries and an expected size of 102, so it throws as well.
			targets_elements = (Data.Length - PMRC_TARGET_LISTFixedSize)/targetsElementLength;
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			// The buffer is resized to the incoming length first, so that the whole of Data fits
			// in the CopyTo below.
			SettargetsSize(targets_elements);
			Data.CopyTo(m_Data, 0);
			m_target_list_name = new PMRC_STRING(GetByteArray(target_list_nameOffset, target_list_nameLength));
			m_targets = new PMRC_STRING[targets_elements];
			for (int i=0; i<targets_elements; i++)
			{
				m_targets[i] = new PMRC_STRING();
				byte[] tmp__ = new byte[m_targets[i].ObjectSize];
				// Each entry is cut out of m_Data at 102 + i*100 and unpacked on its own.
				Buffer.BlockCopy(m_Data, targetsOffset + (i*m_targets[i].ObjectSize), tmp__, 0, m_targets[i].ObjectSize);
				m_targets[i].UnPack(tmp__);
			}
			// The swap runs after every nested object has been rebuilt from the raw bytes, so that
			// all of them are converted together.
			if (bIsNetworkByteOrder)
			{
				EndianSwap(false);
			}
		}

		/// <summary>
		/// 102 is the name (100 bytes) plus the Int16 count (2 bytes). Entries start right after,
		/// at targetsOffset.
		/// </summary>
		private const int PMRC_TARGET_LISTFixedSize = 102;	/// <summary>STRUCTURE OFFSET</summary>
		private const int target_list_nameOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int target_list_nameLength = 100;

		/// <summary>STRUCTURE OFFSET</summary>
		private const int number_of_targetsOffset = 100;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int number_of_targetsLength = sizeof(Int16);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int targetsOffset = 102;
		/// <summary>STRUCTURE ELEMENT LENGTH</summary>
		private const int targetsElementLength = 100;

	}


	/// <summary>
	/// An Int16 count at 0 followed by a single embedded PMRC_TARGET_LIST at offset 2. The total
	/// size is fixed at 104 bytes.
	/// </summary>
	public class PMRC_TARGET_LIST_LIST : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_TARGET_LIST_LIST class</summary> 
		public PMRC_TARGET_LIST_LIST() : 
				base(PMRC_TARGET_LIST_LISTSize) { }

		/// <summary>Constructor of the PMRC_TARGET_LIST_LIST class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_TARGET_LIST_LIST(byte[] Data) : 
				base(Data,
					PMRC_TARGET_LIST_LISTSize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				return PMRC_TARGET_LIST_LISTSize; 
			} 
		}

		/// <summary>PMRC_TARGET_LIST_LIST :: Gets/sets the number_of_target_lists</summary>
		public Int16 number_of_target_lists { 
			get { 
				return GetInt16(number_of_target_listsOffset);
			}
			set {
				SetInt16(value, number_of_target_listsOffset);
			}
		}

		/// <summary>PMRC_TARGET_LIST_LIST :: Gets the target_lists_pp</summary>
		public PMRC_TARGET_LIST target_lists_pp {
			// Only the fixed 102-byte part of the embedded list fits in this record, so that list
			// has to stay at zero entries for the copy in Pack to line up.
			get { 
				return m_target_lists_pp; 
			}
		}

		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.number_of_target_lists = EndianSwap(this.number_of_target_lists, bHostToNetwork);
			this.target_lists_pp.EndianSwap(bHostToNetwork);
		}

		#region miscellaneous

		private PMRC_TARGET_LIST m_target_lists_pp = new PMRC_TARGET_LIST();




		#endregion
		/// <summary>PMRC_TARGET_LIST_LIST :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			return new PMRC_TARGET_LIST_LIST(Pack());
		}

		/// <summary>
		/// Representation of PMRC_TARGET_LIST_LIST using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_TARGET_LIST_LIST(byte[] Data)
		{
			return new PMRC_TARGET_LIST_LIST(Data);
		 }

		/// <summary>
		/// Representation of PMRC_TARGET_LIST_LIST using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_TARGET_LIST_LIST">A PMRC_TARGET_LIST_LIST object</param>
		public static explicit operator byte[] (PMRC_TARGET_LIST_LIST l_PMRC_TARGET_LIST_LIST)
		{
			return l_PMRC_TARGET_LIST_LIST.Pack();
		}

		/// <summary>PMRC_TARGET_LIST_LIST :: Packs the structure content in a byte array</summary>
		/// <param name="bRequestNetworkByteOrder">True gives a byte array in the network byte order.</param>
		public override Byte[] Pack(Boolean bRequestNetworkByteOrder)
		{
			// Do endian swap if necessary.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(true);
			}
			// Exactly 102 bytes are copied. If the embedded list had entries, its packed output
			// would be longer than that, and BlockCopy would copy only the first 102 bytes.
			Buffer.BlockCopy(this.m_target_lists_pp.Pack(), 0, m_Data, target_lists_ppOffset, target_lists_ppLength);
			Byte[] tmp = (Byte[])this.m_Data.Clone();
			// Revert back to host byte order, if not done the byte array will be messed up.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(false);
			}
			return tmp;
		}

		/// <summary>
		/// PMRC_TARGET_LIST_LIST :: Sets the content from the incoming Data byte array, using machine byte order
		/// </summary> 
		/// <param name="Data">A byte array containing the structs data</param>
		/// <param name="bIsNetworkByteOrder">True if the in the network byteorder.</param>
		public override void UnPack(Byte[] Data, Boolean bIsNetworkByteOrder)
		{
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			Data.CopyTo(m_Data, 0);
			// The embedded list is rebuilt from its 102-byte slice, so it always comes back with
			// zero entries.
			m_target_lists_pp = new PMRC_TARGET_LIST(GetByteArray(target_lists_ppOffset, target_lists_ppLength));
			if (bIsNetworkByteOrder)
			{
				EndianSwap(false);
			}
		}

		/// <summary>
		/// 104 is the 2-byte count plus the 102-byte fixed part of the embedded list.
		/// </summary>
		private const int PMRC_TARGET_LIST_LISTSize = 104;	/// <summary>STRUCTURE OFFSET</summary>
		private const int number_of_target_listsOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int number_of_target_listsLength = sizeof(Int16);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int target_lists_ppOffset = 2;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int target_lists_ppLength = 102;
	}


	/// <summary>
	/// Four 4-byte fields stored directly in the buffer: operation_number at 0, operation_type at
	/// 4, format_id at 8 and multi_operation at 12, for 16 bytes in all. Because there are no
	/// nested objects, the base Pack and UnPack are used unchanged.
	/// </summary>
	public class PMRC_OPERATION_DATA : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_OPERATION_DATA class</summary> 
		public PMRC_OPERATION_DATA() : 
				base(PMRC_OPERATION_DATASize) { }

		/// <summary>Constructor of the PMRC_OPERATION_DATA class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_OPERATION_DATA(byte[] Data) : 
				base(Data,
					PMRC_OPERATION_DATASize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				return PMRC_OPERATION_DATASize; 
			} 
		}

		/// <summary>PMRC_OPERATION_DATA :: Gets/sets the operation_number</summary>
		public Int32 operation_number { 
			get { 
				return GetInt32(operation_numberOffset);
			}
			set {
				SetInt32(value, operation_numberOffset);
			}
		}

		/// <summary>PMRC_OPERATION_DATA :: Gets/sets the operation_type</summary>
		public PMRC_OPERATION_TYPE operation_type {
			get { 
				// The stored Int32 is cast straight to the enum without any range check, so values
				// outside the defined members pass through as they are.
				return (PMRC_OPERATION_TYPE)GetInt32(operation_typeOffset);
			}
			set {
				SetInt32((int)value, operation_typeOffset);
			}
		}

		/// <summary>PMRC_OPERATION_DATA :: Gets/sets the format_id</summary>
		public Int32 format_id { 
			get { 
				return GetInt32(format_idOffset);
			}
			set {
				SetInt32(value, format_idOffset);
			}
		}

		/// <summary>PMRC_OPERATION_DATA :: Gets/sets the multi_operation</summary>
		public bool multi_operation { 
			get { 
				return GetBoolean(multi_operationOffset);
			}
			set {
				SetBoolean(value, multi_operationOffset);
			}
		}

		/// <summary>
		/// Only the three Int32 fields are swapped here. The boolean at offset 12 is left as it is.
		/// </summary>
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.operation_number = EndianSwap(this.operation_number, bHostToNetwork);
			// The enum is swapped as its underlying Int32 and then cast back, because the swap
			// works on the integer value.
			this.operation_type = (PMRC_OPERATION_TYPE)EndianSwap((Int32)this.operation_type, bHostToNetwork);
			this.format_id = EndianSwap(this.format_id, bHostToNetwork);
		}

		#region miscellaneous

		#endregion
		/// <summary>PMRC_OPERATION_DATA :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			return new PMRC_OPERATION_DATA(Pack());
		}

		/// <summary>
		/// Representation of PMRC_OPERATION_DATA using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_OPERATION_DATA(byte[] Data)
		{
			return new PMRC_OPERATION_DATA(Data);
		 }

		/// <summary>
		/// Representation of PMRC_OPERATION_DATA using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_OPERATION_DATA">A PMRC_OPERATION_DATA object</param>
		public static explicit operator byte[] (PMRC_OPERATION_DATA l_PMRC_OPERATION_DATA)
		{
			return l_PMRC_OPERATION_DATA.Pack();
		}
	

		/// <summary>
		/// 16 bytes, from 4 fields of 4 bytes each.
		/// </summary>
		private const int PMRC_OPERATION_DATASize = 16;	/// <summary>STRUCTURE OFFSET</summary>
		private const int operation_numberOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int operation_numberLength = sizeof(Int32);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int operation_typeOffset = 4;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int operation_typeLength = 4;

		/// <summary>STRUCTURE OFFSET</summary>
		private const int format_idOffset = 8;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int format_idLength = sizeof(Int32);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int multi_operationOffset = 12;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int multi_operationLength = 4;
	}


	/// <summary>
	/// Two 100-byte names placed back to back: operation_name at 0 and target_list_name at 100, for
	/// 200 bytes in all.
	/// </summary>
	public class PMRC_OPERATION_VAR_NAMES : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_OPERATION_VAR_NAMES class</summary> 
		public PMRC_OPERATION_VAR_NAMES() : 
				base(PMRC_OPERATION_VAR_NAMESSize) { }

		/// <summary>Constructor of the PMRC_OPERATION_VAR_NAMES class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_OPERATION_VAR_NAMES(byte[] Data) : 
				base(Data,
					PMRC_OPERATION_VAR_NAMESSize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				return PMRC_OPERATION_VAR_NAMESSize; 
			} 
		}

		/// <summary>PMRC_OPERATION_VAR_NAMES :: Gets the operation_name</summary>
		public PMRC_STRING operation_name {
			get { 
				return m_operation_name; 
			}
		}

		/// <summary>PMRC_OPERATION_VAR_NAMES :: Gets the target_list_name</summary>
		public PMRC_STRING target_list_name {
			get { 
				return m_target_list_name; 
			}
		}

		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.operation_name.EndianSwap(bHostToNetwork);
			this.target_list_name.EndianSwap(bHostToNetwork);
		}

		#region miscellaneous

		private PMRC_STRING m_operation_name = new PMRC_STRING();
		private PMRC_STRING m_target_list_name = new PMRC_STRING();

		#endregion
		/// <summary>PMRC_OPERATION_VAR_NAMES :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			return new PMRC_OPERATION_VAR_NAMES(Pack());
		}

		/// <summary>
		/// Representation of PMRC_OPERATION_VAR_NAMES using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_OPERATION_VAR_NAMES(byte[] Data)
		{
			return new PMRC_OPERATION_VAR_NAMES(Data);
		 }

		/// <summary>
		/// Representation of PMRC_OPERATION_VAR_NAMES using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_OPERATION_VAR_NAMES">A PMRC_OPERATION_VAR_NAMES object</param>
		public static explicit operator byte[] (PMRC_OPERATION_VAR_NAMES l_PMRC_OPERATION_VAR_NAMES)
		{
			return l_PMRC_OPERATION_VAR_NAMES.Pack();
		}

		/// <summary>PMRC_OPERATION_VAR_NAMES :: Packs the structure content in a byte array</summary>
		/// <param name="bRequestNetworkByteOrder">True gives a byte array in the network byte order.</param>
		public override Byte[] Pack(Boolean bRequestNetworkByteOrder)
		{
			// Do endian swap if necessary.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(true);
			}
			// Each name's packed bytes are copied over its 100-byte slot. This has to happen after
			// the swap above, so that the requested order reaches m_Data.
			Buffer.BlockCopy(this.m_operation_name.Pack(), 0, m_Data, operation_nameOffset, operation_nameLength);
			Buffer.BlockCopy(this.m_target_list_name.Pack(), 0, m_Data, target_list_nameOffset, target_list_nameLength);
			Byte[] tmp = (Byte[])this.m_Data.Clone();
			// Revert back to host byte order, if not done the byte array will be messed up.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(false);
			}
			return tmp;
		}

		/// <summary>
		/// PMRC_OPERATION_VAR_NAMES :: Sets the content from the incoming Data byte array, using machine byte order
		/// </summary> 
		/// <param name="Data">A byte array containing the structs data</param>
		/// <param name="bIsNetworkByteOrder">True if the in the network byteorder.</param>
		public override void UnPack(Byte[] Data, Boolean bIsNetworkByteOrder)
		{
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			Data.CopyTo(m_Data, 0);
			// Each name is rebuilt from its own slice, so it does not share a buffer with this
			// object.
			m_operation_name = new PMRC_STRING(GetByteArray(operation_nameOffset, operation_nameLength));
			m_target_list_name = new PMRC_STRING(GetByteArray(target_list_nameOffset, target_list_nameLength));
			if (bIsNetworkByteOrder)
			{
				EndianSwap(false);
			}
		}

		private const int PMRC_OPERATION_VAR_NAMESSize = 200;	/// <summary>STRUCTURE OFFSET</summary>
		private const int operation_nameOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int operation_nameLength = 100;

		/// <summary>STRUCTURE OFFSET</summary>
		private const int target_list_nameOffset = 100;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int target_list_nameLength = 100;
	}


	/// <summary>
	/// An operation is a 16-byte PMRC_OPERATION_DATA at 0 followed by a 200-byte
	/// PMRC_OPERATION_VAR_NAMES at 16, for 216 bytes.
	/// </summary>
	public class PMRC_OPERATION : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_OPERATION class</summary> 
		public PMRC_OPERATION() : 
				base(PMRC_OPERATIONSize) { }

		/// <summary>Constructor of the PMRC_OPERATION class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_OPERATION(byte[] Data) : 
				base(Data,
					PMRC_OPERATIONSize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				return PMRC_OPERATIONSize; 
			} 
		}

		/// <summary>PMRC_OPERATION :: Gets the data</summary>
		public PMRC_OPERATION_DATA data {
			get { 
				return m_data; 
			}
		}

		/// <summary>PMRC_OPERATION :: Gets the variables</summary>
		public PMRC_OPERATION_VAR_NAMES variables {
			get { 
				return m_variables; 
			}
		}

		/// <summary>
		/// The swap is passed on to both parts. Their own EndianSwap decides which fields actually
		/// change.
		/// </summary>
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.data.EndianSwap(bHostToNetwork);
			this.variables.EndianSwap(bHostToNetwork);
		}

		#region miscellaneous

		/// <summary>Data fields related to the operation.</summary>
		private PMRC_OPERATION_DATA m_data = new PMRC_OPERATION_DATA();
		/// <summary>Variable name fields related to the operation.</summary>
		private PMRC_OPERATION_VAR_NAMES m_variables = new PMRC_OPERATION_VAR_NAMES();

		#endregion
		/// <summary>PMRC_OPERATION :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			return new PMRC_OPERATION(Pack());
		}

		/// <summary>
		/// Representation of PMRC_OPERATION using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_OPERATION(byte[] Data)
		{
			return new PMRC_OPERATION(Data);
		 }

		/// <summary>
		/// Representation of PMRC_OPERATION using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_OPERATION">A PMRC_OPERATION object</param>
		public static explicit operator byte[] (PMRC_OPERATION l_PMRC_OPERATION)
		{
			return l_PMRC_OPERATION.Pack();
		}

		/// <summary>PMRC_OPERATION :: Packs the structure content in a byte array</summary>
		/// <param name="bRequestNetworkByteOrder">True gives a byte array in the network byte order.</param>
		public override Byte[] Pack(Boolean bRequestNetworkByteOrder)
		{
			// Do endian swap if necessary.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(true);
			}
			// The packed output of each part is copied into its slot. The lengths 16 and 200 must
			// match the ObjectSize of each part.
			Buffer.BlockCopy(this.m_data.Pack(), 0, m_Data, dataOffset, dataLength);
			Buffer.BlockCopy(this.m_variables.Pack(), 0, m_Data, variablesOffset, variablesLength);
			Byte[] tmp = (Byte[])this.m_Data.Clone();
			// Revert back to host byte order, if not done the byte array will be messed up.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(false);
			}
			return tmp;
		}

		/// <summary>
		/// PMRC_OPERATION :: Sets the content from the incoming Data byte array, using machine byte order
		/// </summary> 
		/// <param name="Data">A byte array containing the structs data</param>
		/// <param name="bIsNetworkByteOrder">True if the in the network byteorder.</param>
		public override void UnPack(Byte[] Data, Boolean bIsNetworkByteOrder)
		{
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			Data.CopyTo(m_Data, 0);
			// Both parts are rebuilt from their slices before any swap, so the EndianSwap below
			// works on the new objects.
			m_data = new PMRC_OPERATION_DATA(GetByteArray(dataOffset, dataLength));
			m_variables = new PMRC_OPERATION_VAR_NAMES(GetByteArray(variablesOffset, variablesLength));
			if (bIsNetworkByteOrder)
			{
				EndianSwap(false);
			}
		}

		/// <summary>
		/// 216 = 16 + 200.
		/// </summary>
		private const int PMRC_OPERATIONSize = 216;	/// <summary>STRUCTURE OFFSET</summary>
		private const int dataOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int dataLength = 16;

		/// <summary>STRUCTURE OFFSET</summary>
		private const int variablesOffset = 16;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int variablesLength = 200;
	}


	/// <summary>
	/// Same layout as PMRC_TARGET_LIST: a 100-byte name, an Int16 count at 100, and 100-byte
	/// operation names from offset 102. For example, 4 operations give 502 bytes.
	/// </summary>
	public class PMRC_OPERATION_LIST : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_OPERATION_LIST class</summary> 
		public PMRC_OPERATION_LIST() : 
				base(PMRC_OPERATION_LISTFixedSize) { }

		/// <summary>Constructor of the PMRC_OPERATION_LIST class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_OPERATION_LIST(byte[] Data) : 
				base(Data,
					PMRC_OPERATION_LISTFixedSize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				// The per-entry size 100 must match each PMRC_STRING's ObjectSize, because Pack
				// and UnPack step through the entries by that value.
				return PMRC_OPERATION_LISTFixedSize + (operations_elements*operationsElementLength); 
			} 
		}

		/// <summary>PMRC_OPERATION_LIST :: Gets the operation_list_name</summary>
		public PMRC_STRING operation_list_name {
			get { 
				return m_operation_list_name; 
			}
		}

		/// <summary>PMRC_OPERATION_LIST :: Gets/sets the number_of_operations</summary>
		public Int16 number_of_operations { 
			// This count is independent of the array length. Nothing in this class keeps the two
			// in step.
			get { 
				return GetInt16(number_of_operationsOffset);
			}
			set {
				SetInt16(value, number_of_operationsOffset);
			}
		}

		/// <summary>PMRC_OPERATION_LIST :: Gets the operations</summary>
		public PMRC_STRING[] operations {
			// The array itself is returned, so the slots are filled through it. Every slot must be
			// non-null before Pack or EndianSwap.
			get { 
				return m_operations; 
			}
		}

		/// <summary>
		/// PMRC_OPERATION_LIST :: To set the array size of 
		/// member operations
		/// </summary> 		
		public void SetoperationsSize(int iNewSize)
		{
			if (iNewSize < 0)
			{
				throw new ArgumentException("The size specifyed is invalid", "iNewSize");
			}
			// The element count is zeroed around base.Pack() so that only the fixed 102 bytes are
			// refreshed and carried into the new buffer. The existing entries are dropped.
			this.operations_elements = 0;
			base.Pack();
			this.operations_elements = iNewSize;
			byte[] newData = new byte[PMRC_OPERATION_LISTFixedSize + (this.operations_elements*operationsElementLength)];
			Buffer.BlockCopy(m_Data, 0, newData, 0, PMRC_OPERATION_LISTFixedSize);
			m_Data = newData;
			// The new array holds empty strings.
			this.m_operations = new PMRC_STRING[this.operations_elements];
			for (int i = 0; i < this.operations_elements; i++)
				this.m_operations[i] = new PMRC_STRING();
		}

		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.operation_list_name.EndianSwap(bHostToNetwork);
			this.number_of_operations = EndianSwap(this.number_of_operations, bHostToNetwork);
			for (int i=0; i<operations_elements; i++)
			{
			this.operations[i].EndianSwap(bHostToNetwork);
			}
		}

		#region miscellaneous

		private PMRC_STRING m_operation_list_name = new PMRC_STRING();
		private Int32 operations_elements;

		private PMRC_STRING[] m_operations = new PMRC_STRING[0];

		#endregion
		/// <summary>PMRC_OPERATION_LIST :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			return new PMRC_OPERATION_LIST(Pack());
		}

		/// <summary>
		/// Representation of PMRC_OPERATION_LIST using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_OPERATION_LIST(byte[] Data)
		{
			return new PMRC_OPERATION_LIST(Data);
		 }

		/// <summary>
		/// Representation of PMRC_OPERATION_LIST using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_OPERATION_LIST">A PMRC_OPERATION_LIST object</param>
		public static explicit operator byte[] (PMRC_OPERATION_LIST l_PMRC_OPERATION_LIST)
		{
			return l_PMRC_OPERATION_LIST.Pack();
		}

		/// <summary>PMRC_OPERATION_LIST :: Packs the structure content in a byte array</summary>
		/// <param name="bRequestNetworkByteOrder">True gives a byte array in the network byte order.</param>
		public override Byte[] Pack(Boolean bRequestNetworkByteOrder)
		{
			// Do endian swap if necessary.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(true);
			}
			Buffer.BlockCopy(this.m_operation_list_name.Pack(), 0, m_Data, operation_list_nameOffset, operation_list_nameLength);
			for (int i=0; i<operations_elements; i++)
			{
				// Entry i is written at 102 + i*100.
				Buffer.BlockCopy(this.m_operations[i].Pack(), 0, m_Data, operationsOffset + (i*operations[i].ObjectSize), operations[i].ObjectSize);
			}
			// The result is copied before the swap back, so the caller keeps the network-order
			// bytes while this object returns to host order.
			Byte[] tmp = (Byte[])this.m_Data.Clone();
			// Revert back to host byte order, if not done the byte array will be messed up.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(false);
			}
			return tmp;
		}

		/// <summary>
		/// PMRC_OPERATION_LIST :: Sets the content from the incoming Data byte array, using machine byte order
		/// </summary> 
		/// <param name="Data">A byte array containing the structs data</param>
		/// <param name="bIsNetworkByteOrder">True if the in the network byteorder.</param>
		public override void UnPack(Byte[] Data, Boolean bIsNetworkByteOrder)
		{
			// The count comes first because ObjectSize depends on it. For example, 202 bytes gives
			// 1 entry and passes, while 250 bytes gives 1 entry against an expected 202 and
			// throws.
			operations_elements = (Data.Length - PMRC_OPERATION_LISTFixedSize)/operationsElementLength;
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			// The buffer is resized to match Data before the copy, because the CopyTo needs room
			// for every byte.
			SetoperationsSize(operations_elements);
			Data.CopyTo(m_Data, 0);
			m_operation_list_name = new PMRC_STRING(GetByteArray(operation_list_nameOffset, operation_list_nameLength));
			m_operations = new PMRC_STRING[operations_elements];
			for (int i=0; i<operations_elements; i++)
			{
				m_operations[i] = new PMRC_STRING();
				byte[] tmp__ = new byte[m_operations[i].ObjectSize];
				Buffer.BlockCopy(m_Data, operationsOffset + (i*m_operations[i].ObjectSize), tmp__, 0, m_operations[i].ObjectSize);
				m_operations[i].UnPack(tmp__);
			}
			// The swap runs only after the name and all entries have been rebuilt.
			if (bIsNetworkByteOrder)
			{
				EndianSwap(false);
			}
		}

		/// <summary>
		/// 102 is the 100-byte name plus the 2-byte count.
		/// </summary>
		private const int PMRC_OPERATION_LISTFixedSize = 102;	/// <summary>STRUCTURE OFFSET</summary>
		private const int operation_list_nameOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int operation_list_nameLength = 100;

		/// <summary>STRUCTURE OFFSET</summary>
		private const int number_of_operationsOffset = 100;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int number_of_operationsLength = sizeof(Int16);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int operationsOffset = 102;
		/// <summary>STRUCTURE ELEMENT LENGTH</summary>
		private const int operationsElementLength = 100;

	}


	/// <summary>
	/// Layer fields: layer_number at 0, a 28-byte PMRC_POSE at 4, four floats at 32, 36, 40 and 44,
	/// and product_id at 48, for 52 bytes.
	/// </summary>
	public class PMRC_LAYER_DATA : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_LAYER_DATA class</summary> 
		public PMRC_LAYER_DATA() : 
				base(PMRC_LAYER_DATASize) { }

		/// <summary>Constructor of the PMRC_LAYER_DATA class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_LAYER_DATA(byte[] Data) : 
				base(Data,
					PMRC_LAYER_DATASize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				return PMRC_LAYER_DATASize; 
			} 
		}

		/// <summary>PMRC_LAYER_DATA :: Gets/sets the layer_number</summary>
		public Int32 layer_number { 
			get { 
				return GetInt32(layer_numberOffset);
			}
			set {
				SetInt32(value, layer_numberOffset);
			}
		}

		/// <summary>PMRC_LAYER_DATA :: Gets the layer_offset</summary>
		public PMRC_POSE layer_offset {
			get { 
				return m_layer_offset; 
			}
		}

		/// <summary>PMRC_LAYER_DATA :: Gets/sets the search_offset</summary>
		public float search_offset { 
			get { 
				return GetSingle(search_offsetOffset);
			}
			set {
				SetSingle(value, search_offsetOffset);
			}
		}

		/// <summary>PMRC_LAYER_DATA :: Gets/sets the drop_offset</summary>
		public float drop_offset { 
			get { 
				return GetSingle(drop_offsetOffset);
			}
			set {
				SetSingle(value, drop_offsetOffset);
			}
		}

		/// <summary>PMRC_LAYER_DATA :: Gets/sets the tool_empty_offset</summary>
		public float tool_empty_offset { 
			get { 
				return GetSingle(tool_empty_offsetOffset);
			}
			set {
				SetSingle(value, tool_empty_offsetOffset);
			}
		}

		/// <summary>PMRC_LAYER_DATA :: Gets/sets the tool_loaded_offset</summary>
		public float tool_loaded_offset { 
			get { 
				return GetSingle(tool_loaded_offsetOffset);
			}
			set {
				SetSingle(value, tool_loaded_offsetOffset);
			}
		}

		/// <summary>PMRC_LAYER_DATA :: Gets/sets the product_id</summary>
		public Int32 product_id { 
			get { 
				return GetInt32(product_idOffset);
			}
			set {
				SetInt32(value, product_idOffset);
			}
		}

		/// <summary>
		/// The swap covers layer_number, the pose and product_id. The four float fields are not
		/// part of it.
		/// </summary>
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.layer_number = EndianSwap(this.layer_number, bHostToNetwork);
			this.layer_offset.EndianSwap(bHostToNetwork);
			this.product_id = EndianSwap(this.product_id, bHostToNetwork);
		}

		#region miscellaneous

		/// <summary>The offset needed at each layer.</summary>
		private PMRC_POSE m_layer_offset = new PMRC_POSE();

		#endregion
		/// <summary>PMRC_LAYER_DATA :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			return new PMRC_LAYER_DATA(Pack());
		}

		/// <summary>
		/// Representation of PMRC_LAYER_DATA using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_LAYER_DATA(byte[] Data)
		{
			return new PMRC_LAYER_DATA(Data);
		 }

		/// <summary>
		/// Representation of PMRC_LAYER_DATA using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_LAYER_DATA">A PMRC_LAYER_DATA object</param>
		public static explicit operator byte[] (PMRC_LAYER_DATA l_PMRC_LAYER_DATA)
		{
			return l_PMRC_LAYER_DATA.Pack();
		}

		/// <summary>PMRC_LAYER_DATA :: Packs the structure content in a byte array</summary>
		/// <param name="bRequestNetworkByteOrder">True gives a byte array in the network byte order.</param>
		public override Byte[] Pack(Boolean bRequestNetworkByteOrder)
		{
			// Do endian swap if necessary.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(true);
			}
			// Only the pose has to be copied in, because the other fields are read and written
			// directly in m_Data.
			Buffer.BlockCopy(this.m_layer_offset.Pack(), 0, m_Data, layer_offsetOffset, layer_offsetLength);
			Byte[] tmp = (Byte[])this.m_Data.Clone();
			// Revert back to host byte order, if not done the byte array will be messed up.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(false);
			}
			return tmp;
		}

		/// <summary>
		/// PMRC_LAYER_DATA :: Sets the content from the incoming Data byte array, using machine byte order
		/// </summary> 
		/// <param name="Data">A byte array containing the structs data</param>
		/// <param name="bIsNetworkByteOrder">True if the in the network byteorder.</param>
		public override void UnPack(Byte[] Data, Boolean bIsNetworkByteOrder)
		{
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			Data.CopyTo(m_Data, 0);
			// The pose is rebuilt from its 28-byte slice before any swap.
			m_layer_offset = new PMRC_POSE(GetByteArray(layer_offsetOffset, layer_offsetLength));
			if (bIsNetworkByteOrder)
			{
				EndianSwap(false);
			}
		}

		/// <summary>
		/// 52 = 4 + 28 + 4*4 + 4.
		/// </summary>
		private const int PMRC_LAYER_DATASize = 52;	/// <summary>STRUCTURE OFFSET</summary>
		private const int layer_numberOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int layer_numberLength = sizeof(Int32);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int layer_offsetOffset = 4;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int layer_offsetLength = 28;

		/// <summary>STRUCTURE OFFSET</summary>
		private const int search_offsetOffset = 32;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int search_offsetLength = sizeof(float);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int drop_offsetOffset = 36;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int drop_offsetLength = sizeof(float);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int tool_empty_offsetOffset = 40;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int tool_empty_offsetLength = sizeof(float);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int tool_loaded_offsetOffset = 44;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int tool_loaded_offsetLength = sizeof(float);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int product_idOffset = 48;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int product_idLength = 4;
	}


	/// <summary>
	/// Two 100-byte names: layer_name at 0 and operation_list_name at 100, for 200 bytes.
	/// </summary>
	public class PMRC_LAYER_VAR_NAMES : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_LAYER_VAR_NAMES class</summary> 
		public PMRC_LAYER_VAR_NAMES() : 
				base(PMRC_LAYER_VAR_NAMESSize) { }

		/// <summary>Constructor of the PMRC_LAYER_VAR_NAMES class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_LAYER_VAR_NAMES(byte[] Data) : 
				base(Data,
					PMRC_LAYER_VAR_NAMESSize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				return PMRC_LAYER_VAR_NAMESSize; 
			} 
		}

		/// <summary>PMRC_LAYER_VAR_NAMES :: Gets the layer_name</summary>
		public PMRC_STRING layer_name {
			get { 
				return m_layer_name; 
			}
		}

		/// <summary>PMRC_LAYER_VAR_NAMES :: Gets the operation_list_name</summary>
		public PMRC_STRING operation_list_name {
			get { 
				return m_operation_list_name; 
			}
		}

		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.layer_name.EndianSwap(bHostToNetwork);
			this.operation_list_name.EndianSwap(bHostToNetwork);
		}

		#region miscellaneous

		private PMRC_STRING m_layer_name = new PMRC_STRING();
		private PMRC_STRING m_operation_list_name = new PMRC_STRING();

		#endregion
		/// <summary>PMRC_LAYER_VAR_NAMES :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			return new PMRC_LAYER_VAR_NAMES(Pack());
		}

		/// <summary>
		/// Representation of PMRC_LAYER_VAR_NAMES using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_LAYER_VAR_NAMES(byte[] Data)
		{
			return new PMRC_LAYER_VAR_NAMES(Data);
		 }

		/// <summary>
		/// Representation of PMRC_LAYER_VAR_NAMES using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_LAYER_VAR_NAMES">A PMRC_LAYER_VAR_NAMES object</param>
		public static explicit operator byte[] (PMRC_LAYER_VAR_NAMES l_PMRC_LAYER_VAR_NAMES)
		{
			return l_PMRC_LAYER_VAR_NAMES.Pack();
		}

		/// <summary>PMRC_LAYER_VAR_NAMES :: Packs the structure content in a byte array</summary>
		/// <param name="bRequestNetworkByteOrder">True gives a byte array in the network byte order.</param>
		public override Byte[] Pack(Boolean bRequestNetworkByteOrder)
		{
			// Do endian swap if necessary.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(true);
			}
			// Both names are copied in after the swap, so m_Data takes whatever byte order was
			// requested.
			Buffer.BlockCopy(this.m_layer_name.Pack(), 0, m_Data, layer_nameOffset, layer_nameLength);
			Buffer.BlockCopy(this.m_operation_list_name.Pack(), 0, m_Data, operation_list_nameOffset, operation_list_nameLength);
			Byte[] tmp = (Byte[])this.m_Data.Clone();
			// Revert back to host byte order, if not done the byte array will be messed up.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(false);
			}
			return tmp;
		}

		/// <summary>
		/// PMRC_LAYER_VAR_NAMES :: Sets the content from the incoming Data byte array, using machine byte order
		/// </summary> 
		/// <param name="Data">A byte array containing the structs data</param>
		/// <param name="bIsNetworkByteOrder">True if the in the network byteorder.</param>
		public override void UnPack(Byte[] Data, Boolean bIsNetworkByteOrder)
		{
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			Data.CopyTo(m_Data, 0);
			// Each name is rebuilt from its own 100-byte slice.
			m_layer_name = new PMRC_STRING(GetByteArray(layer_nameOffset, layer_nameLength));
			m_operation_list_name = new PMRC_STRING(GetByteArray(operation_list_nameOffset, operation_list_nameLength));
			if (bIsNetworkByteOrder)
			{
				EndianSwap(false);
			}
		}

		private const int PMRC_LAYER_VAR_NAMESSize = 200;	/// <summary>STRUCTURE OFFSET</summary>
		private const int layer_nameOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int layer_nameLength = 100;

		/// <summary>STRUCTURE OFFSET</summary>
		private const int operation_list_nameOffset = 100;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int operation_list_nameLength = 100;
	}


	/// <summary>
	/// A layer is a 52-byte PMRC_LAYER_DATA at 0 followed by a 200-byte PMRC_LAYER_VAR_NAMES at 52,
	/// for 252 bytes.
	/// </summary>
	public class PMRC_LAYER : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_LAYER class</summary> 
		public PMRC_LAYER() : 
				base(PMRC_LAYERSize) { }

		/// <summary>Constructor of the PMRC_LAYER class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_LAYER(byte[] Data) : 
				base(Data,
					PMRC_LAYERSize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				return PMRC_LAYERSize; 
			} 
		}

		/// <summary>PMRC_LAYER :: Gets the data</summary>
		public PMRC_LAYER_DATA data {
			get { 
				return m_data; 
			}
		}

		/// <summary>PMRC_LAYER :: Gets the variables</summary>
		public PMRC_LAYER_VAR_NAMES variables {
			get { 
				return m_variables; 
			}
		}

		/// <summary>
		/// The swap is passed on to both parts, and each part decides which of its fields are
		/// swapped.
		/// </summary>
		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.data.EndianSwap(bHostToNetwork);
			this.variables.EndianSwap(bHostToNetwork);
		}

		#region miscellaneous

		/// <summary>Data fields related to the layer.</summary>
		private PMRC_LAYER_DATA m_data = new PMRC_LAYER_DATA();
		/// <summary>Variable name fields related to the layer.</summary>
		private PMRC_LAYER_VAR_NAMES m_variables = new PMRC_LAYER_VAR_NAMES();

		#endregion
		/// <summary>PMRC_LAYER :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			return new PMRC_LAYER(Pack());
		}

		/// <summary>
		/// Representation of PMRC_LAYER using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_LAYER(byte[] Data)
		{
			return new PMRC_LAYER(Data);
		 }

		/// <summary>
		/// Representation of PMRC_LAYER using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_LAYER">A PMRC_LAYER object</param>
		public static explicit operator byte[] (PMRC_LAYER l_PMRC_LAYER)
		{
			return l_PMRC_LAYER.Pack();
		}

		/// <summary>PMRC_LAYER :: Packs the structure content in a byte array</summary>
		/// <param name="bRequestNetworkByteOrder">True gives a byte array in the network byte order.</param>
		public override Byte[] Pack(Boolean bRequestNetworkByteOrder)
		{
			// Do endian swap if necessary.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(true);
			}
			// The slot lengths 52 and 200 must match the ObjectSize of each part.
			Buffer.BlockCopy(this.m_data.Pack(), 0, m_Data, dataOffset, dataLength);
			Buffer.BlockCopy(this.m_variables.Pack(), 0, m_Data, variablesOffset, variablesLength);
			Byte[] tmp = (Byte[])this.m_Data.Clone();
			// Revert back to host byte order, if not done the byte array will be messed up.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(false);
			}
			return tmp;
		}

		/// <summary>
		/// PMRC_LAYER :: Sets the content from the incoming Data byte array, using machine byte order
		/// </summary> 
		/// <param name="Data">A byte array containing the structs data</param>
		/// <param name="bIsNetworkByteOrder">True if the in the network byteorder.</param>
		public override void UnPack(Byte[] Data, Boolean bIsNetworkByteOrder)
		{
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			Data.CopyTo(m_Data, 0);
			// Both parts are rebuilt before the swap below, so the swap acts on the new objects.
			m_data = new PMRC_LAYER_DATA(GetByteArray(dataOffset, dataLength));
			m_variables = new PMRC_LAYER_VAR_NAMES(GetByteArray(variablesOffset, variablesLength));
			if (bIsNetworkByteOrder)
			{
				EndianSwap(false);
			}
		}

		/// <summary>
		/// 252 = 52 + 200.
		/// </summary>
		private const int PMRC_LAYERSize = 252;	/// <summary>STRUCTURE OFFSET</summary>
		private const int dataOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int dataLength = 52;

		/// <summary>STRUCTURE OFFSET</summary>
		private const int variablesOffset = 52;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int variablesLength = 200;
	}


	/// <summary>
	/// Same layout as the other lists: a 100-byte name, an Int16 count at 100, and 100-byte layer
	/// names from offset 102. For example, 2 layers give 302 bytes.
	/// </summary>
	public class PMRC_LAYER_LIST : PMStructBase, ICloneable
	{

		/// <summary>Constructor of the PMRC_LAYER_LIST class</summary> 
		public PMRC_LAYER_LIST() : 
				base(PMRC_LAYER_LISTFixedSize) { }

		/// <summary>Constructor of the PMRC_LAYER_LIST class</summary> 
		/// <param name="Data">A byte array containing the data to unpack</param>
		public PMRC_LAYER_LIST(byte[] Data) : 
				base(Data,
					PMRC_LAYER_LISTFixedSize)
		{}

        /// <summary>size of the complete data structure</summary>
		public override Int32 ObjectSize { 
			get { 
				// The per-entry size 100 must match each PMRC_STRING's ObjectSize, because the
				// entries are stepped through by that value.
				return PMRC_LAYER_LISTFixedSize + (layers_elements*layersElementLength); 
			} 
		}

		/// <summary>PMRC_LAYER_LIST :: Gets the layer_list_name</summary>
		public PMRC_STRING layer_list_name {
			get { 
				return m_layer_list_name; 
			}
		}

		/// <summary>PMRC_LAYER_LIST :: Gets/sets the number_of_layers</summary>
		public Int16 number_of_layers { 
			get { 
				// This count is not tied to the array length, so callers have to keep the two
				// equal themselves.
				return GetInt16(number_of_layersOffset);
			}
			set {
				SetInt16(value, number_of_layersOffset);
			}
		}

		/// <summary>PMRC_LAYER_LIST :: Gets the layers</summary>
		public PMRC_STRING[] layers {
			// The array is returned directly, so callers fill its slots in place.
			get { 
				return m_layers; 
			}
		}

		/// <summary>
		/// PMRC_LAYER_LIST :: To set the array size of 
		/// member layers
		/// </summary> 		
		public void SetlayersSize(int iNewSize)
		{
			if (iNewSize < 0)
			{
				throw new ArgumentException("The size specifyed is invalid", "iNewSize");
			}
			// The count is zeroed around base.Pack() so that only the fixed 102 bytes carry over.
			// The entries are dropped and the array is replaced.
			this.layers_elements = 0;
			base.Pack();
			this.layers_elements = iNewSize;
			byte[] newData = new byte[PMRC_LAYER_LISTFixedSize + (this.layers_elements*layersElementLength)];
			Buffer.BlockCopy(m_Data, 0, newData, 0, PMRC_LAYER_LISTFixedSize);
			m_Data = newData;
			this.m_layers = new PMRC_STRING[this.layers_elements];
			for (int i = 0; i < this.layers_elements; i++)
				this.m_layers[i] = new PMRC_STRING();
		}

		internal override void EndianSwap(bool bHostToNetwork)
		{
			this.layer_list_name.EndianSwap(bHostToNetwork);
			this.number_of_layers = EndianSwap(this.number_of_layers, bHostToNetwork);
			for (int i=0; i<layers_elements; i++)
			{
			this.layers[i].EndianSwap(bHostToNetwork);
			}
		}

		#region miscellaneous

		private PMRC_STRING m_layer_list_name = new PMRC_STRING();
		private Int32 layers_elements;

		private PMRC_STRING[] m_layers = new PMRC_STRING[0];

		#endregion
		/// <summary>PMRC_LAYER_LIST :: Makes a deep copy of the object</summary>
		public object Clone()
		{
			return new PMRC_LAYER_LIST(Pack());
		}

		/// <summary>
		/// Representation of PMRC_LAYER_LIST using a byte array.
		/// </summary> 		
		/// <param name="Data">A byte array.</param>
		public static explicit operator PMRC_LAYER_LIST(byte[] Data)
		{
			return new PMRC_LAYER_LIST(Data);
		 }

		/// <summary>
		/// Representation of PMRC_LAYER_LIST using a byte array
		/// </summary> 		
		/// <param name="l_PMRC_LAYER_LIST">A PMRC_LAYER_LIST object</param>
		public static explicit operator byte[] (PMRC_LAYER_LIST l_PMRC_LAYER_LIST)
		{
			return l_PMRC_LAYER_LIST.Pack();
		}

		/// <summary>PMRC_LAYER_LIST :: Packs the structure content in a byte array</summary>
		/// <param name="bRequestNetworkByteOrder">True gives a byte array in the network byte order.</param>
		public override Byte[] Pack(Boolean bRequestNetworkByteOrder)
		{
			// Do endian swap if necessary.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(true);
			}
			Buffer.BlockCopy(this.m_layer_list_name.Pack(), 0, m_Data, layer_list_nameOffset, layer_list_nameLength);
			for (int i=0; i<layers_elements; i++)
			{
				// Entry i is written at 102 + i*100.
				Buffer.BlockCopy(this.m_layers[i].Pack(), 0, m_Data, layersOffset + (i*layers[i].ObjectSize), layers[i].ObjectSize);
			}
			// The result is copied before the swap back, so the returned bytes stay in network
			// order when that was requested.
			Byte[] tmp = (Byte[])this.m_Data.Clone();
			// Revert back to host byte order, if not done the byte array will be messed up.
			if (bRequestNetworkByteOrder)
			{
				EndianSwap(false);
			}
			return tmp;
		}

		/// <summary>
		/// PMRC_LAYER_LIST :: Sets the content from the incoming Data byte array, using machine byte order
		/// </summary> 
		/// <param name="Data">A byte array containing the structs data</param>
		/// <param name="bIsNetworkByteOrder">True if the in the network byteorder.</param>
		public override void UnPack(Byte[] Data, Boolean bIsNetworkByteOrder)
		{
			// The count is computed before the check because ObjectSize uses it. Inputs shorter
			// than 102 bytes give 0 entries and an expected 102 bytes, so they throw.
			layers_elements = (Data.Length - PMRC_LAYER_LISTFixedSize)/layersElementLength;
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			// The buffer is resized to the incoming length before the copy.
			SetlayersSize(layers_elements);
			Data.CopyTo(m_Data, 0);
			m_layer_list_name = new PMRC_STRING(GetByteArray(layer_list_nameOffset, layer_list_nameLength));
			m_layers = new PMRC_STRING[layers_elements];
			for (int i=0; i<layers_elements; i++)
			{
				m_layers[i] = new PMRC_STRING();
				byte[] tmp__ = new byte[m_layers[i].ObjectSize];
				Buffer.BlockCopy(m_Data, layersOffset + (i*m_layers[i].ObjectSize), tmp__, 0, m_layers[i].ObjectSize);
				m_layers[i].UnPack(tmp__);
			}
			// The swap runs only once every entry has been rebuilt.
			if (bIsNetworkByteOrder)
			{
				EndianSwap(false);
			}
		}

		/// <summary>
		/// 102 is the 100-byte name plus the 2-byte count.
		/// </summary>
		private const int PMRC_LAYER_LISTFixedSize = 102;	/// <summary>STRUCTURE OFFSET</summary>
		private const int layer_list_nameOffset = 0;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int layer_list_nameLength = 100;

		/// <summary>STRUCTURE OFFSET</summary>
		private const int number_of_layersOffset = 100;
		/// <summary>STRUCTURE LENGTH</summary>
		private const int number_of_layersLength = sizeof(Int16);

		/// <summary>STRUCTURE OFFSET</summary>
		private const int layersOffset = 102;
		/// <summary>STRUCTURE ELEMENT LENGTH</summary>
		private const int layersElementLength = 100;

	}




	#endregion

}
