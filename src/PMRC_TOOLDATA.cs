namespace DRAVEVIO.Robotics.Processes.PickMaster {
    using System;
    using System.Windows.Forms;
    using DRAVEVIO.Robotics.Controllers;

    /// <summary><para>Represents remote representation of C# struct PMRC_TOOLDATA.</para><para>For more information, please see the PickMaster 5 Application Manual (3HAC022076-801) or PickMaster 5 Online Programming (3HAC022520-001).</para></summary>
    public class PMRC_TOOLDATA : PMStructBase , ICloneable
    {
        /// <summary>Defines the size of the current struct on controller side.</summary>
        private const int PMRC_TOOLDATASize = 216;
        
        /// <summary>Defines the local offset of the tool_index_name field.</summary>
        private const int tool_index_nameOffset = 0;

        /// <summary>Defines the length of the tool_index_name field.</summary>
        private const int tool_index_nameLength = 100;
        
        /// <summary>Defines the local offset of the tool_name field.</summary>
        private const int tool_nameOffset = 100;

        /// <summary>Defines the length of the tool_name field.</summary>
        private const int tool_nameLength = 100;
        
        /// <summary>Defines the local offset of the empty_size_z field.</summary>
        private const int empty_size_zOffset = 200;

        /// <summary>Defines the length of the empty_size_z field.</summary>
        private const int empty_size_zLength = 4;
        
        /// <summary>Defines the local offset of the loaded_size_z field.</summary>
        private const int loaded_size_zOffset = 204;

        /// <summary>Defines the length of the loaded_size_z field.</summary>
        private const int loaded_size_zLength = 4;
        
        /// <summary>Defines the local offset of the add_product_to_loaded_size_z field.</summary>
        private const int add_product_to_loaded_size_zOffset = 208;

        /// <summary>Defines the length of the add_product_to_loaded_size_z field.</summary>
        private const int add_product_to_loaded_size_zLength = 4;
        
        /// <summary>Defines the local offset of the grip_location_mode field.</summary>
        private const int grip_location_modeOffset = 212;

        /// <summary>Defines the length of the grip_location_mode field.</summary>
        private const int grip_location_modeLength = 4;

        /// <summary>Internal holder of the readonly PMRC_STRING tool_index_name <see cref="tool_index_name"/> field.</summary>
        private PMRC_STRING m_tool_index_name = new PMRC_STRING();

        /// <summary>Internal holder of the readonly PMRC_STRING tool_name <see cref="tool_name"/> field.</summary>
        private PMRC_STRING m_tool_name = new PMRC_STRING();
        
        /// <summary>Creates a new instance of the PMRC_TOOLDATA class.</summary>
        public PMRC_TOOLDATA() : base(PMRC_TOOLDATASize)
        {
        }
        
        /// <summary>Creates a new instance of the PMRC_TOOLDATA class.</summary>
        public PMRC_TOOLDATA(byte[] Data) : base(Data, PMRC_TOOLDATASize)
        {
        }
                
        /// <summary>Gets the size of this object on the controller side.</summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_TOOLDATASize;
            }
        }

        /// <summary>Gets the value of field tool_index_name of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING tool_index_name
        {
            get
            {
                return m_tool_index_name;
            }
        }

        /// <summary>Gets the value of field tool_name of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING tool_name
        {
            get
            {
                return m_tool_name;
            }
        }

        /// <summary>Gets/Sets the value of field empty_size_z of type RAPID num (struct index).</summary>
        public float empty_size_z
        {
          get
          {
              return GetSingle(empty_size_zOffset);
          }
          set
          {
              SetSingle(value, empty_size_zOffset);
          }
        }

        /// <summary>Gets/Sets the value of field loaded_size_z of type RAPID num (struct index).</summary>
        public float loaded_size_z
        {
          get
          {
              return GetSingle(loaded_size_zOffset);
          }
          set
          {
              SetSingle(value, loaded_size_zOffset);
          }
        }

        /// <summary>Gets/Sets the value of field add_product_to_loaded_size_z of type RAPID bool (struct index).</summary>
        public bool add_product_to_loaded_size_z
        {
          get
          {
              return GetBoolean(add_product_to_loaded_size_zOffset);
          }
          set
          {
              SetBoolean(value, add_product_to_loaded_size_zOffset);
          }
        }

        /// <summary>Gets/Sets the value of field grip_location_mode of type RAPID enumeration (PMRC_TOOL_GRIPLOCATIONMODE.</summary>
        public PMRC_TOOL_GRIPLOCATIONMODE grip_location_mode
        {
            get
            {
                return (PMRC_TOOL_GRIPLOCATIONMODE)GetInt32(grip_location_modeOffset);
            }
            set
            {
                SetInt32((int)value, grip_location_modeOffset);
            }
        }

        /// <summary>Swaps the endianess in case it was unpacked in network order</summary>
        /// <param name="bHostToNetwork">Boolean indicating where the endianess is in local order or in network order.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            // Each string swaps its own bytes; its contents reach m_Data only when Pack copies the
            // string back over its 100-byte slot.
            tool_index_name.EndianSwap(bHostToNetwork);
            tool_name.EndianSwap(bHostToNetwork);
            // Only the enum is swapped here, while the two float fields and the bool stay in the
            // order they have in m_Data.
            grip_location_mode = (PMRC_TOOL_GRIPLOCATIONMODE) EndianSwap((int)grip_location_mode, bHostToNetwork);
        }
        
        /// <summary>Performs a clone of this object. Makes a clone of all fields aswell.</summary>
        public object Clone()
        {
            // Packing into a new buffer gives the clone its own byte array and freshly built
            // strings, so changes to the copy never reach this object.
            return new PMRC_TOOLDATA(this.Pack());
        }
        
        /// <summary>Constructs a PMRC_TOOLDATA object from a byte array representation (unpacked object)</summary>
        /// <param name="Data">The source data in network byte order.</param>
        public static explicit operator PMRC_TOOLDATA(byte[] Data)
        {
            return new PMRC_TOOLDATA(Data);
        }
        
        /// <summary>Constructs a byte array representation (unpacked object) from a PMRC_TOOLDATA object</summary>
        /// <param name="l_PMRC_TOOLDATA">The source object.</param>
        public static explicit operator byte[](PMRC_TOOLDATA l_PMRC_TOOLDATA)
        {
            return l_PMRC_TOOLDATA.Pack();
        }
        
        /// <summary>Packs the local object data into a byte array.</summary>
        /// <param name="bRequestNetworkByteOrder">Boolean indicating it the byte order should be arranged network order</param>
        /// <returns>Returns the newly created byte array</returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // The swap rewrites the fields in place inside m_Data, so the buffer stays in
                // network order until the second swap below.
                EndianSwap(true);
            }
            // The string slots have to be copied in after the swap and before the clone, or the
            // output would hold stale or host-order string bytes.
            Buffer.BlockCopy(m_tool_index_name.Pack(), 0, m_Data, tool_index_nameOffset, tool_index_nameLength);
            Buffer.BlockCopy(m_tool_name.Pack(), 0, m_Data, tool_nameOffset, tool_nameLength);

            // The clone is taken before swapping back, so the caller gets network order while this
            // object returns to host order.
            byte[] TPackData = (byte[]) m_Data.Clone();
            if (bRequestNetworkByteOrder)
            {
                // Swapping with false undoes the earlier swap, which leaves the object as it was
                // before Pack was called.
                EndianSwap(false);
            }
            return TPackData;
        }

        /// <summary>Unpacks a byte array into local fields</summary>
        /// <param name="Data">The byte array</param>
        /// <param name="bIsNetworkByteOrder">Boolean indicating it the byte order is in network order</param>
        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // The buffer must be exactly 216 bytes, which is 2 x 100 for the strings plus 4 x 4
            // for the scalar fields.
            if (Data.Length != ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            // The numeric fields are read straight from m_Data, so copying the whole buffer in
            // first fills them all at once.
            Data.CopyTo(m_Data, 0);
            // The strings are rebuilt from their slots after the copy, so any previous string
            // objects are replaced and not updated.
            m_tool_index_name = new PMRC_STRING(GetByteArray(tool_index_nameOffset, tool_index_nameLength));
            m_tool_name = new PMRC_STRING(GetByteArray(tool_nameOffset, tool_nameLength));

            if (bIsNetworkByteOrder)
            {
                // Swapping with false turns network order into host order, once the strings exist
                // to swap themselves.
                EndianSwap(false);
            }
        }
    }
}
