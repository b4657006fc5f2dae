using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	/// <summary>
	/// Implementation of an PMRC_DATA_ELEMENT structure
	/// </summary>
	public class PMRC_DATA_ELEMENT : PMStructBase, ICloneable
	{
		#region Constants
		/// <summary>
		/// The Fixed size of the structure in bytes
		/// </summary>
		private const int PMRC_DATA_ELEMENTFixedSize = 8;

		//data_transport_type
		private const int data_transport_typeOffset = 0;
		/// <summary>
		/// The transport type occupies the whole 8-byte fixed part. The payload follows directly at
		/// offset 8.
		/// </summary>
		private const int data_transport_typeLength = 8;

		//data_start
		private const int data_startOffset = 8;
		private const int data_startElementLength = 1;

		#endregion Constants
		private PMRC_DATA_ELEMENT_TYPE m_data_transport_type = new PMRC_DATA_ELEMENT_TYPE();
		private byte[] m_data_start = new byte[0];

		/// <summary>
		/// This is the payload byte count. ObjectSize and Pack both depend on it, so it must match
		/// m_data_start.Length.
		/// </summary>
		private int data_startElements = 0;

		/// <summary>
		/// Creates an Empty PMRC_DATA_ELEMENT structure
		/// </summary>
		public PMRC_DATA_ELEMENT() : base(PMRC_DATA_ELEMENTFixedSize) { } // Set the initial size to the fixed size
		/// <summary>
		/// Creates an populated PMRC_DATA_ELEMENT structure
		/// </summary>
		/// <param name="Data">Data to create the structure from</param>
		public PMRC_DATA_ELEMENT(byte[] Data) : base(Data, PMRC_DATA_ELEMENTFixedSize) { } // Set the size to the Data size

		/// <summary>
		/// Returns the current size of the structure/object in bytes
		/// </summary>
		/// <remarks>For variable sized structures this reflects the current object size including any array/string allocations</remarks>
		public override int ObjectSize
		{
			// Example: a 12-byte payload gives 8 + 12 = 20 bytes.
			get { return (PMRC_DATA_ELEMENTFixedSize + data_startElements); }
		}    
    
		public PMRC_DATA_ELEMENT_TYPE data_transport_type
		{
			get { return m_data_transport_type; }
		}
		public byte[] data_start
		{
			get { return m_data_start; }
		}
		public void Setdata_startSize(int iNewSize)
		{
			// Check to make sure that the array size is not negative
			if (iNewSize < 0)
              throw new ArgumentException("The size specifyed is invalid", "iNewSize");	
            // Set the size to zero so that pack don't allocate the new array
			data_startElements = 0;
			// Pack it to be be able to copy the current allocated bytes.
			this.Pack();
			// Set the new size
			data_startElements = iNewSize;
			// create the new byte array
			byte[] tmpBytes = new byte[(PMRC_DATA_ELEMENTFixedSize + data_startElements)];
			// Copy old data to it
			System.Buffer.BlockCopy(this.m_Data, 0, tmpBytes, 0, PMRC_DATA_ELEMENTFixedSize);
			// Set the new data to the class
			this.m_Data = tmpBytes;
			// Create the real array
			this.m_data_start = new byte[data_startElements];
		}
		/// <summary>
		/// Handles the endian-ness of the objects elements
		/// </summary>
		/// <param name="bHostToNetwork"><c>true</c> if network byte order is to be requested, <c>false</c> otherwise</param>
		internal override void EndianSwap(bool bHostToNetwork)
		{
			// Only the embedded header is swapped. The payload bytes are opaque and keep their
			// order.
			this.data_transport_type.EndianSwap(bHostToNetwork);
		}


		#region ICloneable Members
		/// <summary>
		/// Creates a new PMRC_DATA_ELEMENT that is a clone of this object
		/// </summary>
		/// <returns>A cloned PMRC_DATA_ELEMENT structure</returns>
		public object Clone()
		{
			return new PMRC_DATA_ELEMENT(this.Pack());
		}

		#endregion

		/// <summary>
		/// Casts a byte() to a PMRC_DATA_ELEMENT
		/// </summary>
		public static explicit operator PMRC_DATA_ELEMENT(byte[] Data)
		{
			return new PMRC_DATA_ELEMENT(Data);
		}
		/// <summary>
		/// Casts a PMRC_DATA_ELEMENT to a byte()
		/// </summary>
		public static explicit operator byte[](PMRC_DATA_ELEMENT l_PMRC_DATA_ELEMENT)
		{
			return l_PMRC_DATA_ELEMENT.Pack();
		}
		/// <summary>
		/// Pack the structure object into a network ready byte array.
		/// </summary>
		/// <param name="bRequestNetworkByteOrder">
		///		<c>true</c> if network byte order is to be requested, 
		///		<c>false</c> otherwise
		///	</param>
		/// <returns>An network-ready array of bytes</returns>
		/// <remarks>Maps the data in the struct between the two indexes [iFrom, iLength] into the byte array</remarks>
		public override byte[] Pack(bool bRequestNetworkByteOrder)
		{
			// we need to set values to the object fields to set the array fields
			if (bRequestNetworkByteOrder)
			{
			this.EndianSwap(true);
			}
			#region data_transport_type
			// The nested structure is packed after the swap above, so its bytes land in the
			// requested byte order.
			System.Buffer.BlockCopy(this.m_data_transport_type.Pack(), 0, this.m_Data, 0, PMRC_DATA_ELEMENT.data_transport_typeLength);
			#endregion
			#region data_start
			// The payload is copied after the header so the buffer holds both parts before it is
			// cloned.
			SetByteArray(this.m_data_start, PMRC_DATA_ELEMENT.data_startOffset, this.data_startElements);
            #endregion
			// The buffer is cloned before swapping back, so the caller's bytes stay in network
			// order while this object returns to host order.
			byte[] retvalue = (byte[])m_Data.Clone();
			if (bRequestNetworkByteOrder)
			{
			    this.EndianSwap(false);
			}

			return retvalue;
		}
		/// <summary>
		/// Unpack a structure object into its byte array.
		/// </summary>
		/// <param name="Data">
		///		The byte array returned from a query for this structure object.
		///	</param>
		/// <param name="bIsNetworkByteOrder">
		///		<c>true</c> if the byte array is in network byte order, 
		///		<c>false</c> otherwise.
		///	</param>
		public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
		{
            //  Set elements length
            this.data_startElements = (int)(Data.Length - PMRC_DATA_ELEMENT.PMRC_DATA_ELEMENTFixedSize) / PMRC_DATA_ELEMENT.data_startElementLength;
			// Calculate the actual need object size and
			// if the passed byte array is same size as this object
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
            #region data_start
            // Set the size of the array before assigning the data to the class.
            Setdata_startSize(data_startElements);
            #endregion
			#region Copy bytes from Data to internal structure

			Data.CopyTo(this.m_Data, 0); // simple copy data to the class data array

			#endregion
			// Create the structure's Members
			this.m_data_transport_type = (PMRC_DATA_ELEMENT_TYPE)this.GetByteArray(PMRC_DATA_ELEMENT.data_transport_typeOffset, PMRC_DATA_ELEMENT.data_transport_typeLength);
			// The payload becomes a copy taken from the buffer just filled. References obtained
			// earlier from data_start no longer track this object.
			this.m_data_start = (byte[])this.GetByteArray(PMRC_DATA_ELEMENT.data_startOffset, data_startElements);
			if (bIsNetworkByteOrder)
			{
			  // After unpacking, fields are always held in host order. This assumes the data
			  // arrived in network order when the flag is set.
			  this.EndianSwap(false);
			}
		}
	}
}
