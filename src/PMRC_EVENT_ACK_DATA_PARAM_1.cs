using System;
#region PmRc Event Acknowledge message structure

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	/// <summary>
	/// Implementation of an PMRC_EVENT_ACK_DATA_PARAM_1 structure
	/// </summary>
	public class PMRC_EVENT_ACK_DATA_PARAM_1 : PMStructBase, ICloneable
	{
		#region Constants
		/// <summary>
		/// The size of the structure in bytes
		/// </summary>
		private const int PMRC_EVENT_ACK_DATA_PARAM_1Size = 54;

		//ct_time
		private const int ct_timeOffset = 0;
		/// <summary>
		/// Fields are laid out back to back with no padding, so each offset equals the previous
		/// offset plus its length, ending at 50 + 4 = 54 bytes.
		/// </summary>
		private const int ct_timeLength = 8;

		//queue_index
		private const int queue_indexOffset = 8;
		private const int queue_indexLength = 2;

		// scene_number
		private const int scene_numberOffset = 10;
		private const int scene_numberLength = 4;

		// layer_number
		private const int layer_numberOffset = 14;
		private const int layer_numberLength = 4;

		// operation_number
		private const int operation_numberOffset = 18;
		private const int operation_numberLength = 4;

		// target_number
		private const int target_numberOffset = 22;
		private const int target_numberLength = 4;

		// batch_id
		private const int batch_idOffset = 26;
		private const int batch_idLength = 4;

		// format_id
		private const int format_idOffset = 30;
		private const int format_idLength = 4;

		// target_ack_status
		private const int target_ack_statusOffset = 34;
		private const int target_ack_statusLength = 4;

		// target_ack_accu
		private const int target_ack_accuOffset = 38;
		private const int target_ack_accuLength = 4;

		// target_lost_accu
		private const int target_lost_accuOffset = 42;
		private const int target_lost_accuLength = 4;

		// number_of_products
		private const int number_of_productsOffset = 46;
		private const int number_of_productsLength = 4;

		// number_of_products_accu
		private const int number_of_products_accuOffset = 50;
		private const int number_of_products_accuLength = 4;
		#endregion Constants

		/// <summary>
		/// Creates an Empty PMRC_EVENT_ACK_DATA_PARAM_1 structure
		/// </summary>
		public PMRC_EVENT_ACK_DATA_PARAM_1() : base(PMRC_EVENT_ACK_DATA_PARAM_1Size) { }
		/// <summary>
		/// Creates an populated PMRC_EVENT_ACK_DATA_PARAM_1 structure
		/// </summary>
		/// <param name="Data">Data to create the structure from</param>
		public PMRC_EVENT_ACK_DATA_PARAM_1(byte[] Data) : base(Data, PMRC_EVENT_ACK_DATA_PARAM_1Size) { }

		/// <summary>
		/// Returns the current size of the structure/object in bytes
		/// </summary>
		/// <remarks>For variable sized structures this reflects the current object size including any array/string allocations</remarks>
		public override int ObjectSize
		{
			// The size is fixed at 54 bytes, whatever values the fields hold.
			get { return PMRC_EVENT_ACK_DATA_PARAM_1Size; }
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

		public UInt32 scene_number
		{
			get { return GetUInt32(scene_numberOffset); }
			set { SetUInt32(value, scene_numberOffset); }
		}

		public Int32 layer_number
		{
			get { return GetInt32(layer_numberOffset); }
			set { SetInt32(value, layer_numberOffset); }
		}

		public Int32 operation_number
		{
			get { return GetInt32(operation_numberOffset); }
			set { SetInt32(value, operation_numberOffset); }
		}

		public Int32 target_number
		{
			get { return GetInt32(target_numberOffset); }
			set { SetInt32(value, target_numberOffset); }
		}

		public Int32 batch_id
		{
			get { return GetInt32(batch_idOffset); }
			set { SetInt32(value, batch_idOffset); }
		}

		public Int32 format_id
		{
			get { return GetInt32(format_idOffset); }
			set { SetInt32(value, format_idOffset); }
		}

		public PMRC_ACK_TYPE target_ack_status
		{
			// The acknowledge status goes on the wire as a 32-bit integer. A value outside
			// PMRC_ACK_TYPE still casts through unchanged.
			get { return (PMRC_ACK_TYPE)GetInt32(target_ack_statusOffset); }
			set { SetInt32((Int32)value, target_ack_statusOffset); }
		}

		public UInt32 target_ack_accu
		{
			get { return GetUInt32(target_ack_accuOffset); }
			set { SetUInt32(value, target_ack_accuOffset); }
		}

		public UInt32 target_lost_accu
		{
			get { return GetUInt32(target_lost_accuOffset); }
			set { SetUInt32(value, target_lost_accuOffset); }
		}

		public Int32 number_of_products
		{
			get { return GetInt32(number_of_productsOffset); }
			set { SetInt32(value, number_of_productsOffset); }
		}

		public UInt32 number_of_products_accu
		{
			get { return GetUInt32(number_of_products_accuOffset); }
			set { SetUInt32(value, number_of_products_accuOffset); }
		}
		/// <summary>
		/// Handles the endian-ness of the objects elements
		/// </summary>
		/// <param name="bHostToNetwork"><c>true</c> if network byte order is to be requested, <c>false</c> otherwise</param>
		internal override void EndianSwap(bool bHostToNetwork)
		{

			// Every multi-byte field must be swapped here. A field left out would reach the peer
			// in host byte order.
			ct_time = EndianSwap(ct_time, bHostToNetwork);

			queue_index = EndianSwap(queue_index, bHostToNetwork);

			// Unsigned fields go through the Int32 swap and are cast back. The bit pattern
			// survives, so 0xFFFFFFFF comes back unchanged.
			scene_number = (uint)EndianSwap((Int32)scene_number, bHostToNetwork);

			layer_number = EndianSwap(layer_number, bHostToNetwork);

			operation_number = EndianSwap(operation_number, bHostToNetwork);

			target_number = EndianSwap(target_number, bHostToNetwork);

			batch_id = EndianSwap(batch_id, bHostToNetwork);

			format_id = EndianSwap(format_id, bHostToNetwork);

			target_ack_status = (PMRC_ACK_TYPE)EndianSwap((Int32)target_ack_status, bHostToNetwork);

			target_ack_accu = (uint)EndianSwap((Int32)target_ack_accu, bHostToNetwork);

			target_lost_accu = (uint)EndianSwap((Int32)target_lost_accu, bHostToNetwork);

			number_of_products = EndianSwap(number_of_products, bHostToNetwork);

			number_of_products_accu = (uint)EndianSwap((Int32)number_of_products_accu, bHostToNetwork);
		}


		#region ICloneable Members

		/// <summary>
		/// Creates a new PMRC_EVENT_ACK_DATA_PARAM_1 that is a clone of this object
		/// </summary>
		/// <returns>A cloned PMRC_EVENT_ACK_DATA_PARAM_1 structure</returns>
		public object Clone()
		{
			// The clone is built from packed bytes, so it shares no buffer with this instance.
			return new PMRC_EVENT_ACK_DATA_PARAM_1(this.Pack());
		}

		#endregion

		/// <summary>
		/// Casts a byte() to a PMRC_EVENT_ACK_DATA_PARAM_1
		/// </summary>
		public static explicit operator PMRC_EVENT_ACK_DATA_PARAM_1(byte[] Data)
		{
			return new PMRC_EVENT_ACK_DATA_PARAM_1(Data);
		}
		/// <summary>
		/// Casts a PMRC_EVENT_ACK_DATA_PARAM_1 to a byte()
		/// </summary>
		public static explicit operator byte[](PMRC_EVENT_ACK_DATA_PARAM_1 l_PMRC_EVENT_ACK_DATA_PARAM_1)
		{
			return l_PMRC_EVENT_ACK_DATA_PARAM_1.Pack();
		}



	}
}
#endregion PmRc Event Acknowledge message structure
