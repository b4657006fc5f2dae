/*
 * Stores one boolean and six single-precision floats in a 28-byte buffer, each occupying a 4-byte
 * slot read and written in place. finep sits at offset 0, followed by pzone_tcp, pzone_ori,
 * pzone_eax, zone_ori, zone_leax and zone_reax at offsets 4 through 24. PMRC_ZONEDATA places this
 * record after its 100-byte name, and since the byte-order step here is empty, these bytes pass
 * through network packing unchanged.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_RLSUP_ZONEDATA
    /// </summary>
    public class PMRC_RLSUP_ZONEDATA : PMStructBase, ICloneable
    {
        /// <summary>
        /// 7 × 4 = 28, matching zone_dataLength in PMRC_ZONEDATA.
        /// </summary>
        private const int PMRC_RLSUP_ZONEDATASize = 7*4;

        /// <summary>
        /// The boolean gets a full 4-byte slot, so every later field starts at a multiple of 4.
        /// </summary>
        private const int finepOffset = 0;
        private const int finepLength = 4;
        private const int pzone_tcpOffset = 4;
        private const int pzone_tcpLength = 4;
        private const int pzone_oriOffset = 8;
        private const int pzone_oriLength = 4;
        private const int pzone_eaxOffset = 12;
        private const int pzone_eaxLength = 4;
        private const int zone_oriOffset = 16;
        private const int zone_oriLength = 4;
        private const int zone_leaxOffset = 20;
        private const int zone_leaxLength = 4;
        private const int zone_reaxOffset = 24;
        private const int zone_reaxLength = 4;

        public PMRC_RLSUP_ZONEDATA() : base(PMRC_RLSUP_ZONEDATASize)
        {
        }
        /// <summary>
        /// Builds the record from an existing image; PMRC_ZONEDATA.UnPack uses this for bytes 100
        /// to 127 of its data.
        /// </summary>
        public PMRC_RLSUP_ZONEDATA(byte[] Data) : base(Data, PMRC_RLSUP_ZONEDATASize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_RLSUP_ZONEDATASize;
            }
        }
        /// <summary>
        /// Property for finep
        /// </summary>
        public bool finep
        {
            get
            {
                return GetBoolean(finepOffset);
            }
            set
            {
                SetBoolean(value, finepOffset);
            }
        }

        /// <summary>
        /// Property for pzone_tcp
        /// </summary>
        public float pzone_tcp
        {
            get
            {
                return GetSingle(pzone_tcpOffset);
            }
            set
            {
                SetSingle(value, pzone_tcpOffset);
            }
        }
        /// <summary>
        /// Property for pzone_ori
        /// </summary>
        public float pzone_ori
        {
            get
            {
                return GetSingle(pzone_oriOffset);
            }
            set
            {
                SetSingle(value, pzone_oriOffset);
            }
        }
        /// <summary>
        /// Property for pzone_eax
        /// </summary>
        public float pzone_eax
        {
            get
            {
                return GetSingle(pzone_eaxOffset);
            }
            set
            {
                SetSingle(value, pzone_eaxOffset);
            }
        }
        /// <summary>
        /// Property for zone_ori
        /// </summary>
        public float zone_ori
        {
            get
            {
                return GetSingle(zone_oriOffset);
            }
            set
            {
                SetSingle(value, zone_oriOffset);
            }
        }
        /// <summary>
        /// Property for zone_leax
        /// </summary>
        public float zone_leax
        {
            get
            {
                return GetSingle(zone_leaxOffset);
            }
            set
            {
                SetSingle(value, zone_leaxOffset);
            }
        }
        /// <summary>
        /// Property for zone_reax
        /// </summary>
        public float zone_reax
        {
            get
            {
                return GetSingle(zone_reaxOffset);
            }
            set
            {
                SetSingle(value, zone_reaxOffset);
            }
        }
        /// <summary>
        /// Empty: neither the boolean slot nor the floats are reordered, so PMRC_ZONEDATA's swap
        /// leaves this part unchanged.
        /// </summary>
        internal override void EndianSwap(bool bHostToNetwork)
        {
        }
        #region ICloneable Members

        /// <summary>
        /// Creates a separate object from the packed 28-byte image.
        /// </summary>
        public object Clone()
        {
            return new PMRC_RLSUP_ZONEDATA(this.Pack());
        }
        public static explicit operator PMRC_RLSUP_ZONEDATA(byte[] Data)
        {
            return new PMRC_RLSUP_ZONEDATA(Data);
        }
        /// <summary>
        /// Returns Pack's output; a null operand throws NullReferenceException.
        /// </summary>
        public static explicit operator byte[](PMRC_RLSUP_ZONEDATA l_PMRC_RLSUP_ZONEDATA)
        {
            return l_PMRC_RLSUP_ZONEDATA.Pack();
        }
        #endregion
    }
}
