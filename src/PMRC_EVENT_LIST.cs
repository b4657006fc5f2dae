namespace DRAVEVIO.Robotics.Processes.PickMaster {
    using System;
    using System.Windows.Forms;
    using DRAVEVIO.Robotics.Controllers;

    /// <summary><para>Represents remote representation of C# struct PMRC_EVENT_LIST.</para><para>For more information, please see the PickMaster 5 Application Manual (3HAC022076-801) or PickMaster 5 Online Programming (3HAC022520-001).</para></summary>
    public class PMRC_EVENT_LIST : PMStructBase , ICloneable
    {
        /// <summary>Defines the size of the current struct on controller side.</summary>
        private const int PMRC_EVENT_LISTFixedSize = 102;
        
        /// <summary>Defines the local offset of the event_list_name field.</summary>
        private const int event_list_nameOffset = 0;

        /// <summary>Defines the length of the event_list_name field.</summary>
        private const int event_list_nameLength = 100;
        
        /// <summary>Defines the local offset of the number_of_events field.</summary>
        private const int number_of_eventsOffset = 100;

        /// <summary>Defines the length of the number_of_events field.</summary>
        private const int number_of_eventsLength = 2;
        
        /// <summary>Defines the local offset of the event_list field.</summary>
        private const int event_listOffset = 102;

        /// <summary>Defines the length of the event_list field.</summary>
        private const int event_listElementLength = 100;
        
        /// <summary>Internal holder of the size of the dynamic array event_list.</summary>
        private int event_listElements = 0;

        /// <summary>Internal holder of the readonly PMRC_STRING event_list_name <see cref="event_list_name"/> field.</summary>
        private PMRC_STRING m_event_list_name = new PMRC_STRING();
        
        /// <summary>Internal holder of the dynamic RAPID string PMRC_STRING field event_list.</summary>
        private PMRC_STRING[] m_event_list = new PMRC_STRING[0];
        
        /// <summary>Creates a new instance of the PMRC_EVENT_LIST class.</summary>
        public PMRC_EVENT_LIST() : base(PMRC_EVENT_LISTFixedSize)
        {
        }
        
        /// <summary>Creates a new instance of the PMRC_EVENT_LIST class.</summary>
        public PMRC_EVENT_LIST(byte[] Data) : base(Data, PMRC_EVENT_LISTFixedSize)
        {
        }
                
        /// <summary>Gets the size of this object on the controller side.</summary>
        public override int ObjectSize
        {
            get
            {
                // The size grows with the element count, for example 3 events give 102 + 3 x 100 =
                // 402 bytes.
                return PMRC_EVENT_LISTFixedSize + (event_listElementLength * event_listElements);
            }
        }

        /// <summary>Gets the value of field event_list_name of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING event_list_name
        {
            get
            {
                return m_event_list_name;
            }
        }

        /// <summary>Gets/Sets the value of field number_of_events of type RAPID num (index).</summary>
        public Int16 number_of_events
        {
          get
          {
              return GetInt16(number_of_eventsOffset);
          }
          set
          {
              SetInt16(value, number_of_eventsOffset);
          }
        }

        /// <summary>Gets the value of field event_list of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING[] event_list
        {
            get
            {
                return m_event_list;
            }
        }

        /// <summary>Set the size of the PMRC_EVENT_LIST event_list field.</summary>
        /// <param name="iNewSize">Integer indicating the new size.</param>
        public void Setevent_listSize(int iNewSize)
        {
            if (iNewSize < 0)
            {
              throw new ArgumentException("The size specifyed is invalid", "iNewSize");
            }

            // Setting the count to 0 before Pack makes Pack copy only the name and skip the
            // element loop.
            event_listElements = 0;
            Pack();
            // The new count must be set before the buffer is allocated, because the allocation
            // size depends on it.
            event_listElements = iNewSize;

            byte[] TData = new byte[PMRC_EVENT_LISTFixedSize + (event_listElementLength * event_listElements)];
            // Only the fixed header is carried over, and the element bytes start as zeros.
            Buffer.BlockCopy(m_Data, 0, TData, 0, PMRC_EVENT_LISTFixedSize);
            m_Data = TData;

            // The new array holds empty strings, so Pack and EndianSwap can run over it at once.
            m_event_list = new PMRC_STRING[event_listElements];
            for (int i = 0; i < event_listElements; ++i)
            {
                m_event_list[i] = new PMRC_STRING();
            }
        }
        
        /// <summary>Swaps the endianess in case it was unpacked in network order</summary>
        /// <param name="bHostToNetwork">Boolean indicating where the endianess is in local order or in network order.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            event_list_name.EndianSwap(bHostToNetwork);
            // number_of_events is a stored 2-byte field, and nothing in this class checks it
            // against the real element count.
            number_of_events = EndianSwap(number_of_events, bHostToNetwork);
            
            // The loop runs over event_listElements and not number_of_events, so it covers every
            // element actually held.
            for (int i = 0; i  < event_listElements; ++i)
            {
                // Each entry must not be null, or this call throws.
                event_list[i].EndianSwap(bHostToNetwork);
            }
        }
        
        /// <summary>Performs a clone of this object. Makes a clone of all fields aswell.</summary>
        public object Clone()
        {
            // Packing first means the clone gets the current elements written into its own buffer.
            return new PMRC_EVENT_LIST(this.Pack());
        }
        
        /// <summary>Constructs a PMRC_EVENT_LIST object from a byte array representation (unpacked object)</summary>
        /// <param name="Data">The source data in network byte order.</param>
        public static explicit operator PMRC_EVENT_LIST(byte[] Data)
        {
            return new PMRC_EVENT_LIST(Data);
        }
        
        /// <summary>Constructs a byte array representation (unpacked object) from a PMRC_EVENT_LIST object</summary>
        /// <param name="l_PMRC_EVENT_LIST">The source object.</param>
        public static explicit operator byte[](PMRC_EVENT_LIST l_PMRC_EVENT_LIST)
        {
            return l_PMRC_EVENT_LIST.Pack();
        }
        
        /// <summary>Packs the local object data into a byte array.</summary>
        /// <param name="bRequestNetworkByteOrder">Boolean indicating it the byte order should be arranged network order</param>
        /// <returns>Returns the newly created byte array</returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                EndianSwap(true);
            }
            Buffer.BlockCopy(m_event_list_name.Pack(), 0, m_Data, event_list_nameOffset, event_list_nameLength);
            int iOffset;
            for (int i = 0; i < event_listElements; ++i)
            {
                // The offset starts at the fixed size, which equals event_listOffset, and is then
                // stepped by each element's own size.
                iOffset = PMRC_EVENT_LISTFixedSize 
                    + (i * m_event_list[i].ObjectSize);
                Buffer.BlockCopy(m_event_list[i].Pack(), 0, m_Data, iOffset, m_event_list[i].ObjectSize);
            }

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
            // The element count is taken from the length before the size check, so ObjectSize
            // already reflects it. For example 402 bytes give (402 - 102) / 100 = 3.
            event_listElements = (Data.Length - 102) / 100;
            // A length that is not 102 plus a whole multiple of 100 fails this check and throws.
            if (Data.Length != ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            // This resizes m_Data to the exact length of Data so that the CopyTo below fits.
            Setevent_listSize(event_listElements);
            Data.CopyTo(m_Data, 0);
            m_event_list_name = new PMRC_STRING(GetByteArray(event_list_nameOffset, event_list_nameLength));
            // This array replaces the one created by Setevent_listSize and is then filled with new
            // entries.
            m_event_list = new PMRC_STRING[event_listElements];
            for (int i = 0; i < event_listElements; ++i)
            {
                m_event_list[i] = new PMRC_STRING();
                // Each element is unpacked from its own copy of its slot, so it does not share
                // storage with m_Data.
                byte[] TBuffer = new byte[m_event_list[i].ObjectSize];
                Buffer.BlockCopy(m_Data, 
                    event_listOffset + (i * m_event_list[i].ObjectSize), 
                    TBuffer, 
                    0, 
                    m_event_list[i].ObjectSize);
                m_event_list[i].UnPack(TBuffer);
            }

            if (bIsNetworkByteOrder)
            {
                // Swapping runs after every element exists, since the loop would fail on null
                // entries.
                EndianSwap(false);
            }
        }
    }
}
