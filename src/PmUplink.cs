/*
 * Listens on the PickMaster uplink device on a background thread, decodes each read into
 * controller messages and turns each known message type into a .NET event carrying a read-only
 * argument object. The constructor opens a read stream and a write stream on the same device,
 * starts a Windows Forms timer that writes a three-byte noop every 1.5 s, and starts the worker
 * thread that calls ReadMessage in a loop. ReadMessage drops the noop and the stop marker, passes
 * other bytes to CommObject.GetUplinkMessages, and raises the event that matches each decoded
 * message's type. Stop clears the shared _bContinue flag and writes the stop marker, after which
 * the worker leaves its loop and closes both streams. Every event is raised on the worker thread,
 * not on the thread that created the PmUplink.
 */
using System;
using DRAVEVIO.Robotics.Controllers;
using System.Windows.Forms;
using System.Threading;
namespace DRAVEVIO.Robotics.Processes.PickMaster {
    /// <summary>
    /// Reads the uplink messages from PMRC and raises the matching events.
    /// </summary>
    public class PmUplink  {
        #region ConstructorSection
        /// <summary>PmUplink constructor</summary>
        public  PmUplink(PmProject PmProj) {
            try {
                // The device name is read once and kept, so the reader and the writer below both
                // open the same uplink.
                _strUplinkDeviceName=PmOpDef.UplinkDevice;
                _uplinkStream = new DeviceDriverStream(_strUplinkDeviceName,DeviceAccess.Read);
                if (_uplinkStream == null) {
                    throw(new System.Exception("Instantiation of uplinkstream failed"));
                }
                // The writer has write access on the same device as the reader; it is used only by
                // the noop timer and Stop to put markers into the uplink. If either open fails,
                // the catch below closes whatever was already opened before throwing.
                _uplinkStreamWriter = new DeviceDriverStream(_strUplinkDeviceName,DeviceAccess.Write);
                if (_uplinkStreamWriter == null) {
                    throw(new System.Exception("Instantiation of uplinkstream failed"));
                }
                // Stored only to be handed to ProjectState handlers inside each
                // ProjectStateEventArgs, so every project-state event carries this same reference.
                _pmProject = PmProj;


                //Setup the noop timer
                _noopTimer = new System.Windows.Forms.Timer();      // instantiate Timer

                // Interval, in milliseconds, between noop messages.
                this._noopTimer.Interval = 1500;
                // A System.Windows.Forms.Timer raises Tick through the message loop of the thread
                // that created it, so noops are written from the constructing thread, and only
                // while that thread pumps messages, never from the worker thread.
                this._noopTimer.Tick += new EventHandler(this.noopTimer_Tick);
                this._noopTimer.Enabled = true;
                // The flag has to be true before the worker starts; otherwise workerFunction would
                // skip its loop and close both streams at once.
                _bContinue = true;       
                ThreadStart threadStarter = new ThreadStart(this.workerFunction);
                Thread workerThread = new Thread(threadStarter);
                // The thread is left in the default foreground mode, so it keeps the process alive
                // until its loop ends through Stop or a failed read.
                workerThread.Start();
            }
            catch(System.Exception ) {
                // Only streams that were actually opened are closed and cleared, so a failure
                // while opening the second stream still releases the first.
                if (_uplinkStream !=null) {
                    _uplinkStream.Close();
                    _uplinkStream = null;
                }
                if (_uplinkStreamWriter!=null) {
                    _uplinkStreamWriter.Close();
                    _uplinkStreamWriter = null;
                }
                // The caught exception is discarded. The new message starts with the PickMaster
                // prefix, which StateMachine's wrappers test for so that they pass such messages
                // on unchanged.
                throw(new System.Exception(string.Format("{0}{1}","PickMaster\n","PmUplink.Constructor failed\n")));
            }
        }

