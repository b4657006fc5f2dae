/*
 * Builds and parses the byte messages for the PM record types. CreateMessages packs records into
 * one block: a message header (element count and offsets), then for each record a data element
 * header naming its PMRC_METHOD and size, followed by the record bytes, all in network order.
 * CreateDownLinkMessage puts a little-endian downlink header in front of any payload. In the other
 * direction, GetUplinkMessages strips the uplink header, GetPMRCMessages walks the offsets with
 * bounds checks, and GetPMRCMessageElement rebuilds each record from its type name.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	public class CommObject
	{
		/// <summary>
		/// Reverses the two bytes of a 16-bit value: 0x1234 becomes 0x3412.
		/// </summary>
		private static Int16 EndianSwap( Int16 Value )
		{
			return (Int16)( ( ( Value << 8 ) & 0xFF00 ) | ( ( Value >> 8 ) & 0x00FF ) );
		}

		/// <summary>
		/// Reverses all four bytes by swapping within and between the 16-bit halves: 0x11223344
		/// becomes 0x44332211.
		/// </summary>
		private static Int32 EndianSwap( Int32 Value )
		{
			return (int)( ( EndianSwap( (Int16)Value ) & 0x0000FFFF ) << 16 | ( EndianSwap( (Int16)( Value >> 16 ) ) & 0x0000FFFF ) );
		}

		/// <summary>
		/// Reverses all eight bytes the same way, using the 32-bit swap on each half and exchanging
		/// the halves.
		/// </summary>
		private static Int64 EndianSwap( Int64 Value )
		{
			return ( ( (long)EndianSwap( (Int32)Value ) & 0x00000000FFFFFFFF ) << 32 ) | ( ( (long)EndianSwap( (Int32)( Value >> 32 ) ) & 0x00000000FFFFFFFF ) );
		}

		/// <summary>
		/// Swaps the four header fields in place, and only on a big-endian host. On a little-endian
		/// host the two header types pass through unchanged, while any other type throws whatever
		/// the host order is.
		/// </summary>
		public static void LittleEndianToHostOrder( PMStructBase PM )
		{
			if ( PM is DOWNLINK_HEADER )
			{
				if ( !BitConverter.IsLittleEndian )
				{
					DOWNLINK_HEADER DL = (DOWNLINK_HEADER)PM;
					DL.did = EndianSwap( DL.did );
					DL.user_def = EndianSwap( DL.user_def );
					DL.user_data = EndianSwap( DL.user_data );
					DL.data_size = EndianSwap( DL.data_size );
				}
			}
			else if ( PM is UPLINK_HEADER )
			{
				if ( !BitConverter.IsLittleEndian )
				{
					UPLINK_HEADER UL = (UPLINK_HEADER)PM;
					UL.source_type = EndianSwap( UL.source_type );
					UL.user_def = EndianSwap( UL.user_def );
					UL.user_data = EndianSwap( UL.user_data );
					UL.data_size = EndianSwap( UL.data_size );
				}
			}
			else
			{
				throw new Exception( "Un unsuported type was passed as a parameter to the LittleEndianToHostOrder function.\nThe type passed was: " + PM.ToString() );
			}
		}

		/// <summary>
		/// Reuses the same routine because reversing bytes is its own inverse.
		/// </summary>
		public static void HostToLittleEndianOrder( PMStructBase PM )
		{
			LittleEndianToHostOrder( PM );
		}

		/// <summary>
		/// Enum members are public static fields, so the value is read by reflection and converted
		/// to Int32. An unknown name leaves GetField null, and the resulting exception is rewrapped
		/// with the field and enum names.
		/// </summary>
		private static Int32 GetEnumValue( Type EnumType, string sField )
		{
			Int32 iValue = 0;
			try
			{
				iValue = (Int32)Convert.ChangeType( EnumType.GetField( sField, BindingFlags.Static | BindingFlags.Public ).GetValue( null ), typeof( Int32 ) );
			}
			catch( Exception e )
			{
				throw new Exception( "The field " + sField + " was not found in the " + EnumType.ToString() + " enumeration." + 
					"\nThis is usally due to that there is no match in the PMRC_METHOD enumeration for the structure passed to" +
					"\nthe CreateMessage function." +
					"\nCheck this with Jane Doe.", e );
			}
			return iValue;
		}

		public static byte[] CreateMessages( params PMStructBase[] PMs )
		{
			if ( PMs == null || PMs.Length == 0 )
			{
				throw new ArgumentException( "There must be at least one PMStructBase passed to the CreateMessages function.", "PMs" );
			}
			// More than pmrc_max_number_of_data_elements records are rejected before anything is
			// packed.
			if ( PMs.Length > Constants_pmrc_d.pmrc_max_number_of_data_elements )
			{
				throw new ArgumentException( "The number of elements in the array passed to the CreateMessages function was " + PMs.Length +
					" which exceeds the defined limit of " + Constants_pmrc_d.pmrc_max_number_of_data_elements + " elements", "PMs" );
			}
			
			PMRC_DATA_ELEMENT_TYPE data_type = new PMRC_DATA_ELEMENT_TYPE();
			{
				int totalSize = 0;
				foreach (PMStructBase PM in PMs)
				{
					totalSize += data_type.ObjectSize + PM.ObjectSize;
				}

				PMRC_MESSAGE_HEADER messageHeader = new PMRC_MESSAGE_HEADER();
				{
					byte[] OutArray = new byte[totalSize + messageHeader.ObjectSize];
					{
						int data_size = messageHeader.ObjectSize;
						foreach ( PMStructBase PM in PMs )
						{
							// Offsets count from the end of the message header. With, say, a
							// 6-byte element header and records of 8 and 12 bytes, the offsets are
							// 0 and 6 + 8 = 14.
							messageHeader.offset[ messageHeader.number_of_elements ] = (UInt16)( data_size - messageHeader.ObjectSize );
							messageHeader.number_of_elements++;
							// The enum member name is the ToString text with every "_PARAM"
							// removed and everything up to the last '.' cut off, so
							// "A.B.FOO_PARAM_X" becomes "FOO_X"; GetPMRCMessageElement reverses
							// this when reading.
							string MethodName = PM.ToString().Replace( "_PARAM", "" );
							MethodName = MethodName.Substring( MethodName.LastIndexOf( '.' ) + 1, MethodName.Length - MethodName.LastIndexOf( '.' ) - 1 );
							data_type.data_type = (PMRC_METHOD)GetEnumValue( typeof( PMRC_METHOD ), MethodName );
							data_type.data_size = (UInt16)PM.ObjectSize;
							// Pack(true) gives network byte order, which matches the UnPack(...,
							// true) calls on the reading side.
							data_type.Pack( true ).CopyTo( OutArray, data_size );
							data_size += data_type.ObjectSize;
							PM.Pack( true ).CopyTo( OutArray, data_size );
							data_size += PM.ObjectSize;
						}
						// Packed last because the count and offsets are only complete after the
						// loop; its bytes fill the space reserved at index 0.
						messageHeader.Pack( true ).CopyTo( OutArray, 0 );
						return OutArray;
					}
				}
			}
		}

		/// <summary>
		/// Copies Data unchanged after a downlink header carrying procId and lMsgType; the size
		/// limit counts the header as well as Data.
		/// </summary>
		public static byte[] CreateDownLinkMessage( Int32 procId, Int32 lMsgType, Byte[] Data )
		{
			DOWNLINK_HEADER Header = new DOWNLINK_HEADER();
			long iSize = ( Header.ObjectSize + Data.Length );
			if ( iSize > Constants_downlink_d.downlink_max_data_size )
			{
				throw new Exception( "The data size will exceed the limit of 4096 byte in one message.\nThis is due to that the size of the Data array passed to the Write function is to large." );
			}

			Header.did = (int)DOWNLINK_DID.PEVENTTS_LOW_DID;
			Header.user_def = procId;
			Header.user_data = lMsgType;
			Header.data_size = Data.Length;

			HostToLittleEndianOrder( Header );

			byte[] OutArray = new byte[ iSize ];
			// The header fields were made little-endian above, which does nothing on little-endian
			// hosts, and Pack() adds no network swap, so that conversion is the only reordering.
			Header.Pack().CopyTo( OutArray, 0 );
			Data.CopyTo( OutArray, Header.ObjectSize );

			return OutArray;
		}

		public static PMStructBase[] GetUplinkMessages( byte[] UplinkMessage )
		{
			UPLINK_HEADER Header = new UPLINK_HEADER();
			Byte[] bHeader = new byte[Header.ObjectSize];
			// A message shorter than the header makes Buffer.BlockCopy throw.
			Buffer.BlockCopy( UplinkMessage, 0, bHeader, 0, Header.ObjectSize );
			// Header bytes are taken as little-endian: they are unpacked with no swap, then
			// converted to host order.
			Header.UnPack( bHeader );
			LittleEndianToHostOrder( Header );
			// Bytes beyond data_size are ignored. A negative data_size, or one larger than what
			// follows the header, throws before anything is copied.
			if ( Header.data_size < 0 || Header.data_size > UplinkMessage.Length - Header.ObjectSize )
			{
				throw new ArgumentException( "The data size in the uplink header does not match the length of the received message.", "UplinkMessage" );
			}
			bHeader = new byte[ Header.data_size ];
			Buffer.BlockCopy( UplinkMessage, Header.ObjectSize, bHeader, 0, Header.data_size );
			return GetPMRCMessages( bHeader );
		}

		private static PMStructBase[] GetPMRCMessages( byte[] PMRC_Message )
		{
			PMRC_MESSAGE_HEADER messageHeader = new PMRC_MESSAGE_HEADER();
			byte[] PMRC_Message_Header_Bytes = new byte[messageHeader.ObjectSize];
			Buffer.BlockCopy( PMRC_Message, 0, PMRC_Message_Header_Bytes, 0, messageHeader.ObjectSize );
			messageHeader.UnPack( PMRC_Message_Header_Bytes, true );

			// The count indexes offset, so it must not exceed that array's length.
			if ( messageHeader.number_of_elements < 0 || messageHeader.number_of_elements > messageHeader.offset.Length )
			{
				throw new ArgumentException( "The number of elements in the PMRC message header is out of range.", "PMRC_Message" );
			}

			PMStructBase[] AnswerData = new PMStructBase[messageHeader.number_of_elements];
			for ( int i = 0; i < messageHeader.number_of_elements; i++ )
			{
				PMRC_DATA_ELEMENT_TYPE PMRC_DataElement = new PMRC_DATA_ELEMENT_TYPE();
				// Summed in long so that a large offset cannot overflow. With a 20-byte message
				// header and offset 30, the element header starts at byte 50.
				long lElementStart = (long)messageHeader.ObjectSize + (long)messageHeader.offset[ i ];
				if ( lElementStart + PMRC_DataElement.ObjectSize > PMRC_Message.Length )
				{
					throw new ArgumentException( "An element offset in the PMRC message header is outside the message.", "PMRC_Message" );
				}
				PMRC_Message_Header_Bytes = new byte[PMRC_DataElement.ObjectSize];
				Buffer.BlockCopy( PMRC_Message, Convert.ToInt32( messageHeader.ObjectSize + messageHeader.offset[ i ] ), PMRC_Message_Header_Bytes, 0, PMRC_DataElement.ObjectSize );
				PMRC_DataElement.UnPack( PMRC_Message_Header_Bytes, true );

				// The data_size bytes right after the element header must also end inside the
				// message.
				if ( (long)PMRC_DataElement.data_size < 0 || lElementStart + PMRC_DataElement.ObjectSize + (long)PMRC_DataElement.data_size > PMRC_Message.Length )
				{
					throw new ArgumentException( "An element size in the PMRC message is outside the message.", "PMRC_Message" );
				}
				PMRC_Message_Header_Bytes = new byte[PMRC_DataElement.data_size];
				Buffer.BlockCopy( PMRC_Message, Convert.ToInt32( messageHeader.ObjectSize + messageHeader.offset[ i ] ) + PMRC_DataElement.ObjectSize, PMRC_Message_Header_Bytes, 0, Convert.ToInt32( PMRC_DataElement.data_size ) );
				AnswerData[ i ] = GetPMRCMessageElement( PMRC_DataElement.data_type, PMRC_Message_Header_Bytes );
			}
			return AnswerData;
		}

		private static PMStructBase GetPMRCMessageElement( PMRC_METHOD Method, byte[] PMRC_DataElement )
		{
			string MethodName = Method.ToString();
			// Inserts "_PARAM" before the last '_' part, reversing the rule in CreateMessages:
			// "FOO_X" becomes "FOO_PARAM_X". A name with no '_' makes Substring throw.
			MethodName = MethodName.Substring( 0, MethodName.LastIndexOf( '_' ) ) + "_PARAM" + MethodName.Substring( MethodName.LastIndexOf( '_' ), MethodName.Length - MethodName.LastIndexOf( '_' ) );
			MethodName = "DRAVEVIO.Robotics.Processes.PickMaster." + MethodName;
			// Looks in the assembly that defines PMRC_METHOD; the type needs a public
			// parameterless constructor, and a name not found there yields null.
			PMStructBase element = (PMStructBase)Method.GetType().Assembly.CreateInstance( MethodName );
			if ( element == null )
				throw new Exception( "Could not create an " + MethodName + " object." );
			// The payload must be exactly the record's ObjectSize and in network order; any other
			// length makes UnPack throw.
			element.UnPack( PMRC_DataElement, true );

			return element;
		}
	}
}
