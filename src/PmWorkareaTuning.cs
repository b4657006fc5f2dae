using System;
using DRAVEVIO.Robotics.Controllers;

namespace DRAVEVIO.Robotics.Processes.PickMaster {
    /// <summary>
    /// A class representing a tuning in a Pickmaster workarea
    /// </summary>
    public class PmWorkareaTuning {
        #region constructors
        /// <summary>
        /// Constructor for initializing private fields
        /// </summary>
        public PmWorkareaTuning(string Name, short Id, int WorkareaType, int Index) {
            try {
                _strName=Name;
                _index = Index;
                _id = Id;
                _workarea_type= WorkareaType;
                // The tune values collection is created empty, and callers fill it through
                // TuningCollection.
                _collTunings = new PmTuneValuesCollection();
            } 
            catch(System.Exception ) {
                throw(new System.Exception(string.Format("{0}{1}","PickMaster\n","PmWorkareaTuning.Constructor failed\n")));
            }
        }
        #endregion

        #region accessors

        /// <summary> Accessor method returning the name of the tuning </summary>
        public string Name {
            get {
                return _strName;
            }
        }

        /// <summary> Accessor method returning the index of the tuning</summary>
        public int Index {
            get {
                return _index;
            }
        }
        /// <summary> Accessor method returning the id of the tuning</summary>
        public short Id {
            get {
                return _id;
            }
        }

        /// <summary> Accessor method returning the workarea type of the tuning</summary>
        public int WorkareaType {
            get {
                return _workarea_type;
            }
        }
        /// <summary> Accessor method returning the collection of tunes associated with a workarea </summary>
        public PmTuneValuesCollection TuningCollection {
            get {
                return _collTunings;
            }
        }
        #endregion
        #region member fields
        private short _id;
        private int _workarea_type;
        private int _index; // tuning number
        private string _strName; // tuning name
        private PmTuneValuesCollection _collTunings;
        #endregion
    }
}
