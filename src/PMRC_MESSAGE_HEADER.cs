using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	/// <summary>
	/// Implementation of an PMRC_MESSAGE_HEADER structure
	/// </summary>
	public class PMRC_MESSAGE_HEADER : PMStructBase, ICloneable
	{
		#region Constants
		/// <summary>
		/// The size of the structure in bytes
		/// </summary>
		private const int PMRC_MESSAGE_HEADERSize = 82;

		//number_of_elements
		private const int number_of_elementsOffset = 0;
		/// <summary>
		/// The header is 2 + 20 × 4 = 82 bytes.
		/// </summary>
		private const int number_of_elementsLength = 2;

		//offset
		private const int offsetOffset = 2;
		private const int offsetLength = 80;
		private const int offsetElements = 20;

		#endregion Constants
		/// <summary>
		/// The array length must stay equal to offsetElements. EndianSwap and Pack both walk
		/// exactly 20 entries.
		/// </summary>
		private uint[] m_offset = new uint[20];


		/// <summary>
		/// Creates an Empty PMRC_MESSAGE_HEADER structure
		/// </summary>
		public PMRC_MESSAGE_HEADER() : base(PMRC_MESSAGE_HEADERSize) { } // Set the initial size to the fixed size
		/// <summary>
		/// Creates an populated PMRC_MESSAGE_HEADER structure
		/// </summary>
		/// <param name="Data">Data to create the structure from</param>
		public PMRC_MESSAGE_HEADER(byte[] Data) : base(Data, PMRC_MESSAGE_HEADERSize) { } // Set the size to the Data size

		/// <summary>
		/// Returns the current size of the structure/object in bytes
		/// </summary>
		/// <remarks>For variable sized structures this reflects the current object size including any array/string allocations</remarks>
		public override int ObjectSize
		{
			get { return PMRC_MESSAGE_HEADERSize; } // Structure size is fixed
		}    
    
		public UInt16 number_of_elements
		{
			get { return GetUInt16(PMRC_MESSAGE_HEADER.number_of_elementsOffset); }
			set { SetUInt16(value, PMRC_MESSAGE_HEADER.number_of_elementsOffset); }
		}
		public uint[] offset
		{
			get { return m_offset; }
		}
		/// <summary>
		/// Handles the endian-ness of the objects elements
		/// </summary>
		/// <param name="bHostToNetwork"><c>true</c> if network byte order is to be requested, <c>false</c> otherwise</param>
		internal override void EndianSwap(bool bHostToNetwork)
		{

			// The unsigned count is swapped through Int16 and cast back, which keeps the bit
			// pattern.
			number_of_elements = (UInt16)EndianSwap((Int16)number_of_elements, bHostToNetwork);
			for (int i = 0; i < offsetElements; i++)
			{
				// The offsets are swapped in the managed array. Pack then writes them into the
				// buffer after this swap.
				offset[i] = (uint)EndianSwap((Int32)offset[i], bHostToNetwork);
			}

		}


		#region ICloneable Members
		/// <summary>
		/// Creates a new PMRC_MESSAGE_HEADER that is a clone of this object
		/// </summary>
		/// <returns>A cloned PMRC_MESSAGE_HEADER structure</returns>
		public object Clone()
		{
			return new PMRC_MESSAGE_HEADER(this.Pack());
		}

		#endregion

		/// <summary>
		/// Casts a byte() to a PMRC_MESSAGE_HEADER
		/// </summary>
		public static explicit operator PMRC_MESSAGE_HEADER(byte[] Data)
		{
			return new PMRC_MESSAGE_HEADER(Data);
		}
		/// <summary>
		/// Casts a PMRC_MESSAGE_HEADER to a byte()
		/// </summary>
		public static explicit operator byte[](PMRC_MESSAGE_HEADER l_PMRC_MESSAGE_HEADER)
		{
			return l_PMRC_MESSAGE_HEADER.Pack();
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
			#region offset
			// The offsets are copied into the byte buffer only here. Changes to the offset array
			// reach the output only through Pack.
			SetUInt32Array(m_offset, PMRC_MESSAGE_HEADER.offsetOffset, PMRC_MESSAGE_HEADER.offsetElements);
            #endregion
			// The result is cloned before the swap back, so the returned bytes keep the requested
			// order.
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
			// Calculate the actual need object size and
			// if the passed byte array is same size as this object
			if (Data.Length != ObjectSize)
			{
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			#region Copy bytes from Data to internal structure

			Data.CopyTo(this.m_Data, 0); // simple copy data to the class data array

			#endregion
			// Create the structure's Members
			this.m_offset = this.GetUInt32Array(PMRC_MESSAGE_HEADER.offsetOffset, PMRC_MESSAGE_HEADER.offsetElements);
			if (bIsNetworkByteOrder)
			{
			  this.EndianSwap(false);
			}
		}
	}
}
