/*
 * Stores four single-precision floats, q1 to q4, in a 16-byte buffer at offsets 0, 4, 8 and 12.
 * Each property reads or writes its 4-byte slot in place. PMRC_POSE, PMRC_ROBTARGET and
 * PMRC_RLMSET_LOADDATA each hold one of these and copy its 16-byte image into their own buffers
 * when they pack.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_ORIENT
    /// </summary>
    public class PMRC_ORIENT : PMStructBase, ICloneable
    {
        /// <summary>
        /// Must stay 16: the containers' rotLength and aomLength constants assume this size when
        /// they slice and copy the image.
        /// </summary>
        private const int PMRC_ORIENTSize = 16;

        private const int q1Offset = 0;
        private const int q1Length = 4;
        private const int q2Offset = 4;
        private const int q2Length = 4;
        private const int q3Offset = 8;
        private const int q3Length = 4;
        private const int q4Offset = 12;
        private const int q4Length = 4;

        public PMRC_ORIENT() : base(PMRC_ORIENTSize)
        {
        }
        public PMRC_ORIENT(byte[] Data) : base(Data, PMRC_ORIENTSize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_ORIENTSize;
            }
        }
        /// <summary>
        /// Property for q1
        /// </summary>
        public float q1
        {
            get
            {
                return GetSingle(q1Offset);
            }
            set
            {
                SetSingle(value, q1Offset);
            }
        }
        /// <summary>
        /// Property for q2
        /// </summary>
        public float q2
        {
            get
            {
                return GetSingle(q2Offset);
            }
            set
            {
                SetSingle(value, q2Offset);
            }
        }
        /// <summary>
        /// Property for q3
        /// </summary>
        public float q3
        {
            get
            {
                return GetSingle(q3Offset);
            }
            set
            {
                SetSingle(value, q3Offset);
            }
        }
        /// <summary>
        /// Property for q4
        /// </summary>
        public float q4
        {
            get
            {
                return GetSingle(q4Offset);
            }
            set
            {
                SetSingle(value, q4Offset);
            }
        }
        /// <summary>
        /// Empty because no field here is reordered; the containers still call it as part of their
        /// own swap.
        /// </summary>
        internal override void EndianSwap(bool bHostToNetwork)
        {
        }
        #region ICloneable Members

        /// <summary>
        /// The copy is rebuilt from the packed bytes, so it has the same four values but is a
        /// separate object.
        /// </summary>
        public object Clone()
        {
            return new PMRC_ORIENT(this.Pack());
        }
        public static explicit operator PMRC_ORIENT(byte[] Data)
        {
            return new PMRC_ORIENT(Data);
        }
        /// <summary>
        /// Returns Pack's output; a null operand throws NullReferenceException.
        /// </summary>
        public static explicit operator byte[](PMRC_ORIENT l_PMRC_ORIENT)
        {
            return l_PMRC_ORIENT.Pack();
        }
        #endregion
    }
}
