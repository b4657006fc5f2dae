/*
 * Pairs a PMRC_POS translation with a PMRC_ORIENT rotation in a 28-byte image: bytes 0–11 hold
 * trans and bytes 12–27 hold rot. Both parts are child objects; their values enter this object's
 * buffer only when Pack copies their images in, and UnPack replaces them with new children built
 * from slices of incoming data. Pack(true) brings the children to network order around the copy
 * and back afterwards.
 */
using System;
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// A class for PMRC_POSE
    /// </summary>
    public class PMRC_POSE : PMStructBase, ICloneable
    {
        /// <summary>
        /// 28 = 12 for the position plus 16 for the rotation.
        /// </summary>
        private const int PMRC_POSESize = 28;

        private const int transOffset = 0;
        private const int transLength = 12;
        private const int rotOffset = 12;
        private const int rotLength = 16;

        /// <summary>
        /// Swapped for new instances by UnPack, so references to the old trans or rot stop
        /// reflecting this pose.
        /// </summary>
        private PMRC_POS m_trans = new PMRC_POS();
        private PMRC_ORIENT m_rot = new PMRC_ORIENT();

        public PMRC_POSE() : base(PMRC_POSESize)
        {
        }
        public PMRC_POSE(byte[] Data) : base(Data, PMRC_POSESize)
        {
        }
        public override int ObjectSize
        {
            get
            {
                return PMRC_POSESize;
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
        internal override void EndianSwap(bool bHostToNetwork)
        {
            trans.EndianSwap(bHostToNetwork);
            rot.EndianSwap(bHostToNetwork);
        }
        #region ICloneable Members

        public object Clone()
        {
            return new PMRC_POSE(this.Pack());
        }
        public static explicit operator PMRC_POSE(byte[] Data)
        {
            return new PMRC_POSE(Data);
        }
        public static explicit operator byte[](PMRC_POSE l_PMRC_POSE)
        {
            return l_PMRC_POSE.Pack();
        }
        #endregion

        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                this.EndianSwap(true);
            }
            // Copies only the two child images, which together cover all 28 bytes, so the buffer
            // is fully rewritten each time.
            System.Buffer.BlockCopy(m_trans.Pack(), 0, this.m_Data, transOffset, transLength);
            System.Buffer.BlockCopy(m_rot.Pack(), 0, this.m_Data, rotOffset, rotLength);
            byte[] value = (byte[])(m_Data.Clone());
            if (bRequestNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
            return value;
        }

        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // Rejects any array that is not exactly 28 bytes before anything is changed.
            if (Data.Length != this.ObjectSize)
            {
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }
            Data.CopyTo(m_Data, 0);
            // Each child gets its own slice, e.g. rot is built from bytes 12 to 27 of the copied
            // data.
            m_trans = new PMRC_POS(this.GetByteArray(transOffset, transLength));
            m_rot = new PMRC_ORIENT(this.GetByteArray(rotOffset, rotLength));
            if (bIsNetworkByteOrder)
            {
                this.EndianSwap(false);
            }
        }
    }
}
