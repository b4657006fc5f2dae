using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	/// <summary>
	/// Implementation of an PMRC_STRING_MESSAGE_PARAM_1 structure
	/// </summary>
	public class PMRC_STRING_MESSAGE_PARAM_1 : PMStructBase, ICloneable
	{
		#region Constants
		/// <summary>
		/// The size of the structure in bytes
		/// </summary>
		private const int PMRC_STRING_MESSAGE_PARAM_1Size = 122;

		//ct_time_to_pmrc
		private const int ct_time_to_pmrcOffset = 0;
		/// <summary>
		/// Fields are packed back to back: 8 + 8 + 4 + 2 + 100 = 122 bytes.
		/// </summary>
		private const int ct_time_to_pmrcLength = 8;

		//ct_time_from_pmrc
		private const int ct_time_from_pmrcOffset = 8;
		private const int ct_time_from_pmrcLength = 8;

		//loopback
		private const int loopbackOffset = 16;
		private const int loopbackLength = 4;

		//client_pipe_no
		private const int client_pipe_noOffset = 20;
		private const int client_pipe_noLength = 2;

		//string
		private const int stringOffset = 22;
		/// <summary>
		/// The text field is a fixed 100-byte slot starting at offset 22, the last field in the
		/// structure.
		/// </summary>
		private const int stringLength = 100;
		#endregion Constants

		/// <summary>
		/// Creates an Empty PMRC_STRING_MESSAGE_PARAM_1 structure
		/// </summary>
		public PMRC_STRING_MESSAGE_PARAM_1() : base(PMRC_STRING_MESSAGE_PARAM_1Size) { }
		/// <summary>
		/// Creates an populated PMRC_STRING_MESSAGE_PARAM_1 structure
		/// </summary>
		/// <param name="Data">Data to create the structure from</param>
		public PMRC_STRING_MESSAGE_PARAM_1(byte[] Data) : base(Data, PMRC_STRING_MESSAGE_PARAM_1Size) { }

		/// <summary>
		/// Returns the current size of the structure/object in bytes
		/// </summary>
		/// <remarks>For variable sized structures this reflects the current object size including any array/string allocations</remarks>
		public override int ObjectSize
		{
			get { return PMRC_STRING_MESSAGE_PARAM_1Size; }
		}
		public Int64 ct_time_to_pmrc
		{
			get { return GetInt64(ct_time_to_pmrcOffset); }
			set { SetInt64(value, ct_time_to_pmrcOffset); }
		}
		public Int64 ct_time_from_pmrc
		{
			get { return GetInt64(ct_time_from_pmrcOffset); }
			set { SetInt64(value, ct_time_from_pmrcOffset); }
		}
		/// <summary>
		/// The flag takes four bytes on the wire even though it is read as a boolean.
		/// </summary>
		public bool loopback
		{
			get { return GetBoolean(loopbackOffset); }
			set { SetBoolean(value, loopbackOffset); }
		}
		public Int16 client_pipe_no
		{
			get { return GetInt16(client_pipe_noOffset); }
			set { SetInt16(value, client_pipe_noOffset); }
		}
		public string @string
		{
			get { return GetString(stringOffset, stringLength); }
			// The getter reads at most stringLength bytes, but the setter is given only the
			// offset.
			set { SetString(value, stringOffset); }
		}
		/// <summary>
		/// Handles the endian-ness of the objects elements
		/// </summary>
		/// <param name="bHostToNetwork"><c>true</c> if network byte order is to be requested, <c>false</c> otherwise</param>
		internal override void EndianSwap(bool bHostToNetwork)
		{

			// Only the two 64-bit times and the 16-bit pipe number are swapped. The flag and the
			// text bytes keep their order as stored.
			ct_time_to_pmrc = EndianSwap(ct_time_to_pmrc, bHostToNetwork);

			ct_time_from_pmrc = EndianSwap(ct_time_from_pmrc, bHostToNetwork);

			client_pipe_no = EndianSwap(client_pipe_no, bHostToNetwork);

		}


		#region ICloneable Members

		/// <summary>
		/// Creates a new PMRC_STRING_MESSAGE_PARAM_1 that is a clone of this object
		/// </summary>
		/// <returns>A cloned PMRC_STRING_MESSAGE_PARAM_1 structure</returns>
		public object Clone()
		{
			return new PMRC_STRING_MESSAGE_PARAM_1(this.Pack());
		}

		#endregion

		/// <summary>
		/// Casts a byte() to a PMRC_STRING_MESSAGE_PARAM_1
		/// </summary>
		public static explicit operator PMRC_STRING_MESSAGE_PARAM_1(byte[] Data)
		{
			return new PMRC_STRING_MESSAGE_PARAM_1(Data);
		}
		/// <summary>
		/// Casts a PMRC_STRING_MESSAGE_PARAM_1 to a byte()
		/// </summary>
		public static explicit operator byte[](PMRC_STRING_MESSAGE_PARAM_1 l_PMRC_STRING_MESSAGE_PARAM_1)
		{
			return l_PMRC_STRING_MESSAGE_PARAM_1.Pack();
		}



	}
}
