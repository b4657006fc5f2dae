using System;
using DRAVEVIO.Robotics.Tps.Resources;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /************************************************
     * TYPES SHARED BETWEEN RAPID KERNEL AND PM CODE
     ************************************************/
    /* The types defined in this file are shared by the PpMove kernel code and the PpMove uplink code.
     * If changes are made in this file, the equivalent types in PpMove must be changed as well.
     * 
     * !!IMPORTANT!!:
     * 
     * Since RAPID is case insensitive, all names of PMRC_METHOD must not be named the same but with different uppercase/lowercase letters.
     */
    public enum PMRC_METHOD
    {
        /// <summary>
        /// Each code block starts at its base and its members count up from base + 1, so the base
        /// value itself is never sent; methods start at 0x4002, commands at 0x4066 and events at
        /// 0x40CA.
        /// </summary>
        PMRC_METHOD_BASE = 0x4001,
        PMRC_STRING_MESSAGE_1 = PMRC_METHOD_BASE + 1,
        /// <summary>
        /// Commands sit 100 codes above the method base (0x4065 - 0x4001 = 0x64), so the method
        /// block can grow to 99 members before it overlaps the commands.
        /// </summary>
        PMRC_COMMAND_BASE = 0x4065,
        /// <summary>
        /// The numeric values must match the equivalent codes in the PpMove kernel; inserting or
        /// reordering a member here shifts every later code and breaks the link.
        /// </summary>
        PMRC_COMMAND_START_PROJECT_1 = PMRC_COMMAND_BASE + 1,
        PMRC_COMMAND_STOP_PROJECT_1 = PMRC_COMMAND_BASE + 2,
        PMRC_COMMAND_GET_PROJECT_STATE_1 = PMRC_COMMAND_BASE + 3,
        PMRC_COMMAND_START_CONTEXT_1 = PMRC_COMMAND_BASE + 4,
        PMRC_COMMAND_STOP_CONTEXT_1 = PMRC_COMMAND_BASE + 5,
        PMRC_COMMAND_GET_CONTEXT_STATE_1 = PMRC_COMMAND_BASE + 6,
        PMRC_COMMAND_GET_TGTQUEUE_STATE_1 = PMRC_COMMAND_BASE + 7,
        PMRC_COMMAND_PUSH_TARGET_DATA_1 = PMRC_COMMAND_BASE + 8,
        PMRC_COMMAND_PUSH_TARGET_LIST_1 = PMRC_COMMAND_BASE + 9,
        PMRC_COMMAND_PUSH_OPERATION_DATA_1 = PMRC_COMMAND_BASE + 10,
        PMRC_COMMAND_PUSH_OPERATION_LIST_1 = PMRC_COMMAND_BASE + 11,
        PMRC_COMMAND_PUSH_LAYER_DATA_1 = PMRC_COMMAND_BASE + 12,
        PMRC_COMMAND_PUSH_LAYER_LIST_1 = PMRC_COMMAND_BASE + 13,
        PMRC_COMMAND_PUSH_BATCH_1 = PMRC_COMMAND_BASE + 14,
        PMRC_COMMAND_TUNE_CNV_LIMITS_1 = PMRC_COMMAND_BASE + 15,
        PMRC_COMMAND_SET_TRIGGER_DATA_1 = PMRC_COMMAND_BASE + 16,
        PMRC_COMMAND_UPDATE_TARGET_1 = PMRC_COMMAND_BASE + 17,
        PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_1 = PMRC_COMMAND_BASE + 18,
        PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_1 = PMRC_COMMAND_BASE + 19,
        PMRC_COMMAND_RESET_ALL_TUNE_VALUES_1 = PMRC_COMMAND_BASE + 20,
        PMRC_COMMAND_GET_LAST_ACK_DATA_1 = PMRC_COMMAND_BASE + 21,
        PMRC_COMMAND_GET_RECOVER_DATA_1 = PMRC_COMMAND_BASE + 22,
        PMRC_COMMAND_RESTART_ERROR_1 = PMRC_COMMAND_BASE + 23,
        PMRC_COMMAND_CHECK_REDO_LAST_PICK_1 = PMRC_COMMAND_BASE + 24,
        PMRC_COMMAND_GET_CONTEXT_STATISTICS_1 = PMRC_COMMAND_BASE + 25,
        /// <summary>
        /// Events again sit 100 codes above the command base (0x40C9 - 0x4065 = 0x64); the command
        /// block ends at 0x407E, so there is room for more commands without overlap.
        /// </summary>
        PMRC_EVENT_BASE = 0x40C9,
        PMRC_EVENT_PROJECT_STATE_1 = PMRC_EVENT_BASE + 1,
        PMRC_EVENT_CONTEXT_STATE_1 = PMRC_EVENT_BASE + 2,
        PMRC_EVENT_TGTQUEUE_STATE_1 = PMRC_EVENT_BASE + 3,
        PMRC_EVENT_SCENE_DATA_1 = PMRC_EVENT_BASE + 4,
        PMRC_EVENT_ACK_DATA_1 = PMRC_EVENT_BASE + 5,
        PMRC_EVENT_SET_PRODUCT_TUNE_VALUE_1 = PMRC_EVENT_BASE + 6,
        PMRC_EVENT_SET_WORK_AREA_TUNE_VALUE_1 = PMRC_EVENT_BASE + 7,
        PMRC_EVENT_RESET_ALL_TUNE_VALUES_1 = PMRC_EVENT_BASE + 8,
        PMRC_EVENT_RECOVER_DATA_1 = PMRC_EVENT_BASE + 9,
        PMRC_EVENT_RESTART_RESP_1 = PMRC_EVENT_BASE + 10,
        PMRC_EVENT_CHECK_REDO_LAST_PICK_1 = PMRC_EVENT_BASE + 11,
        /// <summary>
        /// Written as an offset in hex, unlike the decimal offsets above; 0x40C9 + 0xC is 0x40D5,
        /// the next free event code after CHECK_REDO_LAST_PICK at 0x40D4.
        /// </summary>
        PMRC_STOP_PROJECT_CONTINUED   = PMRC_EVENT_BASE + 0xC,

    };

    /// <summary>
    /// No explicit values are given, so the members are numbered 0 to 3 in order; reordering them
    /// changes the codes exchanged with the kernel.
    /// </summary>
    public enum PMRC_PMRECOVER_STATE
    {
        PMRC_PMRECOVER_STATE_RUNNING,
        PMRC_PMRECOVER_STATE_WORK_AREAS_LOST,
        PMRC_PMRECOVER_STATE_WORK_AREA_STOPPED,
        PMRC_PMRECOVER_STATE_RAPID_STOPPED,
    };


    // Pipe numbers used for Uplink communication
    public enum PMRC_PIPE_NUMBER
    {
        /// <summary>
        /// Pipe 0 carries no server of its own; a request sent on it gets its reply on the same
        /// pipe.
        /// </summary>
        PMRC_PIPE_ZERO = 0, // reserved - reply will be on same pipe as request
        PMRC_PMPC_PIPE_NO = 1,   // PM kernel Property catcher server
        PMRC_PMFP_PIPE_NO = 2,   // PM kernel Factory Probing server
              
        /// <summary>
        /// Keep this as the highest number; it is not a real pipe.
        /// </summary>
        PMRC_PIPE_END = 3,		 // reserved for stripping end characters in RAPID
    };


    // Move types used in PM_MoveCart/PM_MoveJoint
    public enum PMRC_MOVE_TYPE
    {
        PMRC_MOVE_JOINT = 240,
        PMRC_MOVE_LIN = 241,
        PMRC_TRIGG_JOINT = 242,
        PMRC_TRIGG_LIN = 243,
        PMRC_SEARCH_LIN = 244,
        PMRC_MOVE_CIR = 245,
        PMRC_MOVE_ABS_JOINT = 246,
        PMRC_MOVE_EXT_JOINT = 247,
    };

    public enum PMRC_SEARCH_TYPE
    {
        PMRC_SEARCH_X = 0,
        PMRC_SEARCH_Y = 1,
        PMRC_SEARCH_Z = 2,
    };

    public enum PMRC_SEARCH_STOP_TYPE
    {
        PMRC_STOP_NOT_USED = 0,
        PMRC_STOP = 1,                  // Stop point
        PMRC_PSTOP = 2,                 // Path stop
        PMRC_SSTOP = 3                  // Start stop
    };


    //Generic Err, contains common errors that can be returned from more then one Pm Rapid method
    public enum PMRC_STATUS
    {
        /// <summary>
        /// Success is zero and errors are negative, so a caller can treat any value below zero as a
        /// failure.
        /// </summary>
        PMRC_STATUS_OK = 0,
        PMRC_STATUS_ERROR = -1,
        PMRC_STATUS_REJECT = -2,
    };
    public enum PMRC_SING_AREA_TYPE
    {
        PMRC_SING_AREA_OFF = 260,
        PMRC_SING_AREA_WRIST = 261,
        PMRC_SING_AREA_LOCK_AXIS4 = 262,
    };

    //Action type codes
    //PICK, PLACE
    public enum PMRC_OPERATION_TYPE
    {
        PMRC_OPTYPE_UNDEFINED = 0,
        /// <summary>
        /// Pick and place codes start at 280; zero is kept for an operation whose type is not set.
        /// </summary>
        PMRC_PICK = 280,
        PMRC_PLACE = 281,
    };


    // Uplink - flexpendant forwarding #
    // To start project 0 is used
    public enum PMRC_PROJECT_START_TYPE
    {
        /// <summary>
        /// Zero is the only start type; it is the value sent to start a project.
        /// </summary>
        PMRC_START_PROJECT = 0,
    };

    /*Uplink - flexpendant forwarding # To stop project*/
    public enum PMRC_PROJECT_STOP_TYPE
    {
        PMRC_STOP_PROJECT_IMMEDIATELY = 1,
    };

    public enum PMRC_PROJECT_STATE
    {
        /// <summary>
        /// Error is negative and separate from Stopped, so a project in error must not be read as a
        /// stopped project.
        /// </summary>
        PMRC_PROJECT_ERROR = -1,
        PMRC_PROJECT_STOPPED = 0,
        PMRC_PROJECT_RUNNING =1,
    };
    
    /// <summary>
    /// The members are implicitly numbered 0 to 4 in declaration order, so new actions must be
    /// added at the end to keep the existing codes.
    /// </summary>
    public enum PMRC_RESTART_ACTION
    {
        PMRC_RESTART_NONE, 
        PMRC_RESTART_CONTINUE, 
        PMRC_RESTART_LAYER,
        PMRC_RESTART_BATCH,
        PMRC_RESTART_LAST_PICK,
    }

    // Target states read, What can the target be at.
    [Flags]
    public enum PMRC_TARGET_STATE
    {
        /// <summary>
        /// These values are single bits, so a target state can hold several of them at once; test
        /// with a bit mask, not with equality.
        /// </summary>
        PMRC_TARGET_TO_USE = 1,
        PMRC_TARGET_IN_USE = 2,
        PMRC_TARGET_BYPASS = 4,
        PMRC_TARGET_PICKED = 8,
        PMRC_TARGET_PLACED = 16,
        /// <summary>
        /// While this bit is set, no further products may be picked in that area.
        /// </summary>
        PMRC_TARGET_OVERLAP = 32,  // in area with product overlapping, must not pick more!
    };

    public enum PMRC_TARGET_TYPE
    {
        PMRC_ITEM_TARGET = 180,
        PMRC_APPROACH_SEARCH_TARGET = 181,
        PMRC_SEARCH_TARGET = 182,
        PMRC_FLYBY_TARGET = 183,
        /// <summary>
        /// TARGET_TYPE_LAST is an end marker and not a target type; new types go before it and it
        /// moves up by one.
        /// </summary>
        PMRC_TARGET_TYPE_LAST = 184,
    };

    public enum PMRC_TARGET_FRAME
    {
        /// <summary>
        /// Each frame value includes all transforms of the values below it: the displacement frame
        /// adds to the layer frame, and the wobj frame adds to both.
        /// </summary>
        PMRC_TARGET_FRAME_LAYER = 0, // Work area base frame and layer offset
        PMRC_TARGET_FRAME_DISPLACEMENT = 1, // From above plus displacement frame
        PMRC_TARGET_FRAME_WOBJ = 2, // From above plus wobj (traditional robtarget)    
    };


    public enum PMRC_TOOL_GRIPLOCATIONMODE
    {
        PMRC_TOOL_GRIPONTOP = 0,
        PMRC_TOOL_GRIPATBOTTOM = 1,
    };


    /* the paramater to reset/tune in work area */
    public enum PMRC_WORK_AREA_TUNE_PARAMETER
    {
        PMRC_WORK_AREA_TUNE_OFFSET_X = 0,
        PMRC_WORK_AREA_TUNE_OFFSET_Y = 1,
        PMRC_WORK_AREA_TUNE_OFFSET_Z = 2,
        PMRC_WORK_AREA_TUNE_ROT_X = 3,
        PMRC_WORK_AREA_TUNE_ROT_Y = 4,
        PMRC_WORK_AREA_TUNE_ROT_Z = 5,
        /// <summary>
        /// End marker equal to the number of tune parameters (6); it is not a parameter itself.
        /// </summary>
        PMRC_WORK_AREA_TUNE_LAST = 6,
    };


    // execution event, can come from several sources
    public enum UPLINK_SOURCE_TYPE
    {
        IPM_SOURCE_TYPE = 0,
        RAPID_SOURCE_TYPE = 1,
        FLEXPENDANT_SOURCE_TYPE = 2,
        /// <summary>
        /// Extern uses 255, the top of a byte range, so new source types can be added after 2
        /// without clashing with it.
        /// </summary>
        EXTERN_SOURCE_TYPE = 255,
    };



    /* Changes in Context+State */
    public enum PMRC_TGTQUEUE_STATE
    {
        PMRC_TGTQUEUE_DELETED = 0,
        PMRC_TGTQUEUE_CREATED = 1,
        PMRC_TGTQUEUE_STOPPED = 2,
        PMRC_TGTQUEUE_RUNNING = 3,
        PMRC_TGTQUEUE_ERROR = 4,
    };



    // pause point kind enumeration for TGTQUEUE_SUBSCR_OP_READY
    public enum PMRC_TGTQUEUE_SUBSCR_OP_READY_TYPE
    {
        PMRC_TGTQUEUE_AFTER_CYCLE_READY = 0,
        PMRC_TGTQUEUE_AFTER_LAYER_READY = 1,
        PMRC_TGTQUEUE_AFTER_BATCH_READY = 2,
    };



    /* Changes in Context+State */
    public enum PMRC_TGTPUMP_STATE
    {
        PMRC_TGTPUMP_INIT = 0,
        PMRC_TGTPUMP_STARTUP_FINISHED = 1,
    }



    //Trigger types
    public enum PMRC_TRIGGER_TYPE
    {
        PMRC_TRIGGER_NOT_USED = 0,
        PMRC_TRIGGER_TYPE_DISTANCE = 1,
        PMRC_TRIGGER_TYPE_IO = 2,
    }


    // Product tuning
    public enum PMRC_PRODUCT_TUNE_PARAMETER
    {
        PMRC_PRODUCT_TUNE_SIZE_X = 0,
        PMRC_PRODUCT_TUNE_SIZE_Y = 1,
        PMRC_PRODUCT_TUNE_SIZE_Z = 2,
        PMRC_PRODUCT_TUNE_TCP_SPEED = 3,
        PMRC_PRODUCT_TUNE_ORI_SPEED = 4,
        PMRC_PRODUCT_TUNE_ACC_MAX = 5,
        PMRC_PRODUCT_TUNE_PICK_TIME = 6,
        PMRC_PRODUCT_TUNE_PLACE_TIME = 7,
        PMRC_PRODUCT_TUNE_PICK_ACTIVATE = 8,    /* activate pickTime */
        PMRC_PRODUCT_TUNE_PLACE_ACTIVATE = 9,    /* activate placeTime */
        /// <summary>
        /// End marker equal to the number of product tune parameters (10); add new parameters
        /// before it and raise it.
        /// </summary>
        PMRC_PRODUCT_TUNE_LAST = 10,
    };


    /// <summary>
    /// Empty is zero, so a StateID field that has not been set reads as Empty rather than as a real
    /// state.
    /// </summary>
    public enum StateID
    {
        Empty = 0,
        Stopped = 1,
        Startup = 2,
        Running = 3,
        RapidStopped = 4,
        RestartRapid = 5,
        Stopping = 6,
    };

    public enum StateMsgType
    {
        // The type of message when the PM project has been started
        StartProject = 0,
        StopProject = 1,
        RestartRapid = 2,
        RapidExecution = 3,
        PMRCProjStatus = 4,
        Execute = 5
    };


    /// <summary>
    /// Delegate that is used in the event ProjectRequestFailedEvent.
    /// </summary>
    public delegate void ProjectRequestFailedEventHandler();

    /// <summary>
    /// Delegate that is used in the event TuneDataRequestFailedEvent.
    /// </summary>
    public delegate void TuneDataRequestFailedEventHandler();

    /// <summary>
    /// Delegate that is used in the event ProductTuneEvent.
    /// </summary>
    /// <param name="sender">The object that triggered the event.</param>
    /// <param name="e">The event arguments describing the event.</param>
    public delegate void ProductTuneEventHandler(object sender, PmProject.ProductTuneEventArgs e);

    /// <summary>
    /// Delegate that is used in the event WATuneEvent.
    /// </summary>
    /// <param name="sender">The object that triggered the event.</param>
    /// <param name="e">The event arguments describing the event.</param>
    public delegate void WATuneEventHandler(object sender, PmProject.WATuneEventArgs e);

    /// <summary>
    /// Delegate that is used in the event ResetTuneEvent.
    /// </summary>
    /// <param name="sender">The object that triggered the event.</param>
    /// <param name="e">The event arguments describing the event.</param>
    public delegate void ResetTuneEventHandler(object sender, PmProject.ResetTuneEventArgs e);
}
