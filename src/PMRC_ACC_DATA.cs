namespace DRAVEVIO.Robotics.Processes.PickMaster {
    using System;
    using System.Windows.Forms;
    using DRAVEVIO.Robotics.Controllers;

    /// <summary><para>Represents remote representation of C# struct PMRC_ACC_DATA.</para><para>For more information, please see the PickMaster 5 Application Manual (3HAC022076-801) or PickMaster 5 Online Programming (3HAC022520-001).</para></summary>
    public class PMRC_ACC_DATA : PMStructBase , ICloneable
    {
        /// <summary>Defines the size of the current struct on controller side.</summary>
        private const int PMRC_ACC_DATASize = 128;
        
        /// <summary>Defines the local offset of the acc_name field.</summary>
        private const int acc_nameOffset = 0;

        /// <summary>Defines the length of the acc_name field.</summary>
        private const int acc_nameLength = 100;
        
        /// <summary>Defines the local offset of the acc field.</summary>
        private const int accOffset = 100;

        /// <summary>Defines the length of the acc field.</summary>
        private const int accLength = 4;
        
        /// <summary>Defines the local offset of the ramp field.</summary>
        private const int rampOffset = 104;

        /// <summary>Defines the length of the ramp field.</summary>
        private const int rampLength = 4;
        
        /// <summary>Defines the local offset of the acclim field.</summary>
        private const int acclimOffset = 108;

        /// <summary>Defines the length of the acclim field.</summary>
        private const int acclimLength = 4;
        
        /// <summary>Defines the local offset of the accmax field.</summary>
        private const int accmaxOffset = 112;

        /// <summary>Defines the length of the accmax field.</summary>
        private const int accmaxLength = 4;
        
        /// <summary>Defines the local offset of the decellim field.</summary>
        private const int decellimOffset = 116;

        /// <summary>Defines the length of the decellim field.</summary>
        private const int decellimLength = 4;
        
        /// <summary>Defines the local offset of the decelmax field.</summary>
        private const int decelmaxOffset = 120;

        /// <summary>Defines the length of the decelmax field.</summary>
        private const int decelmaxLength = 4;
        
        /// <summary>Defines the local offset of the product_id field.</summary>
        private const int product_idOffset = 124;

        /// <summary>Defines the length of the product_id field.</summary>
        private const int product_idLength = 4;

        /// <summary>Internal holder of the readonly PMRC_STRING acc_name <see cref="acc_name"/> field.</summary>
        private PMRC_STRING m_acc_name = new PMRC_STRING();
        
        /// <summary>Creates a new instance of the PMRC_ACC_DATA class.</summary>
        public PMRC_ACC_DATA() : base(PMRC_ACC_DATASize)
        {
        }
        
        /// <summary>Creates a new instance of the PMRC_ACC_DATA class.</summary>
        public PMRC_ACC_DATA(byte[] Data) : base(Data, PMRC_ACC_DATASize)
        {
        }
                
        /// <summary>Gets the size of this object on the controller side.</summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_ACC_DATASize;
            }
        }

        /// <summary>Gets the value of field acc_name of type RAPID string PMRC_STRING.</summary>
        public PMRC_STRING acc_name
        {
            get
            {
                return m_acc_name;
            }
        }

        /// <summary>Gets/Sets the value of field acc of type RAPID num (struct index).</summary>
        public float acc
        {
          get
          {
              return GetSingle(accOffset);
          }
          set
          {
              SetSingle(value, accOffset);
          }
        }

        /// <summary>Gets/Sets the value of field ramp of type RAPID num (struct index).</summary>
        public float ramp
        {
          get
          {
              return GetSingle(rampOffset);
          }
          set
          {
              SetSingle(value, rampOffset);
          }
        }

        /// <summary>Gets/Sets the value of field acclim of type RAPID bool (struct index).</summary>
        public bool acclim
        {
          get
          {
              return GetBoolean(acclimOffset);
          }
          set
          {
              SetBoolean(value, acclimOffset);
          }
        }

        /// <summary>Gets/Sets the value of field accmax of type RAPID num (struct index).</summary>
        public float accmax
        {
          get
          {
              return GetSingle(accmaxOffset);
          }
          set
          {
              SetSingle(value, accmaxOffset);
          }
        }

        /// <summary>Gets/Sets the value of field decellim of type RAPID bool (struct index).</summary>
        public bool decellim
        {
          get
          {
              return GetBoolean(decellimOffset);
          }
          set
          {
              SetBoolean(value, decellimOffset);
          }
        }

        /// <summary>Gets/Sets the value of field decelmax of type RAPID num (struct index).</summary>
        public float decelmax
        {
          get
          {
              return GetSingle(decelmaxOffset);
          }
          set
          {
              SetSingle(value, decelmaxOffset);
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
            // acclim and decellim are 4-byte bools, and they and the four floats are left in the
            // order they have in m_Data.
            acc_name.EndianSwap(bHostToNetwork);
            // product_id is the only numeric field reversed, because the swap helper is only
            // called on integer fields.
            product_id = EndianSwap(product_id, bHostToNetwork);
        }
        
        /// <summary>Performs a clone of this object. Makes a clone of all fields aswell.</summary>
        public object Clone()
        {
            // A round trip through Pack gives an independent 128-byte buffer and a new name
            // string.
            return new PMRC_ACC_DATA(this.Pack());
        }
        
        /// <summary>Constructs a PMRC_ACC_DATA object from a byte array representation (unpacked object)</summary>
        /// <param name="Data">The source data in network byte order.</param>
        public static explicit operator PMRC_ACC_DATA(byte[] Data)
        {
            return new PMRC_ACC_DATA(Data);
        }
        
        /// <summary>Constructs a byte array representation (unpacked object) from a PMRC_ACC_DATA object</summary>
        /// <param name="l_PMRC_ACC_DATA">The source object.</param>
        public static explicit operator byte[](PMRC_ACC_DATA l_PMRC_ACC_DATA)
        {
            return l_PMRC_ACC_DATA.Pack();
        }
        
        /// <summary>Packs the local object data into a byte array.</summary>
        /// <param name="bRequestNetworkByteOrder">Boolean indicating it the byte order should be arranged network order</param>
        /// <returns>Returns the newly created byte array</returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // The swap works in place, so m_Data holds network order only between this call
                // and the swap back.
                EndianSwap(true);
            }
            // Bytes 0 to 99 are overwritten with the current name, so any direct edits to that
            // range are lost.
            Buffer.BlockCopy(m_acc_name.Pack(), 0, m_Data, acc_nameOffset, acc_nameLength);

            // The returned copy is taken before the swap back, so it keeps network order.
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
            // The length must be exactly 128 bytes, which is 100 bytes of name plus seven 4-byte
            // fields.
            if (Data.Length != ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            // The name is rebuilt from the buffer just copied in, which replaces the previous
            // object.
            m_acc_name = new PMRC_STRING(GetByteArray(acc_nameOffset, acc_nameLength));

            if (bIsNetworkByteOrder)
            {
                // The byte order is restored only after every field is in m_Data and the name
                // exists.
                EndianSwap(false);
            }
        }
    }
}