        #endregion
        #region EventArgs
        #region ProjectStateEvent
        /// <summary>Event arguments for event ProjectState</summary>
        public class ProjectStateEventArgs : EventArgs {
            #region member
            /// <summary>
            /// All three values are set once in the constructor and exposed only through getters,
            /// so handlers receive a fixed snapshot of the message.
            /// </summary>
            private string _name;
            private PMRC_PROJECT_STATE _state;
            /// <summary>
            /// The project given to the PmUplink constructor; every ProjectState event carries the
            /// same reference.
            /// </summary>
            private PmProject _pmProject;
            #endregion
            #region constructor
            /// <summary>Constructor for ProjectState Event</summary>
            /// <param name="name">The name of the project</param>
            public  ProjectStateEventArgs(string name, PMRC_PROJECT_STATE state, PmProject pmProjectArg) {
                _name = name;
                _state = state;
                _pmProject = pmProjectArg;
            }
            #endregion
            #region accessor
            /// <summary>ProjectState Event accessor for the state</summary>
            public PMRC_PROJECT_STATE State {
                get {
                    return _state;
                }
            }
            /// <summary>
            /// Comes from the project_name string of the PMRC project-state message.
            /// </summary>
            public string Name {
                get {
                    return _name;
                }
            }
            public PmProject ProjectObj {
                get {
                    return _pmProject;
                }
            }
            #endregion
        }
        #endregion
		#region FlowStateEvent
        /// <summary>Event arguments for event FlowStateChanged</summary>
        public class FlowEventArgs : EventArgs {
            #region member
            /// <summary>
            /// The context index copied from the context-state message, identifying which flow the
            /// state belongs to.
            /// </summary>
            private short _shIndex;
            private PMRC_CONTEXT_STATE _state;
            private PMRC_JOB_STATE _jobState;
            /// <summary>
            /// Copied as a long from master_batch_id of the message.
            /// </summary>
            private long _masterBatchId;
            /// <summary>
            /// Copied unchanged from the message's user_data; this class gives it no meaning.
            /// </summary>
            private int _userData;
            #endregion
            #region constructor
            /// <summary>Constructor for Flow state Event</summary>
            /// <param name="state">The state of the flow</param>
            public  FlowEventArgs(short Index, PMRC_CONTEXT_STATE state, PMRC_JOB_STATE jobState, long masterBatchId, int userData) {
                _shIndex = Index;
                _state = state;
				_jobState = jobState;
				_masterBatchId=masterBatchId;
				_userData=userData;
            }
            #endregion
            #region accessor
            /// <summary>FlowStateChanged Event accessor for the context index of the flow</summary>
            public short Index {
                get {
                    return _shIndex;
                }
            }
            public PMRC_CONTEXT_STATE State {
                get {
                    return _state;
                }
            }
            public PMRC_JOB_STATE JobState {
                get {
                    return _jobState;
                }
            }
            public long MasterBatchId {
                get {
                    return _masterBatchId;
                }
            }
            public int UserData {
                get {
                    return _userData;
                }
            }
            #endregion
        }
        #endregion
        #region WATuneEvent
        /// <summary>Event arguments for event WATuneData</summary>
        public class WATuneEventArgs : EventArgs {
            #region member
            private PMRC_STATUS _status;
            private float _value;
            #endregion
            #region constructor
            /// <summary>Constructor for WATune Event</summary>
            /// <param name="Status">Status message from PMRC after attempting to set a tune value</param>
            /// <param name="Value">The new tune value set</param>
            public  WATuneEventArgs(PMRC_STATUS Status, float Value) {
                _status = Status;
                _value = Value;
            }
            #endregion
            #region accessor
            /// <summary>WATuneEvent accessor for the status</summary>
            public PMRC_STATUS Status {
                get {
                    return _status;
                }
            }
			        /// <summary>WATuneEvent accessor for the tune value</summary>
            public float Value {
                get {
                    return _value;
                }
            }
            #endregion
        }
        #endregion
		#region ProductTuneEvent
        /// <summary>Event arguments for event ProductTuned</summary>
        public class ProductTuneEventArgs : EventArgs {
            #region member
            private PMRC_STATUS _status;
			private float _value;
            #endregion
            #region constructor
            /// <summary>Constructor for ProductTune Event</summary>
            /// <param name="Status">Status message from PMRC after attempting to set a tune value</param>
            /// <param name="Value">The new tune value set</param>
            public  ProductTuneEventArgs(PMRC_STATUS Status, float Value) {
                _status = Status;
                _value = Value;
            }
            #endregion
            #region accessor
            /// <summary>ProductTuneEvent accessor for the status</summary>
            public PMRC_STATUS Status {
                get {
                    return _status;
                }
            }
			/// <summary>ProductTuneEvent accessor for the tune value</summary>
            public float Value {
                get {
                    return _value;
                }
            }
            #endregion
        }
		#endregion
		#region ResetTuneEvent
        /// <summary>Event arguments for event ResetTuneData</summary>
        public class ResetTuneEventArgs : EventArgs {
            #region member
            private PMRC_STATUS _status;
            #endregion
            #region constructor
            /// <summary>Constructor for ResetTune Event</summary>
            /// <param name="Status">Status message from PMRC after attempting to reset all tune values</param>
            public  ResetTuneEventArgs(PMRC_STATUS Status) {
                _status = Status;
            }
            #endregion
            #region accessor
            /// <summary>ResetTuneEvent accessor for the status</summary>
            public PMRC_STATUS Status {
                get {
                    return _status;
                }
            }
            #endregion
        }
		#endregion
		#region AckData
        public class AckDataEventArgs : EventArgs {
            #region member
            /// <summary>
            /// The decoded acknowledgement message is passed on whole, not split into fields, so
            /// handlers read its fields directly.
            /// </summary>
            private PMRC_EVENT_ACK_DATA_PARAM_1 _ackdata;
            #endregion
            #region constructor
            /// <summary>Constructor for AckDataArgs</summary>
            /// <param name="ackdata">contains different master ids</param>
            public  AckDataEventArgs(PMRC_EVENT_ACK_DATA_PARAM_1 ackdata) {
                _ackdata = ackdata;
            }
            #endregion
            #region accessor
            public PMRC_EVENT_ACK_DATA_PARAM_1 AckData {
                get {
                    return _ackdata;
                }
            }
            #endregion
        }
        #endregion
        #region uplink workarea state message
        public class WorkareaStateEventArgs : EventArgs {
            #region member
            /// <summary>
            /// The decoded target-queue state message, passed on whole in the same way as the
            /// acknowledgement data.
            /// </summary>
            private PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 _queuestate;
            #endregion
            #region constructor
            /// <summary>Constructor for WorkareaStateEventArgs</summary>
            /// <param name="queuestate">contains the state of the target queue</param>
            public  WorkareaStateEventArgs(PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 queuestate) {
                _queuestate = queuestate;
            }
            #endregion
            #region accessor
            public PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 State {
                get {
                    return _queuestate;
                }
            }
            #endregion
        }
        #endregion
        #region Error recovery event
        public class ErrorRecArgs : EventArgs {
            #region member
            /// <summary>
            /// Filled from a restart-response message: the context it concerns, the restart action
            /// PMRC answered with, and PMRC's status for that action.
            /// </summary>
            private short _shIndex;
            private PMRC_RESTART_ACTION _action;
            private PMRC_STATUS _status;
            #endregion
            #region constructor
            /// <summary> Constructor for Error Recovery state Event</summary>
            /// <param name="Index">Context index </param>
			/// <param name="action">The current restart action</param>
            /// <param name="Status">A status state if error occurred</param>
            public  ErrorRecArgs(short Index, PMRC_RESTART_ACTION action, PMRC_STATUS Status) {
                _shIndex = Index;
				_action = action;
                _status = Status;
            }
            #endregion
            #region accessor
            public short Index {
                get {
                    return _shIndex;
                }
            }
			public PMRC_RESTART_ACTION Action {
                get {
                    return _action;
                }
            }
			public PMRC_STATUS Status {
                get {
                    return _status;
                }
            }
            #endregion
        }
        #endregion
        #region Get recovery data for error recovery window
        public class ErrorRecDataArgs : EventArgs {
            #region member
            /// <summary>
            /// Filled from a recover-data message: the master queue record, the slave records, the
            /// count of products in the tool and which slave is current.
            /// </summary>
            private short _context_index;
            private PMRC_QUEUE_RECOVER_DATA _master;
            private PMRC_QUEUE_RECOVER_DATA[] _slaves;
            private short _products_in_tool;
            private short _current_slave_index;
            #endregion
            #region constructor
            /// <summary>Constructor for Error recovery data Event</summary>
            public  ErrorRecDataArgs(short Index, PMRC_QUEUE_RECOVER_DATA Master, PMRC_QUEUE_RECOVER_DATA[] Slaves, short ProductsInTool, short CurrentSlaveIndex) {
                _context_index = Index;
                _master = Master;
				_products_in_tool = ProductsInTool;
				_current_slave_index = CurrentSlaveIndex;
                // Slaves returns the caller's array, and it is null if the caller passed null.
                _slaves = Slaves;
            }
            #endregion
            #region accessor
            public short ContextIndex {
                get {
                    return _context_index;
                }
            }
            public PMRC_QUEUE_RECOVER_DATA Master {
                get {
                    return _master;
                }
            }
            public PMRC_QUEUE_RECOVER_DATA[] Slaves {
                get {
                    return _slaves;
                }
            }
            public short ProductsInTool {
                get {
                    return _products_in_tool;
                }
            }
            public short CurrentSlaveIndex {
                get {
                    return _current_slave_index;
                }
            }
            #endregion
        }
        #endregion
        #region Get data for redo last pick restart action
        public class RedoLastPickDataArgs : EventArgs {
            #region member
            private short _contextIndex;
            private short _queueIndex1;
            private short _queueIndex2;
            /// <summary>
            /// True only when the message's allowed field is above zero; ReadMessage derives it
            /// before building these args.
            /// </summary>
            private bool _enabled;
            #endregion
            #region constructor
            /// <summary>Constructor for Redo last pick data Event</summary>
            public  RedoLastPickDataArgs(short cIndex, short qIndex1, short qIndex2, bool enabled) {
                _contextIndex = cIndex;
                _queueIndex1 = qIndex1;
                _queueIndex2 = qIndex2;
                _enabled = enabled;
            }
            #endregion
            #region accessor
            public short ContextIndex {
                get {
                    return _contextIndex;
                }
            }
            public short QueueIndex1 {
                get {
                    return _queueIndex1;
                }
            }
            public short QueueIndex2 {
                get {
                    return _queueIndex2;
                }
            }
            public bool Enabled {
                get {
                    return _enabled;
                }
            }
            #endregion
        }
        #endregion
        #endregion

