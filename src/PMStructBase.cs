/*
 * Base for fixed-size records stored as a raw byte buffer. Derived types set the size through the
 * constructor and ObjectSize, then reach their fields through the typed Get and Set helpers at
 * byte offsets; these use BitConverter and so host byte order. Network byte order appears only at
 * the edges: Pack and UnPack call the derived EndianSwap to flip the buffer in place, the
 * IPAddress-based helpers convert single values, and between calls the buffer is left in host
 * order.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	public abstract class PMStructBase
	{
		/// <summary>
		/// Field bytes of the record, sized once by the constructor; derived types read and write
		/// them through the Get and Set helpers, which keep host byte order.
		/// </summary>
		protected byte[] m_Data;
		public abstract int ObjectSize { get; }

		/// <summary>
		/// Implemented by each record type to flip its fields in m_Data in place: true converts
		/// host to network order, false converts back. Pack and UnPack rely on the two directions
		/// undoing each other.
		/// </summary>
		internal abstract void EndianSwap( bool bHostToNetwork );

		/// <summary>
		/// Allocates a zero-filled buffer of iSize bytes; every later bounds check measures against
		/// this length.
		/// </summary>
		protected PMStructBase( int iSize )
		{
			m_Data = new byte[ iSize ];
		}

		/// <summary>
		/// Fills the new buffer from Data as host-order bytes; Data must be exactly ObjectSize
		/// bytes long, or UnPack throws.
		/// </summary>
		protected PMStructBase( byte[] Data, int iSize ) : this( iSize )
		{
			UnPack( Data );
		}

		/// <summary>
		/// Returns a copy of the buffer, in network order if requested. The buffer is swapped to
		/// network order, copied, then swapped back, so the object keeps host order and later Get
		/// calls still read correct values; without the second swap every field would stay
		/// reversed.
		/// </summary>
		public virtual byte[] Pack( bool bRequestNetworkByteOrder )
		{
			if( bRequestNetworkByteOrder )
			{
				EndianSwap( true );
			}
			// The copy must be taken between the two swaps, and callers get their own array rather
			// than m_Data.
			byte[] Temp = (byte[])m_Data.Clone();
			if( bRequestNetworkByteOrder )
			{
				EndianSwap( false );
			}
			return Temp;
		}
		/// <summary>
		/// Host-order copy of the buffer, with no swap.
		/// </summary>
		public byte[] Pack()
		{
			return Pack( false );
		}

		/// <summary>
		/// Replaces the whole buffer with Data and, if Data arrived in network order, swaps it to
		/// host order. A length other than ObjectSize throws before anything is copied, so partial
		/// updates are not possible.
		/// </summary>
		public virtual void UnPack( byte[] Data, bool bIsNetworkByteOrder )
		{
			if( Data.Length != ObjectSize )
			{
				throw new ArgumentOutOfRangeException( "The Data parameter has the wrong size" );
			}
			Data.CopyTo( m_Data, 0 );
			if( bIsNetworkByteOrder )
			{
				EndianSwap( false );
			}
		}
		/// <summary>
		/// Treats Data as already in host order.
		/// </summary>
		public void UnPack( byte[] Data )
		{
			UnPack( Data, false );
		}

		/// <summary>
		/// Helpers for derived EndianSwap implementations, built on IPAddress, whose network order
		/// is big-endian. On a little-endian host both directions reverse the bytes; on a
		/// big-endian host they return the value unchanged.
		/// </summary>
		protected Int16 EndianSwap( Int16 iValue, bool bHostToNetwork )
		{
			if( bHostToNetwork )
			{
				return IPAddress.HostToNetworkOrder( iValue );
			}
			return IPAddress.NetworkToHostOrder( iValue );
		}
		protected Int32 EndianSwap( Int32 iValue, bool bHostToNetwork )
		{
			if( bHostToNetwork )
			{
				return IPAddress.HostToNetworkOrder( iValue );
			}
			return IPAddress.NetworkToHostOrder( iValue );
		}
		protected Int64 EndianSwap( Int64 iValue, bool bHostToNetwork )
		{
			if( bHostToNetwork )
			{
				return IPAddress.HostToNetworkOrder( iValue );
			}
			return IPAddress.NetworkToHostOrder( iValue );
		}


		/// <summary>
		/// A flag is stored as a four-byte Int32, and only the value 1 reads as true, so any other
		/// nonzero value, such as 2, reads as false.
		/// </summary>
		protected bool GetBoolean( int iOffset )
		{
			return GetInt32( iOffset ) == 1;
		}
		/// <summary>
		/// Writes 1 or 0 across four bytes at iOffset, matching GetBoolean.
		/// </summary>
		protected void SetBoolean( bool Value, int iOffset )
		{
			if( Value )
				SetInt32( 1, iOffset );
			else
				SetInt32( 0, iOffset );
		}

		/// <summary>
		/// Each scalar getter and setter first checks that the value's size, from Marshal.SizeOf,
		/// fits between iOffset and the end of the buffer. For a 1-byte value in a 10-byte buffer,
		/// offsets 0 to 9 pass and 10 throws.
		/// </summary>
		protected Byte GetByte( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Byte ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return m_Data[ iOffset ];
		}
		protected void SetByte( Byte Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Byte ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			m_Data[ iOffset ] = Value;
		}

		/// <summary>
		/// Reinterprets the stored byte as signed, so 0xFF reads as -1.
		/// </summary>
		protected SByte GetSByte( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( SByte ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return (SByte)m_Data[ iOffset ];
		}
		/// <summary>
		/// Stores the two's-complement byte, so -1 is written as 0xFF.
		/// </summary>
		protected void SetSByte( SByte Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( SByte ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			m_Data[ iOffset ] = (Byte)Value;
		}

		/// <summary>
		/// BitConverter reads in host byte order, which is why the buffer must stay in host order
		/// between Pack and UnPack.
		/// </summary>
		protected Int16 GetInt16( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Int16 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return BitConverter.ToInt16( m_Data, iOffset );
		}
		/// <summary>
		/// Writes the two bytes BitConverter produces for Value at iOffset; neighbouring bytes are
		/// left alone.
		/// </summary>
		protected void SetInt16( Int16 Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Int16 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] bValue = BitConverter.GetBytes( Value );
			Buffer.BlockCopy( bValue, 0, m_Data, iOffset, bValue.Length );
		}

		/// <summary>
		/// Four-byte signed read; in a 12-byte buffer the highest valid offset is 8.
		/// </summary>
		protected Int32 GetInt32( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Int32 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return BitConverter.ToInt32( m_Data, iOffset );
		}
		/// <summary>
		/// Four-byte counterpart of SetInt16; SetBoolean also writes through it.
		/// </summary>
		protected void SetInt32( Int32 Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Int32 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] bValue = BitConverter.GetBytes( Value );
			Buffer.BlockCopy( bValue, 0, m_Data, iOffset, bValue.Length );
		}

		/// <summary>
		/// Eight-byte read, so any offset past the buffer length minus 8 throws.
		/// </summary>
		protected Int64 GetInt64( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Int64 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return BitConverter.ToInt64( m_Data, iOffset );
		}
		/// <summary>
		/// Writes eight bytes in host order.
		/// </summary>
		protected void SetInt64( Int64 Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Int64 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] bValue = BitConverter.GetBytes( Value );
			Buffer.BlockCopy( bValue, 0, m_Data, iOffset, bValue.Length );
		}

		/// <summary>
		/// Unsigned two-byte read; the stored bytes are the same as for Int16, and only their
		/// interpretation differs.
		/// </summary>
		protected UInt16 GetUInt16( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( UInt16 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return BitConverter.ToUInt16( m_Data, iOffset );
		}
		/// <summary>
		/// Writes two unsigned bytes in host order.
		/// </summary>
		protected void SetUInt16( UInt16 Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( UInt16 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] bValue = BitConverter.GetBytes( Value );
			Buffer.BlockCopy( bValue, 0, m_Data, iOffset, bValue.Length );
		}

		protected UInt32 GetUInt32( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( UInt32 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return BitConverter.ToUInt32( m_Data, iOffset );
		}
		protected void SetUInt32( UInt32 Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( UInt32 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] bValue = BitConverter.GetBytes( Value );
			Buffer.BlockCopy( bValue, 0, m_Data, iOffset, bValue.Length );
		}

		protected UInt64 GetUInt64( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( UInt64 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return BitConverter.ToUInt64( m_Data, iOffset );
		}
		protected void SetUInt64( UInt64 Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( UInt64 ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] bValue = BitConverter.GetBytes( Value );
			Buffer.BlockCopy( bValue, 0, m_Data, iOffset, bValue.Length );
		}

		/// <summary>
		/// Reads an IEEE 754 single from four bytes in host order.
		/// </summary>
		protected Single GetSingle( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Single ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return BitConverter.ToSingle( m_Data, iOffset );
		}
		protected void SetSingle( Single Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Single ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] bValue = BitConverter.GetBytes( Value );
			Buffer.BlockCopy( bValue, 0, m_Data, iOffset, bValue.Length );
		}

		/// <summary>
		/// Reads an eight-byte IEEE 754 double in host order.
		/// </summary>
		protected Double GetDouble( int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Double ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			return BitConverter.ToDouble( m_Data, iOffset );
		}
		protected void SetDouble( Double Value, int iOffset )
		{
			if( iOffset + Marshal.SizeOf( typeof( Double ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] bValue = BitConverter.GetBytes( Value );
			Buffer.BlockCopy( bValue, 0, m_Data, iOffset, bValue.Length );
		}

		/// <summary>
		/// Decodes iLength bytes as ASCII and stops at the first NUL, so the bytes "AB\0C" give
		/// "AB". With no NUL, all iLength characters come back; the bounds check covers only those
		/// iLength bytes.
		/// </summary>
		protected String GetString( int iOffset, int iLength )
		{
			if( iOffset + iLength > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			String Temp = System.Text.Encoding.ASCII.GetString( m_Data, iOffset, iLength );
			int iEnd = Temp.IndexOf( '\0' );
			return iEnd < 0 ? Temp : Temp.Substring( 0, iEnd );
		}
		/// <summary>
		/// Writes Value as ASCII followed by a NUL terminator, which is appended when Value has
		/// none. The length check counts the terminator, so "AB" at offset 4 needs bytes 4 to 6.
		/// Bytes after the written text keep their old contents, and Encoding.ASCII encodes
		/// characters outside ASCII as '?'.
		/// </summary>
		protected void SetString( String Value, int iOffset )
		{
			if( Value.IndexOf( '\0' ) == -1 )
			{
				Value += '\0';
			}
			if( iOffset + Value.Length > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] bValue = System.Text.Encoding.ASCII.GetBytes( Value );
			Buffer.BlockCopy( bValue, 0, m_Data, iOffset, bValue.Length );
		}


		/// <summary>
		/// Copies iElements bytes starting at iOffset into a new array; the check guards that
		/// source range.
		/// </summary>
		protected Byte[] GetByteArray( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Byte ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Byte[] Values = new Byte[iElements];
			Buffer.BlockCopy( m_Data, iOffset, Values, 0, iElements );
			return Values;
		}
		/// <summary>
		/// Writes at most iElements bytes. A shorter Values array fills only its own length and
		/// leaves the rest as it was, while a longer one is cut to iElements.
		/// </summary>
		protected void SetByteArray( Byte[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Byte ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Buffer.BlockCopy( Values, 0, m_Data, iOffset, Math.Min( iElements, Values.Length ) );
		}

		/// <summary>
		/// Buffer.BlockCopy copies raw bytes between primitive arrays, so signed values come back
		/// with the same bit patterns.
		/// </summary>
		protected SByte[] GetSByteArray( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( SByte ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			SByte[] Values = new SByte[iElements];
			Buffer.BlockCopy( m_Data, iOffset, Values, 0, iElements );
			return Values;
		}
		/// <summary>
		/// Same truncation rule as SetByteArray.
		/// </summary>
		protected void SetSByteArray( SByte[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( SByte ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Buffer.BlockCopy( Values, 0, m_Data, iOffset, Math.Min( iElements, Values.Length ) );
		}

		/// <summary>
		/// Element i is read from iOffset + 2 * i. For iOffset 8 and 3 elements that is bytes 8 to
		/// 13, all of which must lie inside the buffer.
		/// </summary>
		protected Int16[] GetInt16Array( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Int16 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Int16[] Values = new Int16[iElements];
			for( int i = 0; i < iElements; i++ )
			{
				Values[i] = BitConverter.ToInt16( m_Data, iOffset + ( Marshal.SizeOf( typeof( Int16 ) ) * i ) );
			}

			return Values;
		}
		/// <summary>
		/// Writes Values[0] through Values[iElements - 1] at two-byte steps. Unlike the byte-array
		/// setters, Values must hold at least iElements items; a shorter array throws part way,
		/// after the earlier elements are already written.
		/// </summary>
		protected void SetInt16Array( Int16[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Int16 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			for( int i = 0; i < iElements; i++ )
			{
				Byte[] bValue = BitConverter.GetBytes( Values[i] );
				Buffer.BlockCopy( bValue, 0, m_Data, iOffset + ( Marshal.SizeOf( typeof( Int16 ) ) * i ), bValue.Length );
			}
		}

		/// <summary>
		/// Four-byte stride: element i starts at iOffset + 4 * i.
		/// </summary>
		protected Int32[] GetInt32Array( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Int32 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Int32[] Values = new Int32[iElements];
			for( int i = 0; i < iElements; i++ )
			{
				Values[i] = BitConverter.ToInt32( m_Data, iOffset + ( Marshal.SizeOf( typeof( Int32 ) ) * i ) );
			}

			return Values;
		}
		/// <summary>
		/// Same pattern as SetInt16Array, with a four-byte stride.
		/// </summary>
		protected void SetInt32Array( Int32[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Int32 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			for( int i = 0; i < iElements; i++ )
			{
				Byte[] bValue = BitConverter.GetBytes( Values[i] );
				Buffer.BlockCopy( bValue, 0, m_Data, iOffset + ( Marshal.SizeOf( typeof( Int32 ) ) * i ), bValue.Length );
			}
		}

		/// <summary>
		/// Eight-byte stride, so 2 elements at offset 16 need a buffer of at least 32 bytes.
		/// </summary>
		protected Int64[] GetInt64Array( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Int64 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Int64[] Values = new Int64[iElements];
			for( int i = 0; i < iElements; i++ )
			{
				Values[i] = BitConverter.ToInt64( m_Data, iOffset + ( Marshal.SizeOf( typeof( Int64 ) ) * i ) );
			}

			return Values;
		}
		/// <summary>
		/// Eight-byte stride; Values must hold at least iElements items.
		/// </summary>
		protected void SetInt64Array( Int64[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Int64 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			for( int i = 0; i < iElements; i++ )
			{
				Byte[] bValue = BitConverter.GetBytes( Values[i] );
				Buffer.BlockCopy( bValue, 0, m_Data, iOffset + ( Marshal.SizeOf( typeof( Int64 ) ) * i ), bValue.Length );
			}
		}


		/// <summary>
		/// Two-byte stride, read as unsigned values.
		/// </summary>
		protected UInt16[] GetUInt16Array( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( UInt16 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			UInt16[] Values = new UInt16[iElements];
			for( int i = 0; i < iElements; i++ )
			{
				Values[i] = BitConverter.ToUInt16( m_Data, iOffset + ( Marshal.SizeOf( typeof( UInt16 ) ) * i ) );
			}

			return Values;
		}
		protected void SetUInt16Array( UInt16[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( UInt16 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			for( int i = 0; i < iElements; i++ )
			{
				Byte[] bValue = BitConverter.GetBytes( Values[i] );
				Buffer.BlockCopy( bValue, 0, m_Data, iOffset + ( Marshal.SizeOf( typeof( UInt16 ) ) * i ), bValue.Length );
			}
		}

		/// <summary>
		/// Four-byte stride, read as unsigned values.
		/// </summary>
		protected UInt32[] GetUInt32Array( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( UInt32 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			UInt32[] Values = new UInt32[iElements];
			for( int i = 0; i < iElements; i++ )
			{
				Values[i] = BitConverter.ToUInt32( m_Data, iOffset + ( Marshal.SizeOf( typeof( UInt32 ) ) * i ) );
			}

			return Values;
		}
		protected void SetUInt32Array( UInt32[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( UInt32 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			for( int i = 0; i < iElements; i++ )
			{
				Byte[] bValue = BitConverter.GetBytes( Values[i] );
				Buffer.BlockCopy( bValue, 0, m_Data, iOffset + ( Marshal.SizeOf( typeof( UInt32 ) ) * i ), bValue.Length );
			}
		}

		/// <summary>
		/// Eight-byte stride, read as unsigned values.
		/// </summary>
		protected UInt64[] GetUInt64Array( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( UInt64 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			UInt64[] Values = new UInt64[iElements];
			for( int i = 0; i < iElements; i++ )
			{
				Values[i] = BitConverter.ToUInt64( m_Data, iOffset + ( Marshal.SizeOf( typeof( UInt64 ) ) * i ) );
			}

			return Values;
		}
		protected void SetUInt64Array( UInt64[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( UInt64 ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			for( int i = 0; i < iElements; i++ )
			{
				Byte[] bValue = BitConverter.GetBytes( Values[i] );
				Buffer.BlockCopy( bValue, 0, m_Data, iOffset + ( Marshal.SizeOf( typeof( UInt64 ) ) * i ), bValue.Length );
			}
		}


		/// <summary>
		/// Four-byte stride of host-order IEEE 754 singles.
		/// </summary>
		protected Single[] GetSingleArray( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Single ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Single[] Values = new Single[iElements];
			for( int i = 0; i < iElements; i++ )
			{
				Values[i] = BitConverter.ToSingle( m_Data, iOffset + ( Marshal.SizeOf( typeof( Single ) ) * i ) );
			}

			return Values;
		}
		protected void SetSingleArray( Single[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Single ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			for( int i = 0; i < iElements; i++ )
			{
				Byte[] bValue = BitConverter.GetBytes( Values[i] );
				Buffer.BlockCopy( bValue, 0, m_Data, iOffset + ( Marshal.SizeOf( typeof( Single ) ) * i ), bValue.Length );
			}
		}

		/// <summary>
		/// Eight-byte stride of doubles; the check multiplies iElements by 8 before comparing with
		/// the buffer length.
		/// </summary>
		protected Double[] GetDoubleArray( int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Double ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			Double[] Values = new Double[iElements];
			for( int i = 0; i < iElements; i++ )
			{
				Values[i] = BitConverter.ToDouble( m_Data, iOffset + ( Marshal.SizeOf( typeof( Double ) ) * i ) );
			}

			return Values;
		}
		/// <summary>
		/// Writes each double's eight bytes in turn; Values must hold at least iElements items.
		/// </summary>
		protected void SetDoubleArray( Double[] Values, int iOffset, int iElements )
		{
			if( iOffset + ( iElements * Marshal.SizeOf( typeof( Double ) ) ) > m_Data.Length )
			{
				throw new ArgumentOutOfRangeException( "The requested part of the array is outside the array bounds" );
			}
			for( int i = 0; i < iElements; i++ )
			{
				Byte[] bValue = BitConverter.GetBytes( Values[i] );
				Buffer.BlockCopy( bValue, 0, m_Data, iOffset + ( Marshal.SizeOf( typeof( Double ) ) * i ), bValue.Length );
			}
		}
	}
}
