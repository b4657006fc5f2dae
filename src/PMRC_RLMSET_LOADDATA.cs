/*
 * Lays out a 44-byte load record: a float mass at offset 0, a PMRC_POS cog at 4, a PMRC_ORIENT aom
 * at 16 and floats ix, iy, iz at 32, 36 and 40. The four floats are read and written directly in
 * the buffer, but cog and aom are child objects whose images are copied into bytes 4–31 only when
 * Pack runs. UnPack copies incoming bytes into the buffer and rebuilds both children from their
 * slices. PMRC_LOADDATA embeds one of these after its 100-byte name.
 */
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_RLMSET_LOADDATA
    /// </summary>
    public class PMRC_RLMSET_LOADDATA : PMStructBase, ICloneable
    {
        /// <summary>
        /// 4 + 12 + 16 + 4 + 4 + 4 = 44, the same length PMRC_LOADDATA reserves with
        /// load_dataLength.
        /// </summary>
        private const int PMRC_RLMSET_LOADDATASize = 44;

        private const int massOffset = 0;
        private const int massLength = 4;
        private const int cogOffset = 4;
        private const int cogLength = 12;
        private const int aomOffset = 16;
        private const int aomLength = 16;
        private const int ixOffset = 32;
        private const int ixLength = 4;
        private const int iyOffset = 36;
        private const int iyLength = 4;
        private const int izOffset = 40;
        private const int izLength = 4;

        /// <summary>
        /// Edits through cog and aom stay in these objects until Pack writes them into the buffer;
        /// UnPack replaces both with new instances.
        /// </summary>
        private PMRC_POS m_cog = new PMRC_POS();
        private PMRC_ORIENT m_aom = new PMRC_ORIENT();

        public PMRC_RLMSET_LOADDATA() : base(PMRC_RLMSET_LOADDATASize)
        {
        }
        public PMRC_RLMSET_LOADDATA(byte[] Data) : base(Data, PMRC_RLMSET_LOADDATASize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_RLMSET_LOADDATASize;
            }
        }
        /// <summary>
        /// Property for mass
        /// </summary>
        public float mass
        {
            // Reads straight from the buffer, so it reflects UnPack immediately without going
            // through the child objects.
            get
            {
                return GetSingle(massOffset);
            }
            set
            {
                SetSingle(value, massOffset);
            }
        }
        /// <summary>
        /// Property for cog
        /// </summary>
        public PMRC_POS cog
        {
            get
            {
                return m_cog;
            }
        }
        /// <summary>
        /// Property for aom
        /// </summary>
        public PMRC_ORIENT aom
        {
            get
            {
                return m_aom;
            }
        }
        /// <summary>
        /// Property for ix
        /// </summary>
        public float ix
        {
            get
            {
                return GetSingle(ixOffset);
            }
            set
            {
                SetSingle(value, ixOffset);
            }
        }
        /// <summary>
        /// Property for iy
        /// </summary>
        public float iy
        {
            get
            {
                return GetSingle(iyOffset);
            }
            set
            {
                SetSingle(value, iyOffset);
            }
        }
        /// <summary>
        /// Property for iz
        /// </summary>
        public float iz
        {
            get
            {
                return GetSingle(izOffset);
            }
            set
            {
                SetSingle(value, izOffset);
            }
        }
        /// <summary>
        /// Only the child parts are passed on; mass, ix, iy and iz are not touched here.
        /// </summary>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            cog.EndianSwap(bHostToNetwork);
            aom.EndianSwap(bHostToNetwork);
        }
        #region ICloneable Members

        public object Clone()
        {
            return new PMRC_RLMSET_LOADDATA(this.Pack());
        }
        public static explicit operator PMRC_RLMSET_LOADDATA(byte[] Data)
        {
            return new PMRC_RLMSET_LOADDATA(Data);
        }
        public static explicit operator byte[](PMRC_RLMSET_LOADDATA l_PMRC_RLMSET_LOADDATA)
        {
            return l_PMRC_RLMSET_LOADDATA.Pack();
        }
        #endregion

        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                this.EndianSwap(true);
            }
            // Only bytes 4 to 31 are overwritten; mass, ix, iy and iz already sit in the buffer
            // because their setters write there directly.
            System.Buffer.BlockCopy(m_cog.Pack(), 0, this.m_Data, cogOffset, cogLength);
            System.Buffer.BlockCopy(m_aom.Pack(), 0, this.m_Data, aomOffset, aomLength);
            byte[] value = (byte[])(m_Data.Clone());
            if (bRequestNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
            return value;
        }

        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // Anything but exactly 44 bytes throws before the buffer changes.
            if (Data.Length != this.ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            // cog comes from bytes 4–15 and aom from bytes 16–31 of the data just copied.
            m_cog = new PMRC_POS(this.GetByteArray(cogOffset, cogLength));
            m_aom = new PMRC_ORIENT(this.GetByteArray(aomOffset, aomLength));
            if (bIsNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
        }
    }
}
