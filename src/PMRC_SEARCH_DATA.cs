namespace DRAVEVIO.Robotics.Processes.PickMaster {
    using System;
    using System.Windows.Forms;
    using DRAVEVIO.Robotics.Controllers;

    /// <summary><para>Represents remote representation of C# struct PMRC_SEARCH_DATA.</para><para>For more information, please see the PickMaster 5 Application Manual (3HAC022076-801) or PickMaster 5 Online Programming (3HAC022520-001).</para></summary>
    public class PMRC_SEARCH_DATA : PMStructBase , ICloneable
    {
        /// <summary>Defines the size of the current struct on controller side.</summary>
        private const int PMRC_SEARCH_DATASize = 212;
        
        /// <summary>Defines the local offset of the search_name field.</summary>
        private const int search_nameOffset = 0;

        /// <summary>Defines the length of the search_name field.</summary>
        private const int search_nameLength = 100;
        
        /// <summary>Defines the local offset of the stop_type field.</summary>
        private const int stop_typeOffset = 100;

        /// <summary>Defines the length of the stop_type field.</summary>
        private const int stop_typeLength = 4;
        
        /// <summary>Defines the local offset of the signal_name field.</summary>
        private const int signal_nameOffset = 104;

        /// <summary>Defines the length of the signal_name field.</summary>
        private const int signal_nameLength = 100;
        
        /// <summary>Defines the local offset of the type field.</summary>
        private const int typeOffset = 204;

        /// <summary>Defines the length of the type field.</summary>
        private const int typeLength = 4;
        
        /// <summary>Defines the local offset of the iotrigg_type field.</summary>
        private const int iotrigg_typeOffset = 208;

        /// <summary>Defines the length of the iotrigg_type field.</summary>
        private const int iotrigg_typeLength = 4;

        /// <summary>Internal holder of the readonly PMRC_STRING search_name <see cref="search_name"/> field.</summary>
        private PMRC_STRING m_search_name = new PMRC_STRING();

        /// <summary>Internal holder of the readonly PMRC_STRING signal_name <see cref="signal_name"/> field.</summary>
        private PMRC_STRING m_signal_name = new PMRC_STRING();
        
        /// <summary>Creates a new instance of the PMRC_SEARCH_DATA class.</summary>
        public PMRC_SEARCH_DATA() : base(PMRC_SEARCH_DATASize)
        {
        }
        
        /// <summary>Creates a new instance of the PMRC_SEARCH_DATA class.</summary>
        public PMRC_SEARCH_DATA(byte[] Data) : base(Data, PMRC_SEARCH_DATASize)
        {
        }
                
        /// <summary>Gets the size of this object on the controller side.</summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_SEARCH_DATASize;
            }
        }

        /// <summary>Gets the value of field search_name of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING search_name
        {
            get
            {
                return m_search_name;
            }
        }

        /// <summary>Gets/Sets the value of field stop_type of type RAPID enumeration (PMRC_SEARCH_STOP_TYPE.</summary>
        public PMRC_SEARCH_STOP_TYPE stop_type
        {
            get
            {
                return (PMRC_SEARCH_STOP_TYPE)GetInt32(stop_typeOffset);
            }
            set
            {
                SetInt32((int)value, stop_typeOffset);
            }
        }

        /// <summary>Gets the value of field signal_name of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING signal_name
        {
            get
            {
                return m_signal_name;
            }
        }

        /// <summary>Gets/Sets the value of field type of type RAPID enumeration (PMRC_SEARCH_TYPE.</summary>
        public PMRC_SEARCH_TYPE type
        {
            get
            {
                return (PMRC_SEARCH_TYPE)GetInt32(typeOffset);
            }
            set
            {
                SetInt32((int)value, typeOffset);
            }
        }

        /// <summary>Gets/Sets the value of field iotrigg_type of type RAPID enumeration (PMRC_IOTRIGG_TYPE.</summary>
        public PMRC_IOTRIGG_TYPE iotrigg_type
        {
            get
            {
                return (PMRC_IOTRIGG_TYPE)GetInt32(iotrigg_typeOffset);
            }
            set
            {
                SetInt32((int)value, iotrigg_typeOffset);
            }
        }

        /// <summary>Swaps the endianess in case it was unpacked in network order</summary>
        /// <param name="bHostToNetwork">Boolean indicating where the endianess is in local order or in network order.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            // Each of the three enums is swapped as a 32-bit int, and both strings swap
            // themselves.
            search_name.EndianSwap(bHostToNetwork);
            stop_type = (PMRC_SEARCH_STOP_TYPE) EndianSwap((int)stop_type, bHostToNetwork);
            signal_name.EndianSwap(bHostToNetwork);
            type = (PMRC_SEARCH_TYPE) EndianSwap((int)type, bHostToNetwork);
            iotrigg_type = (PMRC_IOTRIGG_TYPE) EndianSwap((int)iotrigg_type, bHostToNetwork);
        }
        
        /// <summary>Performs a clone of this object. Makes a clone of all fields aswell.</summary>
        public object Clone()
        {
            // The clone is built from packed bytes, so it owns separate copies of both strings.
            return new PMRC_SEARCH_DATA(this.Pack());
        }
        
        /// <summary>Constructs a PMRC_SEARCH_DATA object from a byte array representation (unpacked object)</summary>
        /// <param name="Data">The source data in network byte order.</param>
        public static explicit operator PMRC_SEARCH_DATA(byte[] Data)
        {
            return new PMRC_SEARCH_DATA(Data);
        }
        
        /// <summary>Constructs a byte array representation (unpacked object) from a PMRC_SEARCH_DATA object</summary>
        /// <param name="l_PMRC_SEARCH_DATA">The source object.</param>
        public static explicit operator byte[](PMRC_SEARCH_DATA l_PMRC_SEARCH_DATA)
        {
            return l_PMRC_SEARCH_DATA.Pack();
        }
        
        /// <summary>Packs the local object data into a byte array.</summary>
        /// <param name="bRequestNetworkByteOrder">Boolean indicating it the byte order should be arranged network order</param>
        /// <returns>Returns the newly created byte array</returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // The integer fields are swapped in m_Data before the strings are copied in, and
                // the swap is undone once the snapshot exists.
                EndianSwap(true);
            }
            // The two string slots are 0 to 99 and 104 to 203, and stop_type sits in bytes 100 to
            // 103 between them.
            Buffer.BlockCopy(m_search_name.Pack(), 0, m_Data, search_nameOffset, search_nameLength);
            Buffer.BlockCopy(m_signal_name.Pack(), 0, m_Data, signal_nameOffset, signal_nameLength);

            // This snapshot in network order is the value returned, and this object is swapped
            // back below.
            byte[] TPackData = (byte[]) m_Data.Clone();
            if (bRequestNetworkByteOrder)
            {
                EndianSwap(false);
            }
            return TPackData;
        }

        /// <summary>Unpacks a byte array into local fields</summary>
        /// <param name="Data">The byte array</param>
        /// <param name="bIsNetworkByteOrder">Boolean indicating it the byte order is in network order</param>
        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // The buffer must be exactly 212 bytes, which is two 100-byte strings plus three
            // 4-byte enums.
            if (Data.Length != ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            m_search_name = new PMRC_STRING(GetByteArray(search_nameOffset, search_nameLength));
            // Each string is rebuilt from its own slot, so both old string objects are replaced.
            m_signal_name = new PMRC_STRING(GetByteArray(signal_nameOffset, signal_nameLength));

            if (bIsNetworkByteOrder)
            {
                // This runs after both strings are rebuilt, so they are swapped together with the
                // enums.
                EndianSwap(false);
            }
        }
    }
}
