/*
 * Immutable pair of a product name and an integer value, both fixed by the constructor and exposed
 * read-only.
 */
using System;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    public class PmFlowProduct
    {
        #region Public properties

        public string Name
        {
            get { return _strName; }
        }
        public Int32 Value
        {
            get { return _intValue; }
        }

        #endregion

        #region Private fields

        private string _strName;
        private Int32 _intValue;
        #endregion

        #region Public constructor

        /// <summary>
        /// Stores both arguments as given, with no check for null or range.
        /// </summary>
        public PmFlowProduct(string Name,
                          Int32 Value)
        {
            _strName = Name;
            _intValue = Value;
        }

        #endregion

    }
}
