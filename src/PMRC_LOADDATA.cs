/*
 * Combines a 100-byte PMRC_STRING name and a 44-byte PMRC_RLMSET_LOADDATA record into one 144-byte
 * message image. The two parts live as separate child objects; Pack copies their images into this
 * object's buffer at offsets 0 and 100 and returns a copy, while UnPack does the reverse by
 * cutting the buffer into slices and building fresh children. Changes made through load_name or
 * load_data reach the buffer only on the next Pack.
 */
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_LOADDATA
    /// </summary>
    public class PMRC_LOADDATA : PMStructBase, ICloneable
    {
        private const int PMRC_LOADDATASize = 144;

        private const int load_nameOffset = 0;
        private const int load_nameLength = 100;
        private const int load_dataOffset = 100;
        private const int load_dataLength = 44;

        /// <summary>
        /// Both children are replaced by UnPack, so a reference taken from load_name or load_data
        /// before an UnPack no longer tracks this record afterwards.
        /// </summary>
        private PMRC_STRING m_load_name = new PMRC_STRING();
        private PMRC_RLMSET_LOADDATA m_load_data = new PMRC_RLMSET_LOADDATA();

        public PMRC_LOADDATA() : base(PMRC_LOADDATASize)
        {
        }
        public PMRC_LOADDATA(byte[] Data) : base(Data, PMRC_LOADDATASize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_LOADDATASize;
            }
        }
        /// <summary>
        /// Property for load_name
        /// </summary>
        public PMRC_STRING load_name
        {
            get
            {
                return m_load_name;
            }
        }
        /// <summary>
        /// Property for load_data
        /// </summary>
        public PMRC_RLMSET_LOADDATA load_data
        {
            get
            {
                return m_load_data;
            }
        }
        internal override void EndianSwap(bool bHostToNetwork)
        {
            load_name.EndianSwap(bHostToNetwork);
            load_data.EndianSwap(bHostToNetwork);
        }
        #region ICloneable Members

        public object Clone()
        {
            return new PMRC_LOADDATA(this.Pack());
        }
        public static explicit operator PMRC_LOADDATA(byte[] Data)
        {
            return new PMRC_LOADDATA(Data);
        }
        public static explicit operator byte[](PMRC_LOADDATA l_PMRC_LOADDATA)
        {
            return l_PMRC_LOADDATA.Pack();
        }
        #endregion

        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // Children are swapped to network order before their images are copied, then
                // swapped back below, so the object stays in host order and only the returned copy
                // is in network order.
                this.EndianSwap(true);
            }
            System.Buffer.BlockCopy(m_load_name.Pack(), 0, this.m_Data, load_nameOffset, load_nameLength);
            System.Buffer.BlockCopy(m_load_data.Pack(), 0, this.m_Data, load_dataOffset, load_dataLength);
            // Returns a clone so later edits to this object cannot alter the array handed to the
            // caller.
            byte[] value = (byte[])(m_Data.Clone());
            if (bRequestNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
            return value;
        }

        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // Anything other than exactly 144 bytes is rejected before the buffer is touched.
            if (Data.Length != this.ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            m_load_name = new PMRC_STRING(this.GetByteArray(load_nameOffset, load_nameLength));
            m_load_data = new PMRC_RLMSET_LOADDATA(this.GetByteArray(load_dataOffset, load_dataLength));
            if (bIsNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
        }
    }
}
