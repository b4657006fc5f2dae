namespace DRAVEVIO.Robotics.Processes.PickMaster {
    using System;
    using System.Windows.Forms;
    using DRAVEVIO.Robotics.Controllers;

    /// <summary><para>Represents remote representation of C# struct PMRC_EVENT_DATA.</para><para>For more information, please see the PickMaster 5 Application Manual (3HAC022076-801) or PickMaster 5 Online Programming (3HAC022520-001).</para></summary>
    public class PMRC_EVENT_DATA : PMStructBase , ICloneable
    {
        /// <summary>Defines the size of the current struct on controller side.</summary>
        private const int PMRC_EVENT_DATASize = 226;
        
        /// <summary>Defines the local offset of the event_name field.</summary>
        private const int event_nameOffset = 0;

        /// <summary>Defines the length of the event_name field.</summary>
        private const int event_nameLength = 100;
        
        /// <summary>Defines the local offset of the event_type field.</summary>
        private const int event_typeOffset = 100;

        /// <summary>Defines the length of the event_type field.</summary>
        private const int event_typeLength = 4;
        
        /// <summary>Defines the local offset of the time field.</summary>
        private const int timeOffset = 104;

        /// <summary>Defines the length of the time field.</summary>
        private const int timeLength = 4;
        
        /// <summary>Defines the local offset of the dist field.</summary>
        private const int distOffset = 108;

        /// <summary>Defines the length of the dist field.</summary>
        private const int distLength = 4;
        
        /// <summary>Defines the local offset of the proc_id field.</summary>
        private const int proc_idOffset = 112;

        /// <summary>Defines the length of the proc_id field.</summary>
        private const int proc_idLength = 2;
        
        /// <summary>Defines the local offset of the signal_name field.</summary>
        private const int signal_nameOffset = 114;

        /// <summary>Defines the length of the signal_name field.</summary>
        private const int signal_nameLength = 100;
        
        /// <summary>Defines the local offset of the value field.</summary>
        private const int valueOffset = 214;

        /// <summary>Defines the length of the value field.</summary>
        private const int valueLength = 4;
        
        /// <summary>Defines the local offset of the dvalue field.</summary>
        private const int dvalueOffset = 218;

        /// <summary>Defines the length of the dvalue field.</summary>
        private const int dvalueLength = 4;
        
        /// <summary>Defines the local offset of the event_usage field.</summary>
        private const int event_usageOffset = 222;

        /// <summary>Defines the length of the event_usage field.</summary>
        private const int event_usageLength = 4;

        /// <summary>Internal holder of the readonly PMRC_STRING event_name <see cref="event_name"/> field.</summary>
        private PMRC_STRING m_event_name = new PMRC_STRING();

        /// <summary>Internal holder of the readonly PMRC_STRING signal_name <see cref="signal_name"/> field.</summary>
        private PMRC_STRING m_signal_name = new PMRC_STRING();
        
        /// <summary>Creates a new instance of the PMRC_EVENT_DATA class.</summary>
        public PMRC_EVENT_DATA() : base(PMRC_EVENT_DATASize)
        {
        }
        
        /// <summary>Creates a new instance of the PMRC_EVENT_DATA class.</summary>
        public PMRC_EVENT_DATA(byte[] Data) : base(Data, PMRC_EVENT_DATASize)
        {
        }
                
        /// <summary>Gets the size of this object on the controller side.</summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_EVENT_DATASize;
            }
        }

        /// <summary>Gets the value of field event_name of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING event_name
        {
            get
            {
                return m_event_name;
            }
        }

        /// <summary>Gets/Sets the value of field event_type of type RAPID enumeration (PMRC_EVENT_TYPE.</summary>
        public PMRC_EVENT_TYPE event_type
        {
            get
            {
                return (PMRC_EVENT_TYPE)GetInt32(event_typeOffset);
            }
            set
            {
                SetInt32((int)value, event_typeOffset);
            }
        }

        /// <summary>Gets/Sets the value of field time of type RAPID num (struct index).</summary>
        public float time
        {
          get
          {
              return GetSingle(timeOffset);
          }
          set
          {
              SetSingle(value, timeOffset);
          }
        }

        /// <summary>Gets/Sets the value of field dist of type RAPID num (struct index).</summary>
        public float dist
        {
          get
          {
              return GetSingle(distOffset);
          }
          set
          {
              SetSingle(value, distOffset);
          }
        }

        /// <summary>Gets/Sets the value of field proc_id of type RAPID num (struct index).</summary>
        public Int16 proc_id
        {
          get
          {
              return GetInt16(proc_idOffset);
          }
          set
          {
              SetInt16(value, proc_idOffset);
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

        /// <summary>Gets/Sets the value of field value of type RAPID num (struct index).</summary>
        public float value
        {
          get
          {
              return GetSingle(valueOffset);
          }
          set
          {
              SetSingle(value, valueOffset);
          }
        }

        /// <summary>Gets/Sets the value of field dvalue of type RAPID num (struct index).</summary>
        public UInt32 dvalue
        {
          get
          {
              return GetUInt32(dvalueOffset);
          }
          set
          {
              SetUInt32(value, dvalueOffset);
          }
        }

        /// <summary>Gets/Sets the value of field event_usage of type RAPID enumeration (PMRC_EVENT_USAGE.</summary>
        public PMRC_EVENT_USAGE event_usage
        {
            get
            {
                return (PMRC_EVENT_USAGE)GetInt32(event_usageOffset);
            }
            set
            {
                SetInt32((int)value, event_usageOffset);
            }
        }

        /// <summary>Swaps the endianess in case it was unpacked in network order</summary>
        /// <param name="bHostToNetwork">Boolean indicating where the endianess is in local order or in network order.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            // Only integer-backed fields are swapped here, and the floats time, dist and value are
            // left in the order they have in m_Data.
            event_name.EndianSwap(bHostToNetwork);
            event_type = (PMRC_EVENT_TYPE) EndianSwap((int)event_type, bHostToNetwork);
            // proc_id is 2 bytes, so it uses the 16-bit overload and not the 32-bit swap.
            proc_id = EndianSwap(proc_id, bHostToNetwork);
            signal_name.EndianSwap(bHostToNetwork);
            // dvalue is unsigned, so it goes through an int cast to use the 32-bit swap, which
            // reverses its 4 bytes either way.
            dvalue = (UInt32) EndianSwap((int)dvalue, bHostToNetwork);
            event_usage = (PMRC_EVENT_USAGE) EndianSwap((int)event_usage, bHostToNetwork);
        }
        
        /// <summary>Performs a clone of this object. Makes a clone of all fields aswell.</summary>
        public object Clone()
        {
            // A round trip through Pack gives the clone a separate 226-byte buffer and new
            // strings.
            return new PMRC_EVENT_DATA(this.Pack());
        }
        
        /// <summary>Constructs a PMRC_EVENT_DATA object from a byte array representation (unpacked object)</summary>
        /// <param name="Data">The source data in network byte order.</param>
        public static explicit operator PMRC_EVENT_DATA(byte[] Data)
        {
            return new PMRC_EVENT_DATA(Data);
        }
        
        /// <summary>Constructs a byte array representation (unpacked object) from a PMRC_EVENT_DATA object</summary>
        /// <param name="l_PMRC_EVENT_DATA">The source object.</param>
        public static explicit operator byte[](PMRC_EVENT_DATA l_PMRC_EVENT_DATA)
        {
            return l_PMRC_EVENT_DATA.Pack();
        }
        
        /// <summary>Packs the local object data into a byte array.</summary>
        /// <param name="bRequestNetworkByteOrder">Boolean indicating it the byte order should be arranged network order</param>
        /// <returns>Returns the newly created byte array</returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // The swap writes the integer fields back into m_Data, and the swap below restores
                // them.
                EndianSwap(true);
            }
            Buffer.BlockCopy(m_event_name.Pack(), 0, m_Data, event_nameOffset, event_nameLength);
            // signal_name takes bytes 114 to 213, right after the 2-byte proc_id, so the fields
            // after it are not 4-byte aligned.
            Buffer.BlockCopy(m_signal_name.Pack(), 0, m_Data, signal_nameOffset, signal_nameLength);

            // The copy is taken while the data is in network order, before this object is swapped
            // back.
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
            // The buffer must be exactly 226 bytes, which is 100 + 4 + 4 + 4 + 2 + 100 + 4 + 4 +
            // 4.
            if (Data.Length != ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            m_event_name = new PMRC_STRING(GetByteArray(event_nameOffset, event_nameLength));
            // Both strings are rebuilt from their slots before the swap, so the swap reaches the
            // new objects.
            m_signal_name = new PMRC_STRING(GetByteArray(signal_nameOffset, signal_nameLength));

            if (bIsNetworkByteOrder)
            {
                // This converts the unpacked fields to host order once the strings exist.
                EndianSwap(false);
            }
        }
    }
}
