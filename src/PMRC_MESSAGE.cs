using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	/// <summary>
	/// Implementation of an PMRC_MESSAGE structure
	/// </summary>
	public class PMRC_MESSAGE : PMStructBase, ICloneable
	{
		#region Constants
		/// <summary>
		/// The Fixed size of the structure in bytes
		/// </summary>
		private const int PMRC_MESSAGEFixedSize = 82;

		//head
		private const int headOffset = 0;
		/// <summary>
		/// The header fills bytes 0 to 81. Its length must stay equal to PMRC_MESSAGE_HEADER's
		/// fixed size of 82.
		/// </summary>
		private const int headLength = 82;

		//elements
		private const int elementsOffset = 82;
		private const int elementsElementLength = 1;

		#endregion Constants
		private PMRC_MESSAGE_HEADER m_head = new PMRC_MESSAGE_HEADER();
		private byte[] m_elements = new byte[0];

		/// <summary>
		/// This is the element byte count after the header. ObjectSize is 82 plus this value.
		/// </summary>
		private int elementsElements = 0;

		/// <summary>
		/// Creates an Empty PMRC_MESSAGE structure
		/// </summary>
		public PMRC_MESSAGE() : base(PMRC_MESSAGEFixedSize) { } // Set the initial size to the fixed size
		/// <summary>
		/// Creates an populated PMRC_MESSAGE structure
		/// </summary>
		/// <param name="Data">Data to create the structure from</param>
		public PMRC_MESSAGE(byte[] Data) : base(Data, PMRC_MESSAGEFixedSize) { } // Set the size to the Data size

		/// <summary>
		/// Returns the current size of the structure/object in bytes
		/// </summary>
		/// <remarks>For variable sized structures this reflects the current object size including any array/string allocations</remarks>
		public override int ObjectSize
		{
			get { return (PMRC_MESSAGEFixedSize + elementsElements); }
		}    
    
		public PMRC_MESSAGE_HEADER head
		{
			get { return m_head; }
		}
		public byte[] elements
		{
			get { return m_elements; }
		}
		public void SetelementsSize(int iNewSize)
		{
			// Check to make sure that the array size is not negative
			if (iNewSize < 0)
              throw new ArgumentException("The size specifyed is invalid", "iNewSize");	
            // Set the size to zero so that pack don't allocate the new array
			elementsElements = 0;
			// Pack it to be be able to copy the current allocated bytes.
			this.Pack();
			// Set the new size
			elementsElements = iNewSize;
			// create the new byte array
			byte[] tmpBytes = new byte[(PMRC_MESSAGEFixedSize + elementsElements)];
			// Copy old data to it
			System.Buffer.BlockCopy(this.m_Data, 0, tmpBytes, 0, PMRC_MESSAGEFixedSize);
			// Set the new data to the class
			this.m_Data = tmpBytes;
			// Create the real array
			this.m_elements = new byte[elementsElements];
		}
		/// <summary>
		/// Handles the endian-ness of the objects elements
		/// </summary>
		/// <param name="bHostToNetwork"><c>true</c> if network byte order is to be requested, <c>false</c> otherwise</param>
		internal override void EndianSwap(bool bHostToNetwork)
		{
			// Only the header is swapped. The element bytes are passed through as stored.
			this.head.EndianSwap(bHostToNetwork);
		}


		#region ICloneable Members
		/// <summary>
		/// Creates a new PMRC_MESSAGE that is a clone of this object
		/// </summary>
		/// <returns>A cloned PMRC_MESSAGE structure</returns>
		public object Clone()
		{
			return new PMRC_MESSAGE(this.Pack());
		}

		#endregion

		/// <summary>
		/// Casts a byte() to a PMRC_MESSAGE
		/// </summary>
		public static explicit operator PMRC_MESSAGE(byte[] Data)
		{
			return new PMRC_MESSAGE(Data);
		}
		/// <summary>
		/// Casts a PMRC_MESSAGE to a byte()
		/// </summary>
		public static explicit operator byte[](PMRC_MESSAGE l_PMRC_MESSAGE)
		{
			return l_PMRC_MESSAGE.Pack();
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
			#region head
			// The header is packed after the swap, so its bytes carry the requested order.
			System.Buffer.BlockCopy(this.m_head.Pack(), 0, this.m_Data, 0, PMRC_MESSAGE.headLength);
			#endregion
			#region elements
			SetByteArray(this.m_elements, PMRC_MESSAGE.elementsOffset, this.elementsElements);
            #endregion
			// The copy is taken before restoring host order, so this object stays usable after
			// packing.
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
            this.elementsElements = (int)(Data.Length - PMRC_MESSAGE.PMRC_MESSAGEFixedSize) / PMRC_MESSAGE.elementsElementLength;
			// Calculate the actual need object size and
			// if the passed byte array is same size as this object
			if (Data.Length != ObjectSize)
			{
				// A buffer shorter than 82 bytes gives a negative count and is rejected here.
				// Example: 50 bytes gives -32, and ObjectSize becomes 50, so this check throws
				// only by that coincidence of values.
				throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
			}
			#region Copy bytes from Data to internal structure

			// Resizing first makes m_Data exactly Data.Length long before the copy. Without it the
			// copy would overrun the 82-byte buffer.
			this.SetelementsSize(this.elementsElements);
			Data.CopyTo(this.m_Data, 0); // simple copy data to the class data array

			#endregion
			// Create the structure's Members
			this.m_head = (PMRC_MESSAGE_HEADER)this.GetByteArray(PMRC_MESSAGE.headOffset, PMRC_MESSAGE.headLength);
			// The element array is replaced by a fresh copy, so earlier references from elements
			// go stale.
			this.m_elements = (byte[])this.GetByteArray(PMRC_MESSAGE.elementsOffset, elementsElements);
			if (bIsNetworkByteOrder)
			{
			  this.EndianSwap(false);
			}
		}
	}
}
