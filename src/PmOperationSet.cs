/*
 * Describes one operation set by name, id and work area index, all fixed at construction, plus a
 * pick flag and a type that callers may change.
 */
using System;
using DRAVEVIO.Robotics.Tps.Resources;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    public class PmOperationSet
    {
        #region Public properties
        public string Name
        {
            get { return _strName; }
        }
        public Int32 Id
        {
            get { return _id; }
        }

        public Int32 WorkareaIndex
        {
            get { return _workareaIndex; }
        }
        public Boolean Pick
        {
            get { return _pick; }
            set { _pick = value; }
        }
       
        public OpSetType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion

        #region Private fields

        private string _strName;
        private Int32 _id;
        private Int32 _workareaIndex;
        /// <summary>
        /// A new operation set picks by default until the flag is cleared.
        /// </summary>
        private Boolean _pick = true;
        private OpSetType _type;

        #endregion

        #region Public constructor

        /// <summary>
        /// Stores the arguments as given; the type keeps its default value until it is set.
        /// </summary>
        public PmOperationSet(   string name,
                                     Int32 id,
                                    Int32 waindex)
        {
            this._strName = name;
            this._id = id;
            this._workareaIndex = waindex;
        }

        #endregion

    }
}
