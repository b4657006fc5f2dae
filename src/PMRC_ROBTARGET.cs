/*
 * Assembles a 68-byte target image from four child records: a PMRC_POS translation (bytes 0–11), a
 * PMRC_ORIENT rotation (12–27), a PMRC_CONFDATA configuration (28–43) and a PMRC_EXTJOINT set
 * (44–67). The children hold the live values; Pack copies each child's image into this object's
 * buffer in that order and returns a copy, and UnPack slices incoming bytes back into four new
 * children. Requesting network order swaps all four children before the copy and restores them
 * after.
 */
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_ROBTARGET
    /// </summary>
    public class PMRC_ROBTARGET : PMStructBase, ICloneable
    {
        /// <summary>
        /// 12 + 16 + 16 + 24 = 68; changing any child's size means changing this total and the
        /// offsets below.
        /// </summary>
        private const int PMRC_ROBTARGETSize = 68;

        private const int transOffset = 0;
        private const int transLength = 12;
        private const int rotOffset = 12;
        private const int rotLength = 16;

        /// <summary>
        /// Derived from the lengths before it: 12 + 16 = 28.
        /// </summary>
        private const int robconfOffset = transLength + rotLength;
        private const int robconfLength = 16;

        /// <summary>
        /// 12 + 16 + 16 = 44, so extax fills bytes 44 to 67.
        /// </summary>
        private const int extaxOffset = transLength + rotLength + robconfLength;
        private const int extaxLength = 24;

        /// <summary>
        /// UnPack replaces all four, so a reference to trans, rot, robconf or extax obtained
        /// earlier no longer belongs to this target afterwards.
        /// </summary>
        private PMRC_POS m_trans = new PMRC_POS();
        private PMRC_ORIENT m_rot = new PMRC_ORIENT();
        private PMRC_CONFDATA m_robconf = new PMRC_CONFDATA();
        private PMRC_EXTJOINT m_extax = new PMRC_EXTJOINT();

        public PMRC_ROBTARGET() : base(PMRC_ROBTARGETSize)
        {
        }
        public PMRC_ROBTARGET(byte[] Data) : base(Data, PMRC_ROBTARGETSize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_ROBTARGETSize;
            }
        }
        /// <summary>
        /// Property for trans
        /// </summary>
        public PMRC_POS trans
        {
            get
            {
                return m_trans;
            }
        }
        /// <summary>
        /// Property for rot
        /// </summary>
        public PMRC_ORIENT rot
        {
            get
            {
                return m_rot;
            }
        }
        /// <summary>
        /// Property for robconf
        /// </summary>
        public PMRC_CONFDATA robconf
        {
            get
            {
                return m_robconf;
            }
        }
        /// <summary>
        /// Property for extax
        /// </summary>
        public PMRC_EXTJOINT extax
        {
            get
            {
                return m_extax;
            }
        }
        internal override void EndianSwap(bool bHostToNetwork)
        {
            trans.EndianSwap(bHostToNetwork);
            rot.EndianSwap(bHostToNetwork);
            robconf.EndianSwap(bHostToNetwork);
            extax.EndianSwap(bHostToNetwork);
        }
        #region ICloneable Members

        public object Clone()
        {
            return new PMRC_ROBTARGET(this.Pack());
        }
        public static explicit operator PMRC_ROBTARGET(byte[] Data)
        {
            return new PMRC_ROBTARGET(Data);
        }
        public static explicit operator byte[](PMRC_ROBTARGET l_PMRC_ROBTARGET)
        {
            return l_PMRC_ROBTARGET.Pack();
        }
        #endregion

        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                this.EndianSwap(true);
            }
            // The four copies together cover all 68 bytes, so no earlier buffer contents survive a
            // Pack.
            System.Buffer.BlockCopy(m_trans.Pack(), 0, this.m_Data, transOffset, transLength);
            System.Buffer.BlockCopy(m_rot.Pack(), 0, this.m_Data, rotOffset, rotLength);
            System.Buffer.BlockCopy(m_robconf.Pack(), 0, this.m_Data, robconfOffset, robconfLength);
            System.Buffer.BlockCopy(m_extax.Pack(), 0, this.m_Data, extaxOffset, extaxLength);
            // The clone is taken while the children are still in network order, before the swap
            // back below.
            byte[] value = (byte[])(m_Data.Clone());
            if (bRequestNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
            return value;
        }

        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // Rejects data that is not exactly 68 bytes before anything is overwritten.
            if (Data.Length != this.ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            m_trans = new PMRC_POS(this.GetByteArray(transOffset, transLength));
            m_rot = new PMRC_ORIENT(this.GetByteArray(rotOffset, rotLength));
            m_robconf = new PMRC_CONFDATA(this.GetByteArray(robconfOffset, robconfLength));
            // extax is built from the last 24 bytes, starting at offset 44.
            m_extax = new PMRC_EXTJOINT(this.GetByteArray(extaxOffset, extaxLength));
            if (bIsNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
        }
    }
}
