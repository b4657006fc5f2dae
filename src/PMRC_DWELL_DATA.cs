namespace DRAVEVIO.Robotics.Processes.PickMaster {
    using System;
    using System.Windows.Forms;
    using DRAVEVIO.Robotics.Controllers;

    /// <summary><para>Represents remote representation of C# struct PMRC_DWELL_DATA.</para><para>For more information, please see the PickMaster 5 Application Manual (3HAC022076-801) or PickMaster 5 Online Programming (3HAC022520-001).</para></summary>
    public class PMRC_DWELL_DATA : PMStructBase , ICloneable
    {
        /// <summary>Defines the size of the current struct on controller side.</summary>
        private const int PMRC_DWELL_DATASize = 112;
        
        /// <summary>Defines the local offset of the dwell_name field.</summary>
        private const int dwell_nameOffset = 0;

        /// <summary>Defines the length of the dwell_name field.</summary>
        private const int dwell_nameLength = 100;
        
        /// <summary>Defines the local offset of the stop_time field.</summary>
        private const int stop_timeOffset = 100;

        /// <summary>Defines the length of the stop_time field.</summary>
        private const int stop_timeLength = 4;
        
        /// <summary>Defines the local offset of the operation_type field.</summary>
        private const int operation_typeOffset = 104;

        /// <summary>Defines the length of the operation_type field.</summary>
        private const int operation_typeLength = 4;
        
        /// <summary>Defines the local offset of the product_id field.</summary>
        private const int product_idOffset = 108;

        /// <summary>Defines the length of the product_id field.</summary>
        private const int product_idLength = 4;

        /// <summary>Internal holder of the readonly PMRC_STRING dwell_name <see cref="dwell_name"/> field.</summary>
        private PMRC_STRING m_dwell_name = new PMRC_STRING();
        
        /// <summary>Creates a new instance of the PMRC_DWELL_DATA class.</summary>
        public PMRC_DWELL_DATA() : base(PMRC_DWELL_DATASize)
        {
        }
        
        /// <summary>Creates a new instance of the PMRC_DWELL_DATA class.</summary>
        public PMRC_DWELL_DATA(byte[] Data) : base(Data, PMRC_DWELL_DATASize)
        {
        }
                
        /// <summary>Gets the size of this object on the controller side.</summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_DWELL_DATASize;
            }
        }

        /// <summary>Gets the value of field dwell_name of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING dwell_name
        {
            get
            {
                return m_dwell_name;
            }
        }

        /// <summary>Gets/Sets the value of field stop_time of type RAPID num (struct index).</summary>
        public float stop_time
        {
          get
          {
              return GetSingle(stop_timeOffset);
          }
          set
          {
              SetSingle(value, stop_timeOffset);
          }
        }

        /// <summary>Gets/Sets the value of field operation_type of type RAPID enumeration (PMRC_OPERATION_TYPE.</summary>
        public PMRC_OPERATION_TYPE operation_type
        {
            get
            {
                return (PMRC_OPERATION_TYPE)GetInt32(operation_typeOffset);
            }
            set
            {
                SetInt32((int)value, operation_typeOffset);
            }
        }

        /// <summary>Gets/Sets the value of field product_id of type RAPID num (struct index).</summary>
        public int product_id
        {
          get
          {
              return GetInt32(product_idOffset);
          }
          set
          {
              SetInt32(value, product_idOffset);
          }
        }

        /// <summary>Swaps the endianess in case it was unpacked in network order</summary>
        /// <param name="bHostToNetwork">Boolean indicating where the endianess is in local order or in network order.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            // stop_time is a float and is not swapped, and only the string and the two integer
            // fields are reversed here.
            dwell_name.EndianSwap(bHostToNetwork);
            // Casting to int and back lets the enum share the 32-bit swap used for product_id.
            operation_type = (PMRC_OPERATION_TYPE) EndianSwap((int)operation_type, bHostToNetwork);
            product_id = EndianSwap(product_id, bHostToNetwork);
        }
        
        /// <summary>Performs a clone of this object. Makes a clone of all fields aswell.</summary>
        public object Clone()
        {
            // Packing and constructing from the bytes gives the clone a separate buffer and a
            // separate name string.
            return new PMRC_DWELL_DATA(this.Pack());
        }
        
        /// <summary>Constructs a PMRC_DWELL_DATA object from a byte array representation (unpacked object)</summary>
        /// <param name="Data">The source data in network byte order.</param>
        public static explicit operator PMRC_DWELL_DATA(byte[] Data)
        {
            return new PMRC_DWELL_DATA(Data);
        }
        
        /// <summary>Constructs a byte array representation (unpacked object) from a PMRC_DWELL_DATA object</summary>
        /// <param name="l_PMRC_DWELL_DATA">The source object.</param>
        public static explicit operator byte[](PMRC_DWELL_DATA l_PMRC_DWELL_DATA)
        {
            return l_PMRC_DWELL_DATA.Pack();
        }
        
        /// <summary>Packs the local object data into a byte array.</summary>
        /// <param name="bRequestNetworkByteOrder">Boolean indicating it the byte order should be arranged network order</param>
        /// <returns>Returns the newly created byte array</returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // The two integer fields are swapped in m_Data before it is cloned, and the swap
                // is undone after the clone.
                EndianSwap(true);
            }
            // Only the name needs copying in, since the scalar fields already live in m_Data.
            Buffer.BlockCopy(m_dwell_name.Pack(), 0, m_Data, dwell_nameOffset, dwell_nameLength);

            // This snapshot is the value returned, so the swap back below leaves the returned
            // bytes untouched.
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
            // The buffer must be exactly 112 bytes, which is a 100-byte name plus three 4-byte
            // fields.
            if (Data.Length != ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            // The name is built from its own copy of bytes 0 to 99, and an earlier name object is
            // discarded.
            m_dwell_name = new PMRC_STRING(GetByteArray(dwell_nameOffset, dwell_nameLength));

            if (bIsNetworkByteOrder)
            {
                // Swapping with false brings network-ordered input to host order after the name
                // exists.
                EndianSwap(false);
            }
        }
    }
}
