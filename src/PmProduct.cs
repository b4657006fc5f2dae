/*
 * Records one product's index, name, type and X, Y and Z sizes at construction. Index and name are
 * read back through properties, and acceleration and speed data are assigned by callers
 * afterwards.
 */
using System;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    public class PmProduct
    {
        #region Public properties
        public string Name
        {
            get { return _strName; }
        }
        public Int16 Index
        {
            get { return _shIndex; }
        }

        /// <summary>
        /// Not set by the constructor, so it holds the type's default value until assigned.
        /// </summary>
        public PMRC_ACC_DATA ProductAcceleration
        {
            get { return _pmProductAcceleration; }
            set { _pmProductAcceleration = value; }
        }

        public PMRC_RLSUP_SPEEDDATA ProductSpeed
        {
            get { return _pmProductSpeed; }
            set { _pmProductSpeed = value; }
        }
        #endregion

        #region Private fields
        private Int16 _shIndex;
        private string _strName;
        private Int16 _shType;
        private Double _sizeX;
        private Double _sizeY;
        private Double _sizeZ;
        private PMRC_ACC_DATA _pmProductAcceleration;
        private PMRC_RLSUP_SPEEDDATA _pmProductSpeed;
        #endregion

        #region Public constructor

        /// <summary>
        /// Stores every argument unchanged, with no range check on the index or the sizes.
        /// </summary>
        public PmProduct(Int16 Index, string Name, Int16 Type, Double SizeX, Double SizeY, Double SizeZ)
        {
            this._shIndex = Index;
            this._strName = Name;
            this._shType = Type;
            this._sizeX = SizeX;
            this._sizeY = SizeY;
            this._sizeZ = SizeZ;
        }

        #endregion
    }
}
