/*
 * Joins a 100-byte PMRC_STRING name and a 28-byte PMRC_RLSUP_ZONEDATA record into a 128-byte
 * image, name at offset 0 and zone record at 100. Values are edited through the child objects and
 * enter this object's buffer only when Pack copies the children's images in; UnPack slices
 * incoming bytes at the same offsets into new children. Its network-order step passes on to both
 * children, whose own swap steps are empty.
 */
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_ZONEDATA
    /// </summary>
    public class PMRC_ZONEDATA : PMStructBase, ICloneable
    {
        /// <summary>
        /// 100 + 28 = 128; both lengths below must match the child sizes.
        /// </summary>
        private const int PMRC_ZONEDATASize = 128;

        private const int zone_nameOffset = 0;
        private const int zone_nameLength = 100;
        private const int zone_dataOffset = 100;
        private const int zone_dataLength = 28;

        /// <summary>
        /// Replaced by UnPack, so any reference obtained from zone_name or zone_data beforehand is
        /// detached afterwards.
        /// </summary>
        private PMRC_STRING m_zone_name = new PMRC_STRING();
        private PMRC_RLSUP_ZONEDATA m_zone_data = new PMRC_RLSUP_ZONEDATA();

        public PMRC_ZONEDATA()
            : base(PMRC_ZONEDATASize)
        {
        }

        public PMRC_ZONEDATA(byte[] Data)
            : base(Data, PMRC_ZONEDATASize)
        {
        }

        public override int ObjectSize
        {
            get
            {
                return PMRC_ZONEDATASize;
            }
        }

        /// <summary>
        /// Property for zone_name
        /// </summary>
        public PMRC_STRING zone_name
        {
            get
            {
                return m_zone_name;
            }
        }
        /// <summary>
        /// Property for zone_data
        /// </summary>
        public PMRC_RLSUP_ZONEDATA zone_data
        {
            get
            {
                return m_zone_data;
            }
        }
        internal override void EndianSwap(bool bHostToNetwork)
        {
            zone_name.EndianSwap(bHostToNetwork);
            zone_data.EndianSwap(bHostToNetwork);
        }
        #region ICloneable Members

        public object Clone()
        {
            return new PMRC_ZONEDATA(this.Pack());
        }
        public static explicit operator PMRC_ZONEDATA(byte[] Data)
        {
            return new PMRC_ZONEDATA(Data);
        }
        public static explicit operator byte[](PMRC_ZONEDATA l_PMRC_ZONEDATA)
        {
            return l_PMRC_ZONEDATA.Pack();
        }
        #endregion

        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                this.EndianSwap(true);
            }
            // The two copies together rewrite all 128 bytes of the buffer.
            System.Buffer.BlockCopy(m_zone_name.Pack(), 0, this.m_Data, zone_nameOffset, zone_nameLength);
            System.Buffer.BlockCopy(m_zone_data.Pack(), 0, this.m_Data, zone_dataOffset, zone_dataLength);
            // A clone is returned so later changes to this object do not reach the caller's array.
            byte[] value = (byte[])(m_Data.Clone());
            if (bRequestNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
            return value;
        }

        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // Requires exactly 128 bytes; shorter or longer input throws
            // ArgumentOutOfRangeException before any copy.
            if (Data.Length != this.ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            m_zone_name = new PMRC_STRING(this.GetByteArray(zone_nameOffset, zone_nameLength));
            // Built from bytes 100 to 127 of the copied data.
            m_zone_data = new PMRC_RLSUP_ZONEDATA(this.GetByteArray(zone_dataOffset, zone_dataLength));
            if (bIsNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
        }
    }
}
