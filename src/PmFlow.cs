/*
 * Holds the runtime picture of one flow: its fixed name and index, its flow, job and stop states,
 * the master's layer and pallet counters, slave states and the products seen in the flow. The
 * class only stores values that other code sets. The Cur and Max properties read and write through
 * the MasterStatistics object, so replacing that object changes what they return.
 */
using System;
using System.Collections;
using DRAVEVIO.Robotics.Tps.Resources;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    public class PmFlow
    {
        #region Public types

        //State for Flow
        public enum FlowStates : int
        {
            /// <summary>
            /// Values are implicit and count up from 0, so inserting or reordering members shifts
            /// every later value.
            /// </summary>
            NONE = 0,
            DELETED,
            CREATED,
            STOPPED,
            STOPPING_AFTER_CYCLE,
            STOPPING_AFTER_LAYER,
            STOPPING_AFTER_BATCH,
            RUNNING,
            ERROR,
            INIT,
            STOPPED_IMMEDIATELY,
            PROCESS_ERROR
        }

        //State for slaves
        public enum SlaveState : int
        {
            NONE = 0,
            Loading,
            Loaded,
            UnLoaded
        }
        //State for the job
        public enum JobStates : int
        {
            IDLE = 0,
            RUNNING,
            STOPPING
        }
        //Stopping options for flow
        public enum StopOptions : int
        {
            /// <summary>
            /// UNDO is 0, so a new flow's StopOption starts as UNDO.
            /// </summary>
            UNDO = 0,
            STOP_END_OF_CYCLE,
            STOP_END_OF_LAYER,
            STOP_END_OF_PALLET,
            STOP_IMMEDIATELY
        }

        /// <summary>
        /// Plain set of fields for the master's counters; PmFlow's Cur and Max properties forward
        /// to it.
        /// </summary>
        public class MasterStatistic
        {
            public Int16 Index;
            public string Name;
            public Int16 CurrrentHeight;
            public Int16 CurrentLayer;
            public Int16 CurrentNumberOfProductsInLayer;
            public Int16 CurrentNumberOfProductsInPallet;
            public Int16 MaxHeight;
            public Int16 MaxLayer;
            public Int16 MaxNumberOfProductsInLayer;
            public Int16 MaxNumberOfProductsInPallet;
        }
        public class SlaveStatistic
        {
            public Int16 Index;
            public string Name;
            public SlaveState State;
        }
        #endregion

        #region Public properties
        public string Name
        {
            get { return _strName; }
        }
        public FlowStates State
        {
            get { return _state; }
            set { _state = value; }
        }

        public JobStates JobState
        {
            get { return _jobState; }
            set { _jobState = value; }
        }

        public Int64 MasterBatchId
        {
            get { return _masterBatchId; }
            set { _masterBatchId = value; }
        }

        public StopOptions StopOption
        {
            get { return _stopOption; }
            set { _stopOption = value; }
        }

        public PmSlaveStatisticsCollection SlaveStatistics
        {
            get { return _collSlaveStatistics; }
        }

        public PmFlowProductCollection FlowProductCollection
        {
            get { return _collFlowProducts; }
        }

        /// <summary>
        /// The setter accepts any object, including null; after a null is set, every Cur and Max
        /// property throws when used.
        /// </summary>
        public MasterStatistic MasterStatistics
        {
            get { return _masterStatistics; }
            set { _masterStatistics = value; }
        }

        /// <summary>
        /// Untyped list, so its element type depends on whoever fills it.
        /// </summary>
        public ArrayList Slaves
        {
            get { return _alSlaves; }
        }

        /// <summary>
        /// Stored as given; nothing here checks it against Slaves.
        /// </summary>
        public Int16 Master
        {
            get { return _master; }
            set { _master = value; }
        }
        /// <summary>
        /// Forwarding property that reads and writes CurrrentHeight on the current MasterStatistics
        /// object.
        /// </summary>
        public Int16 CurHeight
        {
            get { return this.MasterStatistics.CurrrentHeight; }
            set { this.MasterStatistics.CurrrentHeight = value; }
        }
        public Int16 CurLayer
        {
            get { return this.MasterStatistics.CurrentLayer; }
            set { this.MasterStatistics.CurrentLayer = value; }
        }
        public Int16 CurNbProdLayer
        {
            get { return this.MasterStatistics.CurrentNumberOfProductsInLayer; }
            set { this.MasterStatistics.CurrentNumberOfProductsInLayer = value; }
        }
        public Int16 CurNbProdPallet
        {
            get { return this.MasterStatistics.CurrentNumberOfProductsInPallet; }
            set { this.MasterStatistics.CurrentNumberOfProductsInPallet = value; }
        }

        public Int16 MaxHeight
        {
            get { return this.MasterStatistics.MaxHeight; }
            set { this.MasterStatistics.MaxHeight = value; }
        }
        public Int16 MaxLayer
        {
            get { return this.MasterStatistics.MaxLayer; }
            set { this.MasterStatistics.MaxLayer = value; }
        }
        public Int16 MaxNbProdLayer
        {
            get { return this.MasterStatistics.MaxNumberOfProductsInLayer; }
            set { this.MasterStatistics.MaxNumberOfProductsInLayer = value; }
        }
        public Int16 MaxNbProdPallet
        {
            get { return this.MasterStatistics.MaxNumberOfProductsInPallet; }
            set { this.MasterStatistics.MaxNumberOfProductsInPallet = value; }
        }
        public Int16 Index
        {
            get { return _index; }
        }


        /// <summary>
        /// Set by callers; a new flow starts at 0.
        /// </summary>
        public Int16 CurrentQueueIndex
        {
            get { return _current_queueindex; }
            set { _current_queueindex = value; }
        }

        #endregion

        #region Private fields
        private string _strName;
        private Int16 _master;
        /// <summary>
        /// The collections and the statistics object are created together with the flow, so they
        /// are non-null unless MasterStatistics is replaced.
        /// </summary>
        private ArrayList _alSlaves = new ArrayList();
        PmSlaveStatisticsCollection _collSlaveStatistics = new PmSlaveStatisticsCollection();
        PmFlowProductCollection _collFlowProducts = new PmFlowProductCollection();
        MasterStatistic _masterStatistics = new MasterStatistic();
        StopOptions _stopOption;
        FlowStates _state;
        JobStates _jobState;
        Int64 _masterBatchId;
        Int16 _index;
        Int16 _current_queueindex;

        #endregion

        #region Public constructor
        /// <summary>
        /// Only the name and index come from the constructor; the three states start at their 0
        /// members: NONE, IDLE and UNDO.
        /// </summary>
        public PmFlow(string Name, Int16 index)
        {
            this._strName = Name;
            _index = index;
        }

        #endregion

    }
}
