/*
 * Joins a 100-byte PMRC_STRING name with a 20-byte PMRC_RLSUP_SPEEDDATA record into a 120-byte
 * image, name first. Both parts are child objects that reach this object's buffer only when Pack
 * copies their images in at offsets 0 and 100; UnPack cuts incoming data at the same offsets into
 * new children. Packing for network order swaps the children first, which converts product_id, and
 * swaps them back once the copy is taken.
 */
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_SPEEDDATA
    /// </summary>
    public class PMRC_SPEEDDATA : PMStructBase, ICloneable
    {
        /// <summary>
        /// 100 for the name plus 20 for the speed record.
        /// </summary>
        private const int PMRC_SPEEDDATASize = 120;

        private const int speed_nameOffset = 0;
        private const int speed_nameLength = 100;
        private const int speed_dataOffset = 100;
        private const int speed_dataLength = 20;

        /// <summary>
        /// Replaced by UnPack, so edits through an older speed_name or speed_data reference no
        /// longer affect this object.
        /// </summary>
        private PMRC_STRING m_speed_name = new PMRC_STRING();
        private PMRC_RLSUP_SPEEDDATA m_speed_data = new PMRC_RLSUP_SPEEDDATA();

        public PMRC_SPEEDDATA() : base(PMRC_SPEEDDATASize)
        {
        }
        public PMRC_SPEEDDATA(byte[] Data) : base(Data, PMRC_SPEEDDATASize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_SPEEDDATASize;
            }
        }
        /// <summary>
        /// Property for speed_name
        /// </summary>
        public PMRC_STRING speed_name
        {
            get
            {
                return m_speed_name;
            }
        }
        /// <summary>
        /// Property for speed_data
        /// </summary>
        public PMRC_RLSUP_SPEEDDATA speed_data
        {
            get
            {
                return m_speed_data;
            }
        }
        internal override void EndianSwap(bool bHostToNetwork)
        {
            speed_name.EndianSwap(bHostToNetwork);
            speed_data.EndianSwap(bHostToNetwork);
        }
        #region ICloneable Members

        public object Clone()
        {
            return new PMRC_SPEEDDATA(this.Pack());
        }
        public static explicit operator PMRC_SPEEDDATA(byte[] Data)
        {
            return new PMRC_SPEEDDATA(Data);
        }
        public static explicit operator byte[](PMRC_SPEEDDATA l_PMRC_SPEEDDATA)
        {
            return l_PMRC_SPEEDDATA.Pack();
        }
        #endregion

        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // Puts product_id inside speed_data into network order so the copy below carries
                // it converted.
                this.EndianSwap(true);
            }
            System.Buffer.BlockCopy(m_speed_name.Pack(), 0, this.m_Data, speed_nameOffset, speed_nameLength);
            System.Buffer.BlockCopy(m_speed_data.Pack(), 0, this.m_Data, speed_dataOffset, speed_dataLength);
            byte[] value = (byte[])(m_Data.Clone());
            if (bRequestNetworkByteOrder)
            {
                // Undoes the earlier swap so the object's own values are back in host order after
                // the call.
                this.EndianSwap(false);
            }
            return value;
        }

        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // Exactly 120 bytes are required; any other length throws before the buffer changes.
            if (Data.Length != this.ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            m_speed_name = new PMRC_STRING(this.GetByteArray(speed_nameOffset, speed_nameLength));
            m_speed_data = new PMRC_RLSUP_SPEEDDATA(this.GetByteArray(speed_dataOffset, speed_dataLength));
            if (bIsNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
        }
    }
}
