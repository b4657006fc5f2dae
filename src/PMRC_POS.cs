/*
 * Stores three single-precision floats, x, y and z, in a 12-byte buffer at offsets 0, 4 and 8,
 * reading and writing each slot in place. It is the trans part of PMRC_POSE and PMRC_ROBTARGET and
 * the cog part of PMRC_RLMSET_LOADDATA, which copy its image into their buffers when they pack.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_POS
    /// </summary>
    public class PMRC_POS : PMStructBase, ICloneable
    {
        /// <summary>
        /// 12 = 3 × 4 bytes; transLength and cogLength in the containing classes rely on this
        /// value.
        /// </summary>
        private const int PMRC_POSSize = 12;

        private const int xOffset = 0;
        private const int xLength = 4;
        private const int yOffset = 4;
        private const int yLength = 4;
        private const int zOffset = 8;
        private const int zLength = 4;

        public PMRC_POS() : base(PMRC_POSSize)
        {
        }
        public PMRC_POS(byte[] Data) : base(Data, PMRC_POSSize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_POSSize;
            }
        }
        /// <summary>
        /// Property for x
        /// </summary>
        public float x
        {
            get
            {
                return GetSingle(xOffset);
            }
            set
            {
                SetSingle(value, xOffset);
            }
        }
        /// <summary>
        /// Property for y
        /// </summary>
        public float y
        {
            get
            {
                return GetSingle(yOffset);
            }
            set
            {
                SetSingle(value, yOffset);
            }
        }
        /// <summary>
        /// Property for z
        /// </summary>
        public float z
        {
            get
            {
                return GetSingle(zOffset);
            }
            set
            {
                SetSingle(value, zOffset);
            }
        }
        /// <summary>
        /// Nothing to swap: the three floats are left in the order they are stored.
        /// </summary>
        internal override void EndianSwap(bool bHostToNetwork)
        {
        }
        #region ICloneable Members

        /// <summary>
        /// Makes a separate object from the packed 12-byte image.
        /// </summary>
        public object Clone()
        {
            return new PMRC_POS(this.Pack());
        }
        public static explicit operator PMRC_POS(byte[] Data)
        {
            return new PMRC_POS(Data);
        }
        public static explicit operator byte[](PMRC_POS l_PMRC_POS)
        {
            return l_PMRC_POS.Pack();
        }
        #endregion
    }
}
