using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	/// <summary>
	/// Implementation of an PMRC_DATA_ELEMENT_TYPE structure
	/// </summary>
	public class PMRC_DATA_ELEMENT_TYPE : PMStructBase, ICloneable
	{
		#region Constants
		/// <summary>
		/// The size of the structure in bytes
		/// </summary>
		private const int PMRC_DATA_ELEMENT_TYPESize = 8;

		//data_type
		private const int data_typeOffset = 0;
		/// <summary>
		/// This 8-byte structure is embedded verbatim as the first 8 bytes of PMRC_DATA_ELEMENT.
		/// </summary>
		private const int data_typeLength = 4;

		//data_size
		private const int data_sizeOffset = 4;
		private const int data_sizeLength = 4;
		#endregion Constants

		/// <summary>
		/// Creates an Empty PMRC_DATA_ELEMENT_TYPE structure
		/// </summary>
		public PMRC_DATA_ELEMENT_TYPE() : base(PMRC_DATA_ELEMENT_TYPESize) { }
		/// <summary>
		/// Creates an populated PMRC_DATA_ELEMENT_TYPE structure
		/// </summary>
		/// <param name="Data">Data to create the structure from</param>
		public PMRC_DATA_ELEMENT_TYPE(byte[] Data) : base(Data, PMRC_DATA_ELEMENT_TYPESize) { }

		/// <summary>
		/// Returns the current size of the structure/object in bytes
		/// </summary>
		/// <remarks>For variable sized structures this reflects the current object size including any array/string allocations</remarks>
		public override int ObjectSize
		{
			get { return PMRC_DATA_ELEMENT_TYPESize; }
		}
		public PMRC_METHOD data_type
		{
			// The data type travels as a 32-bit integer and is cast to PMRC_METHOD without range
			// checking.
			get { return (PMRC_METHOD)GetInt32(data_typeOffset); }
			set { SetInt32((Int32)value, data_typeOffset); }
		}
		public UInt32 data_size
		{
			get { return GetUInt32(data_sizeOffset); }
			set { SetUInt32(value, data_sizeOffset); }
		}
		/// <summary>
		/// Handles the endian-ness of the objects elements
		/// </summary>
		/// <param name="bHostToNetwork"><c>true</c> if network byte order is to be requested, <c>false</c> otherwise</param>
		internal override void EndianSwap(bool bHostToNetwork)
		{

			data_type = (PMRC_METHOD)EndianSwap((Int32)data_type, bHostToNetwork);

			// The unsigned size is swapped through Int32 and cast back, which keeps the bit
			// pattern intact.
			data_size = (uint)EndianSwap((Int32)data_size, bHostToNetwork);
		}


		#region ICloneable Members

		/// <summary>
		/// Creates a new PMRC_DATA_ELEMENT_TYPE that is a clone of this object
		/// </summary>
		/// <returns>A cloned PMRC_DATA_ELEMENT_TYPE structure</returns>
		public object Clone()
		{
			return new PMRC_DATA_ELEMENT_TYPE(this.Pack());
		}

		#endregion

		/// <summary>
		/// Casts a byte() to a PMRC_DATA_ELEMENT_TYPE
		/// </summary>
		public static explicit operator PMRC_DATA_ELEMENT_TYPE(byte[] Data)
		{
			return new PMRC_DATA_ELEMENT_TYPE(Data);
		}
		/// <summary>
		/// Casts a PMRC_DATA_ELEMENT_TYPE to a byte()
		/// </summary>
		public static explicit operator byte[](PMRC_DATA_ELEMENT_TYPE l_PMRC_DATA_ELEMENT_TYPE)
		{
			return l_PMRC_DATA_ELEMENT_TYPE.Pack();
		}



	}
}
