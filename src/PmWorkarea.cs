using System;
using DRAVEVIO.Robotics.Controllers;
namespace DRAVEVIO.Robotics.Processes.PickMaster {
    /// <summary>
    /// A class representing a Pickmaster workarea
    /// </summary>
    public class PmWorkarea {
        #region constructors
        /// <summary>
        /// Constructor for initializing private fields
        /// </summary>
        public PmWorkarea(string Name, int Index, int Type) {
            try {
                _strName=Name;
                _index = Index;
                _type = Type;
                _collSignals = new PmSignalCollection();
            } 
            catch(System.Exception ) {
                throw(new System.Exception(string.Format("{0}{1}","PickMaster\n","PmWorkarea.Constructor failed\n")));
            }
        }
        #endregion

        #region accessors

        /// <summary> Accessor method returning the name of the workarea </summary>
        public string Name {
            get {
                return _strName;
            }
        }

        /// <summary> Accessor method returning the ordinal of the workarea</summary>
        public int Index {
            get {
                return _index;
            }
        }
        /// <summary> Accessor method returning the tune data stored for this workarea
        /// <remarks>Each workarea contains pose (robtarget) data used for workarea tuning</remarks></summary>
        public PMRC_POSE WATuneData {
            get {
                return _pmPoseTuneData;
            }
            // The value is set by the caller and not filled in by the constructor. Until then it
            // holds the default value of the field type.
            set {
                _pmPoseTuneData = value;
            }
        }

        /// <summary> Accessor method returning the collection of IO signals associated with a workarea </summary>
        public PmSignalCollection SignalCollection {
            get {
                return _collSignals;
            }
        }
        public int NumberOfIOSignals {
            get {
                // This is a shortcut for the signal collection's count. The collection is created
                // in the constructor, so it is never null.
                return _collSignals.Count;
            }
        }
        public PMRC_TGTQUEUE_STATE QueueState {
            get {
                return _queue_state;
            }
            // The queue state is set from outside, for example from target queue events, and is
            // not loaded by this class.
            set {
                _queue_state = value;
            }
        }
        public int Type {
            get {
                return _type;
            }
        }
        #endregion
        #region member fields
        private string _strName; // workarea name
        private int _index; // workarea number
        private PMRC_POSE _pmPoseTuneData;
        private PmSignalCollection _collSignals;
        PMRC_TGTQUEUE_STATE _queue_state;
        private int _type;
        #endregion
    }
}