        #region Delegates
        #region ProjectState
        /// <summary>
        /// ReadMessage always passes this PmUplink as the sender for every handler type that takes
        /// one; AckData and WorkareaState handlers receive only the argument object.
        /// </summary>
        public delegate void ProjectStateEventHandler(object sender, ProjectStateEventArgs e);
        public delegate void FlowEventHandler(object sender, FlowEventArgs e);
        public delegate void AckDataEventHandler(AckDataEventArgs e);
		public delegate void WATuneEventHandler(object sender, WATuneEventArgs e);
		public delegate void ProductTuneHandler(object sender, ProductTuneEventArgs e);
		public delegate void ResetTuneEventHandler(object sender, ResetTuneEventArgs e);
        public delegate void WorkareaStateEventHandler(WorkareaStateEventArgs e);
        public delegate void ErrorRecoveryHandler(object sender, ErrorRecArgs e);
        public delegate void ErrorRecoveryDataHandler(object sender, ErrorRecDataArgs e);
        public delegate void RedoLastPickDataHandler(object sender, RedoLastPickDataArgs e);
        #endregion
        #region ProjectState
        /// <summary>ProjectState Event to be raised when the ProjectState has changed</summary>
        public event ProjectStateEventHandler ProjectState;
        /// <summary>
        /// Raised on the worker thread for each context-state message, so a handler that updates
        /// Windows Forms controls has to marshal to the UI thread itself.
        /// </summary>
        public event FlowEventHandler FlowStateChanged;
        public event AckDataEventHandler AckData;
		/// <summary>Work area tune value event</summary>
        public event WATuneEventHandler WATuneData;
		/// <summary>Product tune value event</summary>
        public event ProductTuneHandler ProductTuned;
		/// <summary>Reset all tune values event</summary>
        public event ResetTuneEventHandler ResetTuneData;
        // Workarea state event
        public event WorkareaStateEventHandler WorkareaState;
        // Error recovery event
        public event ErrorRecoveryHandler ErrorRecoveryState;
        // Error recovery get data event
        public event ErrorRecoveryDataHandler ErrorRecoveryData;
        // Redo last pick data event
        public event RedoLastPickDataHandler RedoLastPickData;
        #endregion
        #endregion
        #region MemberFields
        /// <summary>
        /// Shared between the worker thread, which tests it before each read, and Stop or a failed
        /// read, which clear it to end the loop.
        /// </summary>
        private bool _bContinue;
        /// <summary>
        /// Used only by the worker thread, which also closes it once its loop ends.
        /// </summary>
        private DRAVEVIO.Robotics.Controllers.DeviceDriverStream _uplinkStream;
        /// <summary>
        /// Used by the noop timer and by Stop to write markers into the uplink; the worker thread
        /// closes it after its loop ends.
        /// </summary>
        private DRAVEVIO.Robotics.Controllers.DeviceDriverStream _uplinkStreamWriter;
        private string _strUplinkDeviceName;
        private PmProject _pmProject;
        /// <summary>
        /// Writes a noop every 1500 ms until Stop disables it.
        /// </summary>
        private System.Windows.Forms.Timer _noopTimer;
        #endregion

