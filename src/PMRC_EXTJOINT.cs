/*
 * Packs six single-precision floats, eax_a through eax_f, into a 24-byte buffer at offsets 0, 4,
 * 8, 12, 16 and 20. Properties read and write their slots directly in that buffer, so the bytes
 * are current after every set. PMRC_ROBTARGET embeds one of these as its last 24 bytes and copies
 * its packed image in when it packs itself.
 */
using System;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_EXTJOINT
    /// </summary>
    public class PMRC_EXTJOINT : PMStructBase, ICloneable
    {
        /// <summary>
        /// 24 = 6 slots × 4 bytes; PMRC_ROBTARGET's extaxLength uses the same number, so adding a
        /// field here means changing both.
        /// </summary>
        private const int PMRC_EXTJOINTSize = 24;

        private const int eax_aOffset = 0;
        private const int eax_aLength = 4;
        private const int eax_bOffset = 4;
        private const int eax_bLength = 4;
        private const int eax_cOffset = 8;
        private const int eax_cLength = 4;
        private const int eax_dOffset = 12;
        private const int eax_dLength = 4;
        private const int eax_eOffset = 16;
        private const int eax_eLength = 4;
        private const int eax_fOffset = 20;
        private const int eax_fLength = 4;

        public PMRC_EXTJOINT() : base(PMRC_EXTJOINTSize)
        {
        }
        /// <summary>
        /// Builds the object from an existing image; PMRC_ROBTARGET.UnPack uses this with the last
        /// 24 bytes of its own buffer.
        /// </summary>
        public PMRC_EXTJOINT(byte[] Data) : base(Data, PMRC_EXTJOINTSize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_EXTJOINTSize;
            }
        }
        /// <summary>
        /// Property for eax_a
        /// </summary>
        public float eax_a
        {
            get
            {
                return GetSingle(eax_aOffset);
            }
            set
            {
                SetSingle(value, eax_aOffset);
            }
        }
        /// <summary>
        /// Property for eax_b
        /// </summary>
        public float eax_b
        {
            get
            {
                return GetSingle(eax_bOffset);
            }
            set
            {
                SetSingle(value, eax_bOffset);
            }
        }
        /// <summary>
        /// Property for eax_c
        /// </summary>
        public float eax_c
        {
            get
            {
                return GetSingle(eax_cOffset);
            }
            set
            {
                SetSingle(value, eax_cOffset);
            }
        }
        /// <summary>
        /// Property for eax_d
        /// </summary>
        public float eax_d
        {
            get
            {
                return GetSingle(eax_dOffset);
            }
            set
            {
                SetSingle(value, eax_dOffset);
            }
        }
        /// <summary>
        /// Property for eax_e
        /// </summary>
        public float eax_e
        {
            get
            {
                return GetSingle(eax_eOffset);
            }
            set
            {
                SetSingle(value, eax_eOffset);
            }
        }
        /// <summary>
        /// Property for eax_f
        /// </summary>
        public float eax_f
        {
            get
            {
                return GetSingle(eax_fOffset);
            }
            set
            {
                SetSingle(value, eax_fOffset);
            }
        }
        /// <summary>
        /// Has nothing to swap since every field is a float, so when PMRC_ROBTARGET swaps its
        /// children for network order this call leaves the bytes unchanged.
        /// </summary>
        internal override void EndianSwap(bool bHostToNetwork)
        {
        }
        #region ICloneable Members

        /// <summary>
        /// Copies by round-tripping through the packed bytes rather than copying the six properties
        /// one by one.
        /// </summary>
        public object Clone()
        {
            return new PMRC_EXTJOINT(this.Pack());
        }
        /// <summary>
        /// Same as calling the byte-array constructor.
        /// </summary>
        public static explicit operator PMRC_EXTJOINT(byte[] Data)
        {
            return new PMRC_EXTJOINT(Data);
        }
        public static explicit operator byte[](PMRC_EXTJOINT l_PMRC_EXTJOINT)
        {
            return l_PMRC_EXTJOINT.Pack();
        }
        #endregion
    }
}
