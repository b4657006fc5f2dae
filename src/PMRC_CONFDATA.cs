/*
 * Holds four single-precision floats in a fixed 16-byte buffer, one per 4-byte slot, and converts
 * between that buffer and typed properties. Each property reads or writes its slot in place
 * through the base class, so the buffer reflects the latest set without a separate step. Clone and
 * the two explicit casts all go through the packed byte image.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_CONFDATA
    /// </summary>
    public class PMRC_CONFDATA : PMStructBase, ICloneable
    {
        /// <summary>
        /// Total byte size, 4 slots × 4 bytes; ObjectSize reports it, and PMRC_ROBTARGET reserves
        /// exactly this many bytes for it as robconfLength.
        /// </summary>
        private const int PMRC_CONFDATASize = 16;

        private const int cf1Offset = 0;
        private const int cf1Length = 4;
        private const int cf4Offset = 4;
        private const int cf4Length = 4;
        private const int cf6Offset = 8;
        private const int cf6Length = 4;
        private const int cfxOffset = 12;
        private const int cfxLength = 4;

        public PMRC_CONFDATA() : base(PMRC_CONFDATASize)
        {
        }
        public PMRC_CONFDATA(byte[] Data) : base(Data, PMRC_CONFDATASize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_CONFDATASize;
            }
        }
        /// <summary>
        /// Property for cf1
        /// </summary>
        public float cf1
        {
            get
            {
                return GetSingle(cf1Offset);
            }
            set
            {
                SetSingle(value, cf1Offset);
            }
        }
        /// <summary>
        /// Property for cf4
        /// </summary>
        public float cf4
        {
            get
            {
                return GetSingle(cf4Offset);
            }
            set
            {
                SetSingle(value, cf4Offset);
            }
        }
        /// <summary>
        /// Property for cf6
        /// </summary>
        public float cf6
        {
            get
            {
                return GetSingle(cf6Offset);
            }
            set
            {
                SetSingle(value, cf6Offset);
            }
        }
        /// <summary>
        /// Property for cfx
        /// </summary>
        public float cfx
        {
            get
            {
                return GetSingle(cfxOffset);
            }
            set
            {
                SetSingle(value, cfxOffset);
            }
        }
        /// <summary>
        /// Empty: the float slots are not reordered here, so the swap step of a containing
        /// structure changes nothing in these bytes.
        /// </summary>
        internal override void EndianSwap(bool bHostToNetwork)
        {
        }
        #region ICloneable Members

        public object Clone()
        {
            return new PMRC_CONFDATA(this.Pack());
        }
        public static explicit operator PMRC_CONFDATA(byte[] Data)
        {
            return new PMRC_CONFDATA(Data);
        }
        /// <summary>
        /// Serializes through Pack; a null operand throws NullReferenceException because Pack is
        /// called on it directly.
        /// </summary>
        public static explicit operator byte[](PMRC_CONFDATA l_PMRC_CONFDATA)
        {
            return l_PMRC_CONFDATA.Pack();
        }
        #endregion
    }
}