        #region Methods
        /// <summary>
        /// Runs on the worker thread and does one ReadMessage per pass. The streams are closed
        /// here, after the loop, so they are released by the thread that reads them and only after
        /// reading has ended.
        /// </summary>
        private void workerFunction() {
            while (_bContinue) {
                ReadMessage();
            }
            _uplinkStream.Close();
            _uplinkStreamWriter.Close();
        }
        #pragma warning disable 612
        //
        // ReadUplinkMessage - reads the valid uplink messages from PMRC, and generates appropriate events
        //
        private void ReadMessage()
        {
            // return vector: raw messages read from uplink
            byte[] return_vector = null;
            try
            {
                int count;

                // A single read takes at most uplink_max_data_size bytes. A larger burst arrives
                // over later reads and is decoded separately.
                byte[] buffer = new byte[Constants_uplink_d.uplink_max_data_size];
                // count is the number of bytes this read returned, at most uplink_max_data_size.
                count = _uplinkStream.Read(buffer, 0, Constants_uplink_d.uplink_max_data_size);
                // If count is under 3, the index checks below throw. The outer catch reports that
                // and the read is dropped.
                return_vector = new byte[count];
                // Trims the read to exactly count bytes, so the marker checks and the decoder
                // never see stale bytes from the rest of the buffer.
                Array.Copy(buffer, 0, return_vector, 0, count);

                // Detecting the stop message that Stop writes
                if (return_vector[0] == 0 & return_vector[1] == 1 & return_vector[2] == 2)
                {
                    // The stop marker carries no uplink data. Returning lets the loop test
                    // _bContinue, which Stop cleared before writing the marker, so the worker
                    // exits.
                    return;
                }
                // Detecting a NOOP message
                if (return_vector[0] == 1 & return_vector[1] == 1 & return_vector[2] == 1)
                {
                    // The noop written by the timer is dropped here without being decoded and
                    // raises no event.
                    return;
                }
                // A single read can hold several messages, and the loop below handles each decoded
                // message in turn. A message type that matches no branch is skipped without a
                // trace entry.
                PMStructBase[] structs = CommObject.GetUplinkMessages(return_vector);
                foreach (PMStructBase pmStruct in structs)
                {
                    // Each message is handled on its own, so one that fails does not cost the
                    // rest of the read.
                    try
                    {
                        if (pmStruct is PMRC_EVENT_CONTEXT_STATE_PARAM_1)
                        {
                            PMRC_EVENT_CONTEXT_STATE_PARAM_1 evnt;
                            PMRC_CONTEXT_STATE state;
                            PMRC_JOB_STATE jobState;
                            long masterBatchId;

                            evnt = pmStruct as PMRC_EVENT_CONTEXT_STATE_PARAM_1;
                            state = evnt.context_state;
                            jobState = evnt.job_state;
                            masterBatchId = evnt.master_batch_id;
                            // A handler that unsubscribes from another thread between this check and
                            // the call can cause a null invocation. The catch below would report it.
                            if (FlowStateChanged != null)
                            {
                                // All five fields are copied across. For example, a message for
                                // context 2 arrives as Index 2 along with its context state, job
                                // state, batch id and user data.
                                FlowEventArgs args = new FlowEventArgs(evnt.context_index, state, jobState, masterBatchId, evnt.user_data);
                                FlowStateChanged(this, args);
                            }
                        }
                        else if (pmStruct is PMRC_EVENT_PROJECT_STATE_PARAM_1)
                        {
                            PMRC_EVENT_PROJECT_STATE_PARAM_1 evnt;
                            PMRC_PROJECT_STATE state;

                            evnt = pmStruct as PMRC_EVENT_PROJECT_STATE_PARAM_1;
                            state = evnt.proj_state;

                            if (ProjectState != null)
                            {
                                // The name is taken from the message's string wrapper. The project
                                // passed is the one given to this PmUplink; it is not looked up by
                                // that name.
                                ProjectState(this, new ProjectStateEventArgs(evnt.project_name.@string, state, _pmProject));
                            }
                        }
                        else if (pmStruct is PMRC_EVENT_ACK_DATA_PARAM_1)
                        {
                            PMRC_EVENT_ACK_DATA_PARAM_1 evnt;
                            evnt = pmStruct as PMRC_EVENT_ACK_DATA_PARAM_1;

                            if ((evnt != null) && (AckData != null))
                            {
                                AckData(new AckDataEventArgs(evnt));
                            }
                        }
                        else if (pmStruct is PMRC_EVENT_TGTQUEUE_STATE_PARAM_1)
                        {
                            PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 evnt;
                            evnt = pmStruct as PMRC_EVENT_TGTQUEUE_STATE_PARAM_1;

                            if ((evnt != null) && (WorkareaState != null))
                            {
                                WorkareaState(new WorkareaStateEventArgs(evnt));
                            }
                        }
                        else if (pmStruct is PMRC_EVENT_RECOVER_DATA_PARAM_1)
                        {
                            PMRC_EVENT_RECOVER_DATA_PARAM_1 evnt;
                            evnt = pmStruct as PMRC_EVENT_RECOVER_DATA_PARAM_1;

                            if ((evnt != null) && (ErrorRecoveryData != null))
                            {
                                // The slave array from the message goes into the args by
                                // reference, not as a copy.
                                ErrorRecDataArgs args = new ErrorRecDataArgs(evnt.context_index, evnt.master, evnt.slaves, evnt.products_in_tool, evnt.current_slave_index);
                                ErrorRecoveryData(this, args);
                            }
                        }
                        else if (pmStruct is PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1)
                        {
                            PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 evnt;
                            bool boolEnabled;

                            evnt = pmStruct as PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1;
                            // Starts as false, so a message whose allowed field is zero or
                            // negative gives Enabled false.
                            boolEnabled = false;

                            if (evnt != null)
                            {
                                // For example, allowed 1 gives Enabled true and allowed 0 gives
                                // false. The event is raised in both cases, so a handler can turn
                                // the action off as well as on.
                                if (evnt.allowed > 0)
                                {
                                    boolEnabled = true;
                                }

                                RedoLastPickDataArgs args = new RedoLastPickDataArgs(evnt.context_index, evnt.queue_index1, evnt.queue_index2, boolEnabled);
                                if ((args != null) && (RedoLastPickData != null))
                                {
                                    RedoLastPickData(this, args);
                                }
                            }
                        }
                        else if (pmStruct is PMRC_EVENT_RESTART_RESP_PARAM_1)
                        {
                            PMRC_EVENT_RESTART_RESP_PARAM_1 evnt;

                            evnt = pmStruct as PMRC_EVENT_RESTART_RESP_PARAM_1;
                            if (evnt != null)
                            {
                                if (ErrorRecoveryState != null)
                                {
                                    // Carries the context, the restart action PMRC answered with,
                                    // and the status of that response.
                                    ErrorRecArgs args = new ErrorRecArgs(evnt.context_index, evnt.restart_action, evnt.status);
                                    ErrorRecoveryState(this, args);
                                }
                            }
                        }
                        else if (pmStruct is PMRC_EVENT_SET_WORK_AREA_TUNE_VALUE_PARAM_1)
                        {
                            PMRC_EVENT_SET_WORK_AREA_TUNE_VALUE_PARAM_1 evnt;

                            evnt = pmStruct as PMRC_EVENT_SET_WORK_AREA_TUNE_VALUE_PARAM_1;

                            if (WATuneData != null)
                            {
                                // Carries the tune value the message reports together with the
                                // status of the work-area tune request.
                                WATuneEventArgs args = new WATuneEventArgs(evnt.status, evnt.tune_value);
                                WATuneData(this, args);
                            }
                        }
                        else if (pmStruct is PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1)
                        {
                            PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1 evnt;

                            evnt = pmStruct as PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_PARAM_1;

                            if (ProductTuned != null)
                            {
                                ProductTuneEventArgs args = new ProductTuneEventArgs(evnt.status, evnt.tune_value);
                                ProductTuned(this, args);
                            }
                        }
                        else if (pmStruct is PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1)
                        {
                            PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1 evnt;

                            evnt = pmStruct as PMRC_EVENT_RESET_ALL_TUNE_VALUES_PARAM_1;

                            if (ResetTuneData != null)
                            {
                                // A reset reports only a status; it has no value to carry.
                                ResetTuneEventArgs args = new ResetTuneEventArgs(evnt.status);
                                ResetTuneData(this, args);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Logs the failing message through its ToString, then continues with the
                        // next message from the same read. An exception thrown by an event handler
                        // is caught here as well.
                        DRAVEVIO.Robotics.Diagnostics.Trace.WriteLine("PmUplink: " + pmStruct + " failed: " + ex.Message);
                    }
                } 		
            }
            catch (System.Exception ex)
            {
                // Reached when the read, the allocation, the marker checks or the decode throws.
                // Handler exceptions never reach this point, because the per-message catch above
                // takes them.
                DRAVEVIO.Robotics.Diagnostics.Trace.WriteLine("PmUplink.ReadMessage failed: " + ex.Message);
                // A read that fails leaves nothing to retry: the worker ends instead of spinning.
                if (return_vector == null)
                {
                    // return_vector is still null only when Read or the allocation failed. Once it
                    // has been set, as after a read that was too short or a decode that failed,
                    // _bContinue stays set and the worker reads again.
                    _bContinue = false;
                }
            }
        }
		#pragma warning restore 612

        #region Event handler of Noop Timer
        #pragma warning disable 612
        /// <summary>
        /// Writes the same three bytes that ReadMessage drops as a noop.
        /// </summary>
        private void noopTimer_Tick(object sender, System.EventArgs eArgs) {
            byte[] buffer = {1,1,1};

            _uplinkStreamWriter.Write(buffer, 0, buffer.Length);
        }
        #pragma warning restore 612
        #endregion
        
        /// <summary>
        /// The order matters. The flag is cleared and the timer stopped before the stop marker is
        /// written, so when the worker reads the marker and returns, its loop test already sees
        /// false. Stop closes no stream itself; the worker closes both once it leaves its loop.
        /// </summary>
        public void Stop() {
            byte[] buffer =new byte[3];

            buffer[0]=0;
            buffer[1]=1;
            buffer[2]=2;
            _bContinue=false;	
            _noopTimer.Enabled=false;
            _uplinkStreamWriter.Write(buffer, 0, buffer.Length);
        }
        #endregion

    }
}
