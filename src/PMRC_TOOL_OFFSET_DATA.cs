namespace DRAVEVIO.Robotics.Processes.PickMaster {
    using System;
    using System.Windows.Forms;
    using DRAVEVIO.Robotics.Controllers;

    /// <summary><para>Represents remote representation of C# struct PMRC_TOOL_OFFSET_DATA.</para><para>For more information, please see the PickMaster 5 Application Manual (3HAC022076-801) or PickMaster 5 Online Programming (3HAC022520-001).</para></summary>
    public class PMRC_TOOL_OFFSET_DATA : PMStructBase , ICloneable
    {
        /// <summary>Defines the size of the current struct on controller side.</summary>
        private const int PMRC_TOOL_OFFSET_DATASize = 128;
        
        /// <summary>Defines the local offset of the tool_offset_name field.</summary>
        private const int tool_offset_nameOffset = 0;

        /// <summary>Defines the length of the tool_offset_name field.</summary>
        private const int tool_offset_nameLength = 100;
        
        /// <summary>Defines the local offset of the tool_offset_data field.</summary>
        private const int tool_offset_dataOffset = 100;

        /// <summary>Defines the length of the tool_offset_data field.</summary>
        private const int tool_offset_dataLength = 28;

        /// <summary>Internal holder of the readonly PMRC_STRING tool_offset_name <see cref="tool_offset_name"/> field.</summary>
        private PMRC_STRING m_tool_offset_name = new PMRC_STRING();

        /// <summary>Internal holder of the readonly PMRC_POSE tool_offset_data <see cref="tool_offset_data"/> field.</summary>
        private PMRC_POSE m_tool_offset_data = new PMRC_POSE();
        
        /// <summary>Creates a new instance of the PMRC_TOOL_OFFSET_DATA class.</summary>
        public PMRC_TOOL_OFFSET_DATA() : base(PMRC_TOOL_OFFSET_DATASize)
        {
        }
        
        /// <summary>Creates a new instance of the PMRC_TOOL_OFFSET_DATA class.</summary>
        public PMRC_TOOL_OFFSET_DATA(byte[] Data) : base(Data, PMRC_TOOL_OFFSET_DATASize)
        {
        }
                
        /// <summary>Gets the size of this object on the controller side.</summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_TOOL_OFFSET_DATASize;
            }
        }

        /// <summary>Gets the value of field tool_offset_name of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING tool_offset_name
        {
            get
            {
                return m_tool_offset_name;
            }
        }

        /// <summary>Gets the value of field tool_offset_data of type RAPID struct PMRC_POSE.</summary>
        public PMRC_POSE tool_offset_data
        {
            get
            {
                return m_tool_offset_data;
            }
        }

        /// <summary>Swaps the endianess in case it was unpacked in network order</summary>
        /// <param name="bHostToNetwork">Boolean indicating where the endianess is in local order or in network order.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            // Both members swap themselves, and their bytes reach m_Data only when Pack copies
            // each member back into its slot.
            tool_offset_name.EndianSwap(bHostToNetwork);
            tool_offset_data.EndianSwap(bHostToNetwork);
        }
        
        /// <summary>Performs a clone of this object. Makes a clone of all fields aswell.</summary>
        public object Clone()
        {
            // A round trip through Pack gives the clone its own buffer and new string and pose
            // members.
            return new PMRC_TOOL_OFFSET_DATA(this.Pack());
        }
        
        /// <summary>Constructs a PMRC_TOOL_OFFSET_DATA object from a byte array representation (unpacked object)</summary>
        /// <param name="Data">The source data in network byte order.</param>
        public static explicit operator PMRC_TOOL_OFFSET_DATA(byte[] Data)
        {
            return new PMRC_TOOL_OFFSET_DATA(Data);
        }
        
        /// <summary>Constructs a byte array representation (unpacked object) from a PMRC_TOOL_OFFSET_DATA object</summary>
        /// <param name="l_PMRC_TOOL_OFFSET_DATA">The source object.</param>
        public static explicit operator byte[](PMRC_TOOL_OFFSET_DATA l_PMRC_TOOL_OFFSET_DATA)
        {
            return l_PMRC_TOOL_OFFSET_DATA.Pack();
        }
        
        /// <summary>Packs the local object data into a byte array.</summary>
        /// <param name="bRequestNetworkByteOrder">Boolean indicating it the byte order should be arranged network order</param>
        /// <returns>Returns the newly created byte array</returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // The swap runs before the members are copied into m_Data, so the copied bytes are
                // already in network order.
                EndianSwap(true);
            }
            Buffer.BlockCopy(m_tool_offset_name.Pack(), 0, m_Data, tool_offset_nameOffset, tool_offset_nameLength);
            // The pose takes bytes 100 to 127, which is 28 bytes and ends exactly at the 128-byte
            // struct size.
            Buffer.BlockCopy(m_tool_offset_data.Pack(), 0, m_Data, tool_offset_dataOffset, tool_offset_dataLength);

            // The clone is taken while the data is still swapped, and the swap back below restores
            // this object.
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
            // Only a buffer of exactly 128 bytes is accepted, and any other length throws before
            // m_Data is touched.
            if (Data.Length != ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            m_tool_offset_name = new PMRC_STRING(GetByteArray(tool_offset_nameOffset, tool_offset_nameLength));
            // The pose is rebuilt from a copy of its 28-byte slot, so it does not share storage
            // with m_Data.
            m_tool_offset_data = new PMRC_POSE(GetByteArray(tool_offset_dataOffset, tool_offset_dataLength));

            if (bIsNetworkByteOrder)
            {
                // This converts to host order after both members have been rebuilt from the raw
                // bytes.
                EndianSwap(false);
            }
        }
    }
}
