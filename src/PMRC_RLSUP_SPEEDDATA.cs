/*
 * Holds four single-precision floats and one 32-bit integer in a 20-byte buffer, each in its own
 * 4-byte slot written and read in place. Its byte-order step touches only product_id, the one
 * integer field; the floats are left as stored. PMRC_SPEEDDATA embeds this record after its
 * 100-byte name and swaps it when packing for network order.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_RLSUP_SPEEDDATA
    /// </summary>
    public class PMRC_RLSUP_SPEEDDATA : PMStructBase, ICloneable
    {
        /// <summary>
        /// Five 4-byte slots; PMRC_SPEEDDATA's speed_dataLength of 20 matches it.
        /// </summary>
        private const int PMRC_RLSUP_SPEEDDATASize = 5*4;

        private const int v_tcpOffset = 0;
        private const int v_tcpLength = 4;
        private const int v_oriOffset = 4;
        private const int v_oriLength = 4;
        private const int v_leaxOffset = 8;
        private const int v_leaxLength = 4;
        private const int v_reaxOffset = 12;
        private const int v_reaxLength = 4;
        /// <summary>
        /// Placed after the four float slots, at byte 16.
        /// </summary>
        private const int product_idOffset = 4*4;
        private const int product_idLength = 4;

        public PMRC_RLSUP_SPEEDDATA() : base(PMRC_RLSUP_SPEEDDATASize)
        {
        }
        public PMRC_RLSUP_SPEEDDATA(byte[] Data) : base(Data, PMRC_RLSUP_SPEEDDATASize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_RLSUP_SPEEDDATASize;
            }
        }
        /// <summary>
        /// Property for v_tcp
        /// </summary>
        public float v_tcp
        {
            get
            {
                return GetSingle(v_tcpOffset);
            }
            set
            {
                SetSingle(value, v_tcpOffset);
            }
        }
        /// <summary>
        /// Property for v_ori
        /// </summary>
        public float v_ori
        {
            get
            {
                return GetSingle(v_oriOffset);
            }
            set
            {
                SetSingle(value, v_oriOffset);
            }
        }
        /// <summary>
        /// Property for v_leax
        /// </summary>
        public float v_leax
        {
            get
            {
                return GetSingle(v_leaxOffset);
            }
            set
            {
                SetSingle(value, v_leaxOffset);
            }
        }
        /// <summary>
        /// Property for v_reax
        /// </summary>
        public float v_reax
        {
            get
            {
                return GetSingle(v_reaxOffset);
            }
            set
            {
                SetSingle(value, v_reaxOffset);
            }
        }
        /// <summary>
        /// Property for product_id
        /// </summary>
        public int product_id
        {
            // Returns the stored integer as it is, so between an EndianSwap(true) and the matching
            // swap back it reads in network order.
            get
            {
                return GetInt32(product_idOffset);
            }
            set
            {
                SetInt32(value, product_idOffset);
            }
        }
        internal override void EndianSwap(bool bHostToNetwork)
        {
            // Reads product_id, converts it and writes it back into the same slot, so calling with
            // true then false restores the original bytes; a caller that swaps only once leaves
            // the field converted.
            product_id = EndianSwap(product_id, bHostToNetwork);
        }
        #region ICloneable Members

        /// <summary>
        /// Builds the copy from the packed image instead of setting the five properties one by one.
        /// </summary>
        public object Clone()
        {
            return new PMRC_RLSUP_SPEEDDATA(this.Pack());
        }
        public static explicit operator PMRC_RLSUP_SPEEDDATA(byte[] Data)
        {
            return new PMRC_RLSUP_SPEEDDATA(Data);
        }
        public static explicit operator byte[](PMRC_RLSUP_SPEEDDATA l_PMRC_RLSUP_SPEEDDATA)
        {
            return l_PMRC_RLSUP_SPEEDDATA.Pack();
        }
        #endregion
    }
}
