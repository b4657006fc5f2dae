/*
 * Wraps a fixed 100-byte text field: bytes 0–98 are the text slot and byte 99 is a separate
 * one-byte terminator slot. The string property reads across the whole 100 bytes and writes from
 * offset 0, while terminator reads and writes only the last byte.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_STRING
    /// </summary>
    public class PMRC_STRING : PMStructBase, ICloneable
    {
        private const int PMRC_STRINGSize = 100;

        private const int stringOffset = 0;
        private const int terminatorOffset = 99;

        private const int stringLength = 99;
        private const int terminatorLength = 1;

        public PMRC_STRING() : base(PMRC_STRINGSize)
        {
        }
        public PMRC_STRING(byte[] Data) : base(Data, PMRC_STRINGSize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_STRINGSize;
            }
        }
        /// <summary>
        /// Property for string
        /// </summary>
        public string @string
        {
            get
            {
                // Reads with length PMRC_STRINGSize, 100, so the range includes the terminator
                // byte at offset 99.
                return GetString(stringOffset, PMRC_STRINGSize);
            }
            set
            {
                SetString(value, stringOffset);
            }
        }
        /// <summary>
        /// Property for terminator
        /// </summary>
        public string terminator
        {
            get
            {
                return GetString(terminatorOffset, terminatorLength);
            }
            set
            {
                // Writes starting at offset 99, the last byte of the buffer.
                SetString(value, terminatorOffset);
            }
        }
        /// <summary>
        /// Empty: a byte string has no multi-byte values to reorder.
        /// </summary>
        internal override void EndianSwap(bool bHostToNetwork)
        {
        }
        #region ICloneable Members

        /// <summary>
        /// Copies through the packed 100-byte image.
        /// </summary>
        public object Clone()
        {
            return new PMRC_STRING(this.Pack());
        }
        public static explicit operator PMRC_STRING(byte[] Data)
        {
            return new PMRC_STRING(Data);
        }
        public static explicit operator byte[](PMRC_STRING l_PMRC_STRING)
        {
            return l_PMRC_STRING.Pack();
        }
        #endregion
    }
}
