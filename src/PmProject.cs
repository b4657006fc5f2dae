/*
 * Holds the in-memory model of one project whose setup and tuning live as XML files in a project
 * directory on a robot controller, and relays requests and replies between callers and the
 * controller-side runtime. CreateProject parses the setup file into robots, workareas, tools,
 * products, operation sets and flows. GetTuneData then adds tuning limits and default values,
 * matched to workareas by the ids CreateProject assigned. Each request sent through PmDownlink
 * arms a one-shot ten-second timer; the matching PmUplink event disarms it, and otherwise the tick
 * raises a RequestFailed event. Lifecycle calls go to a StateMachine, whose state changes and
 * errors are re-raised from here, and Dispose releases the timers, controller domains and signals.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;
  using System.IO;
  using System.Text;

  using DRAVEVIO.Robotics.Controllers;
  using DRAVEVIO.Robotics.Controllers.RapidDomain;
  using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
  using DRAVEVIO.Robotics.Controllers.FileSystemDomain;

  using System.Windows.Forms;
  using System.Xml;
  using System.Threading;
  using System.Collections;
  using System.Collections.Generic;

  using System.Resources;

  using DRAVEVIO.Robotics.Tps.Resources;
  using System.Globalization;


  /// <summary>
  /// Class  PmProject
  /// </summary>
  /// ----------------------------------------------------------------------
  public class PmProject: IDisposable
  {
    /// <summary>
    /// Enum  Workareas
    /// </summary>
    /// ----------------------------------------------------------------------
    public enum Workareas
    {
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      DEFAULT         = 0,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      ROLLCNV         = 1,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      PALLET          = 2,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      SLIPSHEET       = 3,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      INFEEDER        = 4,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      OUTFEEDER       = 5,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      NONE            = 6  
    };
   
    /// <summary>
    /// Enum  Options
    /// </summary>
    /// ----------------------------------------------------------------------
    public enum Options
    {
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      NONE          = 0,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      CONTINUE      = 1,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      LAYER         = 2,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      PALLET        = 3,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      REDOLAST      = 4
    }; 
    
    /// <summary>
    /// Enum  CurGroupElement
    /// </summary>
    /// ----------------------------------------------------------------------
    private enum CurGroupElement
    {
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      NONE          = 0,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      WORKAREAS     = 1,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      TOOLS         = 2,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      PRODUCTS      = 3,
      /// <summary>
      /// Value 
      /// </summary>
      /// ----------------------------------------------------------------------
      FLOWS         = 4
    };

    /// <summary>
    /// One-shot timeout timers, one per kind of request. Each is created disarmed in the
    /// constructor, armed by StartTimeOutTimer right after its request is sent, and disarmed either
    /// by the uplink handler that receives the reply or by its own tick. Some timers serve more
    /// than one request: the flow start timer also covers error restarts, the flow stop timer also
    /// covers job stops, and the tune timer covers all three tune requests.
    /// </summary>
    private System.Threading.Timer _timeOutTimerProjStateReq;
    private System.Threading.Timer _timeOutTimerFlowStateReq;
    private System.Threading.Timer _timeOutTimerFlowStatisticsReq;
    private System.Threading.Timer _timeOutTimerTuneDataReq;
    private System.Threading.Timer _timeOutTimerFlowStartReq;
    private System.Threading.Timer _timeOutTimerJobStartReq;
    private System.Threading.Timer _timeOutTimerFlowStopReq;
    /// <summary>
    /// Maps each timeout timer to a boolean that says whether it is armed, because a
    /// System.Threading.Timer cannot be asked for its own state. StartTimeOutTimer writes true,
    /// StopTimeOutTimer writes false and IsTimerActive reads the flag. The keys are also the set of
    /// timers that Dispose releases, so a new timer must be added here to be disposed.
    /// </summary>
    System.Collections.Hashtable _htTimers = new System.Collections.Hashtable();
    System.Collections.Hashtable _htTasks = new System.Collections.Hashtable();

    /// <summary>
    /// Class  PmProject::FlowStateEventArgs
    /// </summary>
    /// ----------------------------------------------------------------------
    public class FlowStateEventArgs:System.EventArgs
    {
      /// <summary>
      /// Snapshot of one flow as mapped from an uplink flow event. When no loaded flow has the
      /// event's index, PmUplink_FlowStateChanged still builds these args, with an empty name,
      /// state NONE, job state IDLE and batch id -1.
      /// </summary>
      private string _name;
      private PmFlow.FlowStates _state;
      private PmFlow.JobStates _jobState;
      private long _masterBatchId;
      private int _userData;

      /// <summary>
      /// Function PmProject::FlowStateEventArgs::FlowStateEventArgs
      /// </summary>
      /// ----------------------------------------------------------------------
      public FlowStateEventArgs(string name, PmFlow.FlowStates state, PmFlow.JobStates jobState, long masterBatchId, int userData)
      {
        _name = name;
        _state = state;
        _jobState = jobState;
        _masterBatchId = masterBatchId;
        _userData = userData;
      } // end PmProject::FlowStateEventArgs::FlowStateEventArgs
      /// <summary>
      /// Function PmProject::FlowStateEventArgs::State
      /// </summary>
      /// ----------------------------------------------------------------------
      public PmFlow.FlowStates State
      {
        get
        {
          return _state;
        }
      } // end PmProject::FlowStateEventArgs::State
      /// <summary>
      /// Function PmProject::FlowStateEventArgs::jobState
      /// </summary>
      /// ----------------------------------------------------------------------
      public PmFlow.JobStates jobState
      {
        get
        {
          return _jobState;
        }
      } // end PmProject::FlowStateEventArgs::jobState
      /// <summary>
      /// Function PmProject::FlowStateEventArgs::masterBatchId
      /// </summary>
      /// ----------------------------------------------------------------------
      public long masterBatchId
      {
        get
        {
          return _masterBatchId;
        }
      } // end PmProject::FlowStateEventArgs::masterBatchId
      /// <summary>
      /// Function PmProject::FlowStateEventArgs::Name
      /// </summary>
      /// ----------------------------------------------------------------------
      public string Name
      {
        get
        {
          return _name;
        }
      } // end PmProject::FlowStateEventArgs::Name
      /// <summary>
      /// Function PmProject::FlowStateEventArgs::UserData
      /// </summary>
      /// ----------------------------------------------------------------------
      public int UserData
      {
        get
        {
          return _userData;
        }
      } // end PmProject::FlowStateEventArgs::UserData
    }; // end PmProject::FlowStateEventArgs

    /// <summary>
    /// Class  PmProject::WATuneEventArgs
    /// </summary>
    /// ----------------------------------------------------------------------
    public class WATuneEventArgs:System.EventArgs
    {
      /// <summary>
      /// Status and value as reported by the uplink for a workarea tune request.
      /// PmUplink_WATuneData copies them from the uplink's own args type into this one before
      /// raising WATuneData.
      /// </summary>
      private PMRC_STATUS _status;
      private float _value;

      /// <summary>
      /// Function PmProject::WATuneEventArgs::WATuneEventArgs
      /// </summary>
      /// ----------------------------------------------------------------------
      public WATuneEventArgs(PMRC_STATUS Status, float Value)
      {
        _status = Status;
        _value = Value;
      } // end PmProject::WATuneEventArgs::WATuneEventArgs
      /// <summary>
      /// Function PmProject::WATuneEventArgs::Status
      /// </summary>
      /// ----------------------------------------------------------------------
      public PMRC_STATUS Status
      {
        get
        {
          return _status;
        }
      } // end PmProject::WATuneEventArgs::Status
      /// <summary>
      /// Function PmProject::WATuneEventArgs::Value
      /// </summary>
      /// ----------------------------------------------------------------------
      public float Value
      {
        get
        {
          return _value;
        }
      } // end PmProject::WATuneEventArgs::Value
    }; // end PmProject::WATuneEventArgs

    /// <summary>
    /// Class  PmProject::ProductTuneEventArgs
    /// </summary>
    /// ----------------------------------------------------------------------
    public class ProductTuneEventArgs:System.EventArgs
    { 
      /// <summary>
      /// Status and value of a product tune reply. PmUplink_ProductTuneData copies them from the
      /// uplink args before raising ProductTuneData.
      /// </summary>
      private PMRC_STATUS _status;
      private float _value;

      /// <summary>
      /// Function PmProject::ProductTuneEventArgs::ProductTuneEventArgs
      /// </summary>
      /// ----------------------------------------------------------------------
      public ProductTuneEventArgs(PMRC_STATUS Status, float Value)
      {
        _status = Status;
        _value = Value;
      } // end PmProject::ProductTuneEventArgs::ProductTuneEventArgs
      /// <summary>
      /// Function PmProject::ProductTuneEventArgs::Status
      /// </summary>
      /// ----------------------------------------------------------------------
      public PMRC_STATUS Status
      {
        get
        {
          return _status;
        }
      } // end PmProject::ProductTuneEventArgs::Status
      /// <summary>
      /// Function PmProject::ProductTuneEventArgs::Value
      /// </summary>
      /// ----------------------------------------------------------------------
      public float Value
      {
        get
        {
          return _value;
        }
      } // end PmProject::ProductTuneEventArgs::Value
    }; // end PmProject::ProductTuneEventArgs

    /// <summary>
    /// Class  PmProject::ResetTuneEventArgs
    /// </summary>
    /// ----------------------------------------------------------------------
    public class ResetTuneEventArgs:System.EventArgs
    {
      /// <summary>
      /// Status of a reset-tune reply, copied from the uplink args by PmUplink_ResetTuneData before
      /// ResetTuneData is raised.
      /// </summary>
      private PMRC_STATUS _status;

      /// <summary>
      /// Function PmProject::ResetTuneEventArgs::ResetTuneEventArgs
      /// </summary>
      /// ----------------------------------------------------------------------
      public ResetTuneEventArgs( PMRC_STATUS Status)
      {
        _status = Status;
      } // end PmProject::ResetTuneEventArgs::ResetTuneEventArgs
      /// <summary>
      /// Function PmProject::ResetTuneEventArgs::Status
      /// </summary>
      /// ----------------------------------------------------------------------
      public PMRC_STATUS Status
      {
        get
        {
          return _status;
        }
      } // end PmProject::ResetTuneEventArgs::Status
    }; // end PmProject::ResetTuneEventArgs

    /// <summary>
    /// Class  PmProject::ErrorRecEventArgs
    /// </summary>
    /// ----------------------------------------------------------------------
    public class ErrorRecEventArgs:System.EventArgs
    {
      /// <summary>
      /// Name of the flow that an error recovery refers to. It is null when the recovery status was
      /// OK but no loaded flow had the reported index; the event is raised in that case too.
      /// </summary>
      private string _name;

      /// <summary>
      /// Function PmProject::ErrorRecEventArgs::ErrorRecEventArgs
      /// </summary>
      /// ----------------------------------------------------------------------
      public ErrorRecEventArgs(string name)
      {
        _name = name;
      } // end PmProject::ErrorRecEventArgs::ErrorRecEventArgs
      /// <summary>
      /// Function PmProject::ErrorRecEventArgs::Name
      /// </summary>
      /// ----------------------------------------------------------------------
      public string Name
      {
        get
        {
          return _name;
        }
      } // end PmProject::ErrorRecEventArgs::Name
    }; // end PmProject::ErrorRecEventArgs
    
    /// <summary>
    /// Event  ProjectStateRequestFailed
    /// </summary>
    /// ----------------------------------------------------------------------
    public event ProjectRequestFailedEventHandler ProjectStateRequestFailed;

    /// <summary>
    /// Event  FlowStateChanged
    /// </summary>
    /// ----------------------------------------------------------------------
    public event FlowStateChangedEventHandler FlowStateChanged;

    /// <summary>
    /// Event  FlowStateRequestFailed
    /// </summary>
    /// ----------------------------------------------------------------------
    public event FlowRequestFailedEventHandler FlowStateRequestFailed;

    /// <summary>
    /// Event  FlowStopRequestFailed
    /// </summary>
    /// ----------------------------------------------------------------------
    public event FlowRequestFailedEventHandler FlowStopRequestFailed;

    /// <summary>
    /// Event  FlowStartRequestFailed
    /// </summary>
    /// ----------------------------------------------------------------------
    public event FlowRequestFailedEventHandler FlowStartRequestFailed;

    /// <summary>
    /// Event  JobStartRequestFailed
    /// </summary>
    /// ----------------------------------------------------------------------
    public event FlowRequestFailedEventHandler JobStartRequestFailed;
    
    /// <summary>
    /// Event  FlowStatisticsRequestFailed
    /// </summary>
    /// ----------------------------------------------------------------------
    public event FlowRequestFailedEventHandler FlowStatisticsRequestFailed;

    /// <summary>
    /// Event  ErrorRecState
    /// </summary>
    /// ----------------------------------------------------------------------
    public event ErrorRecoveryEventHandler ErrorRecState;

    /// <summary>
    /// Event  WATuneData
    /// </summary>
    /// ----------------------------------------------------------------------
    public event WATuneEventHandler WATuneData;

    /// <summary>
    /// Event  ProductTuneData
    /// </summary>
    /// ----------------------------------------------------------------------
    public event ProductTuneEventHandler ProductTuneData;

    /// <summary>
    /// Event  ResetTuneData
    /// </summary>
    /// ----------------------------------------------------------------------
    public event ResetTuneEventHandler ResetTuneData;

    /// <summary>
    /// Event  TuneDataRequestFailed
    /// </summary>
    /// ----------------------------------------------------------------------
    public event TuneDataRequestFailedEventHandler TuneDataRequestFailed;

    /// <summary>
    /// Event  StateChanged
    /// </summary>
    /// ----------------------------------------------------------------------
    public event StateUpdateEventHandler StateChanged;

    /// <summary>
    /// Event  StateError
    /// </summary>
    /// ----------------------------------------------------------------------
    public event StateErrorEventHandler StateError;
    
    /// <summary>
    /// The controller connection and its file, IO and Rapid domains. All are created once in the
    /// constructor, shared by every file read and signal in this class, and released in Dispose.
    /// </summary>
    private Controller _controller;
    private FileSystem _fileSystem;
    private IOSystem _iOSystem;
    private Rapid _rapid;
    /// <summary>
    /// Holds the persistent Rapid value that GetProcId reads. Keeping it as a field lets Dispose
    /// release it together with the other controller objects.
    /// </summary>
    private RapidData _rapidData;

    /// <summary>
    /// Outgoing request channel, built in the constructor with the process id read from the
    /// controller; every Request, Set and Reset method below sends through it.
    /// </summary>
    private PmDownlink _pmDownlink;
    /// <summary>
    /// Incoming event channel; Subscribe attaches this class's handlers to it and StopUplink
    /// detaches them before stopping it.
    /// </summary>
    private PmUplink _pmUplink;
    /// <summary>
    /// Project name from the first Project element of the setup file. It is sent with every tune
    /// request and cleared to empty when CreateProject or GetTuneData fails.
    /// </summary>
    private string _projectName = "";
    /// <summary>
    /// Created date recorded by CheckVersion. CheckDate compares it with _newprojectDate, which it
    /// reads fresh from the controller's setup file.
    /// </summary>
    private string _projectDate = "";
    private string _newprojectDate = "";
    /// <summary>
    /// Version of the project file in Major.Minor.Build form, written by CheckVersion next to
    /// _minVersion, the required version built from Constants_pmconfig_d.
    /// </summary>
    private string _currentVersion = "";
    private string _minVersion = "";
    /// <summary>
    /// Name of the project directory under RCModeFolder. It is set before each setup or tune read
    /// and reset to empty when the file cannot be fetched or loading fails.
    /// </summary>
    private string _strProjectDirectory;
    /// <summary>
    /// Model collections filled by CreateProject and GetTuneData. ResetProject clears them at the
    /// start of each new load, after releasing the signals they own.
    /// </summary>
    private PmGripperCollection _collGrippers;
    private PmFlowCollection _collFlows;
    private PmWorkareaCollection _collWorkareas;
    private PmProductCollection _collProducts;
    private PmRobotCollection _collRobots;
    private PmControllerCollection _collControllers;
    /// <summary>
    /// Tuning limits and tuning defaults read from the tune file by GetTuneData; workarea tuning
    /// entries are created earlier, in CreateProject, and only filled by GetTuneData.
    /// </summary>
    private PmWorkareaTuningLimitsCollection _collTuneWALimits;
    private PmProductTuningLimitsCollection _collTuneProdLimits;
    private PmWorkareaTuningCollection _collTuning;
    private PmProductTuningCollection _collProdTuning;
    /// <summary>
    /// List of projects offered to the caller, created with a back-reference to this project.
    /// </summary>
    private PmAvailableProjects _availableProjects;
    /// <summary>
    /// The controller entry of the loaded project; its signal collection holds the error event
    /// signals, which DisposeSignal releases. It is set only by CreateProject.
    /// </summary>
    private PmController _contr;
    private List<PmOperationSet> _OperationSetList;
    /// <summary>
    /// Owner of the project state. Open, start, stop and restart calls, Rapid execution changes and
    /// project state replies all go to it; CurrentState reads from it.
    /// </summary>
    private StateMachine _stateMachine;
    /// <summary>
    /// Resource manager used to look up localized captions and error texts by key.
    /// </summary>
    private TpsResourceManager _ResMan;

    /// <summary>
    /// One entry per loaded flow, at the same positions as the flow collection. CreateProject
    /// replaces the whole array on each load.
    /// </summary>
    private FlowInfo[] _flowStopInfo;
    /// <summary>
    /// Restart choices enabled by the setup file; null until CreateProject has run.
    /// </summary>
    private EnabledRestartOptions _restartOptions;

    /// <summary>
    /// Set by CreateProject when a workarea signal named in the setup file resolves to type "N/A".
    /// This class only ever sets it to true; clearing it is left to the caller.
    /// </summary>
    public bool ReportMissingWorkAreaSignal = false;
    /// <summary>
    /// Set by CreateProject when one of the controller's error event signals resolves to type
    /// "N/A". As with the workarea flag, this class only ever sets it to true.
    /// </summary>
    public bool ReportMissingEventSignal = false;

    /// <summary>
    /// Class  PmProject::FlowInfo
    /// </summary>
    /// ----------------------------------------------------------------------
    public class FlowInfo
    {
      /// <summary>
      /// Enum  PmProject::FlowInfo::StopState
      /// </summary>
      /// ----------------------------------------------------------------------
      public enum StopState
      {
        /// <summary>
        /// Value 
        /// </summary>
        /// ----------------------------------------------------------------------
        NONE = 0,
        /// <summary>
        /// Value 
        /// </summary>
        /// ----------------------------------------------------------------------
        WARNING = 1,
        /// <summary>
        /// Value 
        /// </summary>
        /// ----------------------------------------------------------------------
        INFO = 2
      };
      /// <summary>
      /// How a stop of this flow is to be reported; starts at NONE.
      /// </summary>
      private StopState _state;
      /// <summary>
      /// Function PmProject::FlowInfo::State
      /// </summary>
      /// ----------------------------------------------------------------------
      public StopState State
      {
        get
        {
          return _state;
        }
        set
        {
          _state = value;
        }
      } // end PmProject::FlowInfo::State

      /// <summary>
      /// Whether the flow is marked for stopping; false until a caller sets it.
      /// </summary>
      private bool _stop;

      /// <summary>
      /// Function PmProject::FlowInfo::Stop
      /// </summary>
      /// ----------------------------------------------------------------------
      public bool Stop
      {
        get
        {
          return _stop;
        }
        set
        {
          _stop = value;
        }
      } // end PmProject::FlowInfo::Stop

      /// <summary>
      /// Restart option chosen for this flow; left at Options.NONE (0) by the constructor.
      /// </summary>
      private PmProject.Options _startOption;

      /// <summary>
      /// Function PmProject::FlowInfo::StartOption
      /// </summary>
      /// ----------------------------------------------------------------------
      public PmProject.Options StartOption
      {
        get
        {
          return _startOption;
        }
        set
        {
          _startOption = value;
        }
      } // end PmProject::FlowInfo::StartOption

      /// <summary>
      /// Name of the flow this entry belongs to; null until a caller sets it, since the constructor
      /// does not fill it.
      /// </summary>
      private string _flowName;

      /// <summary>
      /// Function PmProject::FlowInfo::FlowName
      /// </summary>
      /// ----------------------------------------------------------------------
      public string FlowName
      {
        get
        {
          return _flowName;
        }
        set
        {
          _flowName = value;
        }
      } // end PmProject::FlowInfo::FlowName 

      /// <summary>
      /// Function PmProject::FlowInfo::FlowInfo
      /// </summary>
      /// ----------------------------------------------------------------------
      public FlowInfo()
      {
        _state = PmProject.FlowInfo.StopState.NONE;
        _stop = false;
      } // end PmProject::FlowInfo::FlowInfo
    }; // end PmProject::FlowInfo

    /// <summary>
    /// Class  PmProject::EnabledRestartOptions
    /// </summary>
    /// ----------------------------------------------------------------------
    public class EnabledRestartOptions
    {
      /// <summary>
      /// One flag per restart choice. CreateProject starts from the parameterless constructor and
      /// then overwrites all four from each RestartOptions element in the setup file.
      /// </summary>
      private bool _continue;
      private bool _redoLastPick;
      private bool _restartLayer;
      private bool _nextPallet;

      /// <summary>
      /// Function PmProject::EnabledRestartOptions::EnabledRestartOptions
      /// </summary>
      /// ----------------------------------------------------------------------
      public EnabledRestartOptions()
      {
        // With no RestartOptions element in the setup file, these defaults stay, so every restart
        // choice is offered.
        _continue = true;
        _redoLastPick = true;
        _restartLayer = true;
        _nextPallet = true;
      } // end PmProject::EnabledRestartOptions::EnabledRestartOptions

      /// <summary>
      /// Function PmProject::EnabledRestartOptions::EnabledRestartOptions
      /// </summary>
      /// ----------------------------------------------------------------------
      public EnabledRestartOptions(bool Continue, bool RedoLastPick, bool RestartLayer, bool NextPallet)
      {
        _continue = Continue;
        _redoLastPick = RedoLastPick;
        _restartLayer = RestartLayer;
        _nextPallet = NextPallet;
      } // end PmProject::EnabledRestartOptions::EnabledRestartOptions

      /// <summary>
      /// Function PmProject::EnabledRestartOptions::Continue
      /// </summary>
      /// ----------------------------------------------------------------------
      public bool Continue
      {
        get
        {
          return _continue;
        }
        set
        {
          _continue = value;
        }
      } // end PmProject::EnabledRestartOptions::Continue
      /// <summary>
      /// Function PmProject::EnabledRestartOptions::RedoLastPick
      /// </summary>
      /// ----------------------------------------------------------------------
      public bool RedoLastPick
      {
        get
        {
          return _redoLastPick;
        }
        set
        {
          _redoLastPick = value;
        }
      } // end PmProject::EnabledRestartOptions::RedoLastPick
      /// <summary>
      /// Function PmProject::EnabledRestartOptions::RestartLayer
      /// </summary>
      /// ----------------------------------------------------------------------
      public bool RestartLayer
      {
        get
        {
          return _restartLayer;
        }
        set
        {
          _restartLayer = value;
        }
      } // end PmProject::EnabledRestartOptions::RestartLayer
      /// <summary>
      /// Function PmProject::EnabledRestartOptions::NextPallet
      /// </summary>
      /// ----------------------------------------------------------------------
      public bool NextPallet
      {
        get
        {
          return _nextPallet;
        }
        set
        {
          _nextPallet = value;
        }
      } // end PmProject::EnabledRestartOptions::NextPallet
    }; // end PmProject::EnabledRestartOptions

    /// <summary>
    /// Function PmProject::Controller
    /// </summary>
    /// ----------------------------------------------------------------------
    public Controller Controller
    {
      get
      {
        return _controller;
      }
    } // end PmProject::Controller

    /// <summary>
    /// Function PmProject::AvailableProjects
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmAvailableProjects AvailableProjects
    {
      get
      {
        return _availableProjects;
      }
    } // end PmProject::AvailableProjects
    /// <summary>
    /// Function PmProject::CurrentState
    /// </summary>
    /// ----------------------------------------------------------------------
    public StateID CurrentState
    {
      get
      {
        // Delegates to the state machine, which is the only owner of project state in this class.
        return _stateMachine.State;
      }
    } // end PmProject::CurrentState

    /// <summary>
    /// Function PmProject::ProjectName
    /// </summary>
    /// ----------------------------------------------------------------------
    public string ProjectName
    {
      get
      {
        return _projectName;
      }
      set
      {
        _projectName = value;
      }
    } // end PmProject::ProjectName
    /// <summary>
    /// Function PmProject::ProjectDate
    /// </summary>
    /// ----------------------------------------------------------------------
    public string ProjectDate
    {
      get
      {
        return _projectDate;
      }
      set
      {
        _projectDate = value;
      }
    } // end PmProject::ProjectDate
    /// <summary>
    /// Function PmProject::NewProjectDate
    /// </summary>
    /// ----------------------------------------------------------------------
    public string NewProjectDate
    {
      get
      {
        return _newprojectDate;
      }
      set
      {
        _newprojectDate = value;
      }
    } // end PmProject::NewProjectDate
    /// <summary>
    /// Function PmProject::CurrentVersion
    /// </summary>
    /// ----------------------------------------------------------------------
    public string CurrentVersion
    {
      get
      {
        return _currentVersion;
      }
      set
      {
        _currentVersion = value;
      }
    } // end PmProject::CurrentVersion
    /// <summary>
    /// Function PmProject::MinVersion
    /// </summary>
    /// ----------------------------------------------------------------------
    public string MinVersion
    {
      get
      {
        return _minVersion;
      }
      set
      {
        _minVersion = value;
      }
    } // end PmProject::MinVersion
    /// <summary>
    /// Function PmProject::ProjectDirectory
    /// </summary>
    /// ----------------------------------------------------------------------
    public string ProjectDirectory
    {
      get
      {
        // Empty until a setup file has been fetched, and reset to empty whenever a setup or tune
        // read fails.
        return _strProjectDirectory;
      }
    } // end PmProject::ProjectDirectory

    /// <summary>
    /// Function PmProject::Uplink
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmUplink Uplink
    {
      get
      {
        return _pmUplink;
      }
    } // end PmProject::Uplink
    
    /// <summary>
    /// Function PmProject::Downlink
    /// </summary>
    /// ----------------------------------------------------------------------
    internal PmDownlink Downlink
    {
      get
      {
        // Internal so only code in the same assembly can send requests directly, bypassing the
        // timeout timers armed by this class's Request methods.
        return _pmDownlink;
      }
    } // end PmProject::Downlink

    /// <summary>
    /// Function PmProject::FlowCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmFlowCollection FlowCollection
    {
      get
      {
        return _collFlows;
      }
    } // end PmProject::FlowCollection

    /// <summary>
    /// Function PmProject::WorkareaCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmWorkareaCollection WorkareaCollection
    {
      get
      {
        return _collWorkareas;
      }
    } // end PmProject::WorkareaCollection
    /// <summary>
    /// Function PmProject::ControllerCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmControllerCollection ControllerCollection
    {
      get
      {
        return _collControllers;
      }
    } // end PmProject::ControllerCollection
    /// <summary>
    /// Function PmProject::TuningLimitsCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmWorkareaTuningLimitsCollection TuningLimitsCollection
    {
      get
      {
        return _collTuneWALimits;
      }
    } // end PmProject::TuningLimitsCollection
    /// <summary>
    /// Function PmProject::TuningProdLimitsCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmProductTuningLimitsCollection TuningProdLimitsCollection
    {
      get
      {
        return _collTuneProdLimits;
      }
    } // end PmProject::TuningProdLimitsCollection
    /// <summary>
    /// Function PmProject::TuningCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmWorkareaTuningCollection TuningCollection
    {
      get
      {
        return _collTuning;
      }
    } // end PmProject::TuningCollection
    /// <summary>
    /// Function PmProject::ProductTuningCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmProductTuningCollection ProductTuningCollection
    {
      get
      {
        return _collProdTuning;
      }
    } // end PmProject::ProductTuningCollection  
    /// <summary>
    /// Function PmProject::OperationSetList
    /// </summary>
    /// ----------------------------------------------------------------------
    public List<PmOperationSet> OperationSetList
    {
        get
        {
            return _OperationSetList;
        }
    } // end PmProject::OperationSetList  

    /// <summary>
    /// Function PmProject::RobotCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmRobotCollection RobotCollection
    {
      get
      {
        return _collRobots;
      }
    } // end PmProject::RobotCollection
    
    /// <summary>
    /// Function PmProject::GripperCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmGripperCollection GripperCollection
    {
      get
      {
        return _collGrippers;
      }
    } // end PmProject::GripperCollection

    /// <summary>
    /// Function PmProject::ProductCollection
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmProductCollection ProductCollection
    {
      get
      {
        return _collProducts;
      }
    } // end PmProject::ProductCollection

    /// <summary>
    /// Function PmProject::FlowStopInfo
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmProject.FlowInfo[] FlowStopInfo
    {
      get
      {
        // The array is handed out as is, so callers change the entries in place; the setter
        // replaces it wholesale.
        return _flowStopInfo;
      }
      set
      {
        _flowStopInfo = value;
      }
    } // end PmProject::FlowStopInfo
    /// <summary>
    /// Function PmProject::RestartOptions
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmProject.EnabledRestartOptions RestartOptions
    {
      get
      {
        // Null before the first CreateProject; afterwards the object built from the setup file.
        return _restartOptions;
      }
    } // end PmProject::RestartOptions

    /// <summary>
    /// Function PmProject::PmProject
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmProject(TpsResourceManager ResMan)
    {
      try
      {
        _ResMan = ResMan;

        // Every timer is created with due time and period Timeout.Infinite, so none fires until
        // StartTimeOutTimer arms it. Each callback is a method of this instance and uses the timer
        // fields, not the state object passed here.
        _timeOutTimerProjStateReq = new System.Threading.Timer(new TimerCallback(timeOutTimerProjStateReq_Tick), this, Timeout.Infinite, Timeout.Infinite);
        _timeOutTimerFlowStateReq = new System.Threading.Timer(new TimerCallback(timeOutTimerFlowStateReq_Tick), this, Timeout.Infinite, Timeout.Infinite);
        _timeOutTimerFlowStatisticsReq = new System.Threading.Timer(new TimerCallback(timeOutTimerFlowStatisticsReq_Tick), this, Timeout.Infinite, Timeout.Infinite);
        _timeOutTimerTuneDataReq = new System.Threading.Timer(new TimerCallback(timeOutTimerTuneDataReq_Tick), this, Timeout.Infinite, Timeout.Infinite);
        _timeOutTimerFlowStartReq = new System.Threading.Timer(new TimerCallback(timeOutTimerFlowStartReq_Tick), this, Timeout.Infinite, Timeout.Infinite);
        _timeOutTimerJobStartReq = new System.Threading.Timer(new TimerCallback(timeOutTimerJobStartReq_Tick), this, Timeout.Infinite, Timeout.Infinite);
        _timeOutTimerFlowStopReq = new System.Threading.Timer(new TimerCallback(timeOutTimerFlowStopReq_Tick), this, Timeout.Infinite, Timeout.Infinite);

        // Registers each timer as not armed; IsTimerActive returns false for any timer missing
        // from this table, and Dispose walks its keys.
        _htTimers.Add(_timeOutTimerProjStateReq, false);
        _htTimers.Add(_timeOutTimerFlowStateReq, false);
        _htTimers.Add(_timeOutTimerFlowStatisticsReq, false);
        _htTimers.Add(_timeOutTimerTuneDataReq, false);
        _htTimers.Add(_timeOutTimerFlowStartReq, false);
        _htTimers.Add(_timeOutTimerJobStartReq, false);
        _htTimers.Add(_timeOutTimerFlowStopReq, false);

        // The file, IO and Rapid domains are taken from one controller instance, so all reads,
        // signals and Rapid events refer to the same controller.
        _controller   = new Controller();
        _fileSystem   = _controller.FileSystem;
        _iOSystem     = _controller.IOSystem;
        _rapid        = _controller.Rapid;

        // The state machine must exist before the next line, because the Rapid execution handler
        // attached there is one of its methods.
        _stateMachine = new StateMachine(this, ResMan);

        // Rapid execution status changes go straight to the state machine and never pass through
        // this class.
        _controller.Rapid.ExecutionStatusChanged += new DRAVEVIO.Robotics.Controllers.RapidDomain.ExecutionStatusChangedEventHandler(_stateMachine.RapidExecutionChanged);

        // The state machine's events are re-raised as this class's StateChanged and StateError, so
        // callers subscribe only here.
        _stateMachine.StateChanged += new StateUpdateEventHandler(StateMachine_StateChanged);
        _stateMachine.StateError += new StateErrorEventHandler(StateMachine_StateError);

        _availableProjects = new PmAvailableProjects(this);

        // Collections are created empty so that ResetProject and DisposeSignal can walk them
        // before any project has been loaded.
        _collWorkareas = new PmWorkareaCollection();
        _collFlows = new PmFlowCollection();
        _collGrippers = new PmGripperCollection();
        _collProducts = new PmProductCollection();
        _collRobots = new PmRobotCollection();
        _collControllers = new PmControllerCollection();
        _collTuneWALimits = new PmWorkareaTuningLimitsCollection();
        _collTuneProdLimits = new PmProductTuningLimitsCollection();
        _collTuning = new PmWorkareaTuningCollection();
        _collProdTuning = new PmProductTuningCollection();
        _OperationSetList = new List<PmOperationSet>();

        _strProjectDirectory = string.Empty;
        // The uplink must exist before Subscribe, which attaches handlers to it through the Uplink
        // property.
        _pmUplink = new PmUplink(this);
        // GetProcId reads a persistent Rapid value, so the Rapid domain assigned above must
        // already be set; a read failure aborts construction.
        _pmDownlink = new PmDownlink(GetProcId());
        // Subscribe also sends the first project state request and arms its timer, so a reply
        // arrives later through PmUplink_PMRCProjectState or the timeout raises
        // ProjectStateRequestFailed.
        Subscribe();
      }
      catch (Exception exc)
      {
        // Messages starting with the shared ten-character prefix were already wrapped by a callee
        // and are rethrown unchanged; any other exception is replaced by a generic message with
        // that prefix and the failing method's name. Most methods below end with this same
        // pattern.
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.Constructor failed" + "\n");
        }
      }
    }

    /// <summary>
    /// Function PmProject::StateMachine_StateError
    /// </summary>
    /// ----------------------------------------------------------------------
    private void StateMachine_StateError(object sender, StateErrorArgs e)
    {
      // Forwards the state machine's error with this project as sender instead of the state
      // machine.
      if (StateError != null)
      {
        StateError(this, e);
      }
    } // end PmProject::StateMachine_StateError

    /// <summary>
    /// Function PmProject::StateMachine_StateChanged
    /// </summary>
    /// ----------------------------------------------------------------------
    private void StateMachine_StateChanged(StateUpdateArgs e)
    {
      // Forwards the state machine's update unchanged; the handler takes only the args, with no
      // sender.
      if (StateChanged != null)
      {
        StateChanged(e);
      }
    } // end PmProject::StateMachine_StateChanged

    /// <summary>
    /// Function PmProject::ResetProject
    /// </summary>
    /// ----------------------------------------------------------------------
    private void ResetProject()
    {
      // Signals are released before the collections are cleared, because afterwards the workareas
      // and tools that own them are no longer reachable from this class.
      DisposeSignal();

      // Only the collections are cleared; the stop info array and restart options stay until
      // CreateProject rebuilds them after parsing.
      _collWorkareas.Clear();
      _collFlows.Clear();
      _collGrippers.Clear();
      _collProducts.Clear();
      _collRobots.Clear();
      _collControllers.Clear();
      _OperationSetList.Clear();
      _collTuneWALimits.Clear();
      _collTuneProdLimits.Clear();
      _collTuning.Clear();
      _collProdTuning.Clear();
    } // end PmProject::ResetProject

    /// <summary>
    /// Function PmProject::IsTimerActive
    /// </summary>
    /// ----------------------------------------------------------------------
    private bool IsTimerActive( System.Threading.Timer timer )
    {
      try
      {
        // Returns the flag recorded by StartTimeOutTimer and StopTimeOutTimer; a timer that is not
        // in the table counts as inactive.
        if(_htTimers.ContainsKey(timer))
        {
          return (bool)_htTimers[timer];
        }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster" + "\n" + "PmProject.IsTimerActive failed" + "\n");
      }
      return false;
    } // end PmProject::IsTimerActive

    /// <summary>
    /// Function PmProject::StartTimeOutTimer
    /// </summary>
    /// ----------------------------------------------------------------------
    private void StartTimeOutTimer( System.Threading.Timer timer )
    {
      try
      {
        // A due time of 10000 ms with period Infinite makes one tick ten seconds from now. Calling
        // this while the timer is already armed restarts the countdown instead of queuing a second
        // tick.
        timer.Change(10000, Timeout.Infinite);
        // Only registered timers get their flag set; the timer is armed either way.
        if(_htTimers.ContainsKey(timer))
        {
          _htTimers[timer] = true;
        }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster" + "\n" + "PmProject.StartTimeOutTimer failed" + "\n");
      }
    } // end PmProject::StartTimeOutTimer

    /// <summary>
    /// Function PmProject::StopTimeOutTimer
    /// </summary>
    /// ----------------------------------------------------------------------
    private void StopTimeOutTimer( System.Threading.Timer timer )
    {
      try
      {
        // Disarms the timer; a tick that the thread pool has already started can still run.
        timer.Change(Timeout.Infinite, Timeout.Infinite);
        if(_htTimers.ContainsKey(timer))
        {
          _htTimers[timer] = false;
        }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster" + "\n" + "PmProject.StopTimeOutTimer failed" + "\n");
      }
    } // end PmProject::StopTimeOutTimer

    /// <summary>
    /// Function PmProject::timeOutTimerProjStateReq_Tick
    /// </summary>
    /// ----------------------------------------------------------------------
    private void timeOutTimerProjStateReq_Tick(Object source)
    {
      try
      {
        // Ticks run on a thread-pool thread, so handlers of the failure events are called off the
        // caller's thread. The timer is disarmed first, so IsTimerActive already reads false while
        // subscribers run.
        StopTimeOutTimer(_timeOutTimerProjStateReq);
        if (ProjectStateRequestFailed != null)
        {
          ProjectStateRequestFailed();
        }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster" + "\n" + "PmProject.timeOutTimerProjStateReq_Tick failed" + "\n");
      }
    } // end PmProject::timeOutTimerProjStateReq_Tick

    /// <summary>
    /// Function PmProject::timeOutTimerFlowStatisticsReq_Tick
    /// </summary>
    /// ----------------------------------------------------------------------
    private void timeOutTimerFlowStatisticsReq_Tick(Object source)
    {
      try
      {
        // Raised ten seconds after a statistics request unless the timer was disarmed before then;
        // the failure event carries no arguments.
        StopTimeOutTimer(_timeOutTimerFlowStatisticsReq);
        if (FlowStatisticsRequestFailed != null)
        {
          FlowStatisticsRequestFailed();
        }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster" + "\n" + "PmProject.timeOutTimerFlowStatisticsReq_Tick failed" + "\n");
      }
    } // end PmProject::timeOutTimerFlowStatisticsReq_Tick

    /// <summary>
    /// Function PmProject::timeOutTimerFlowStateReq_Tick
    /// </summary>
    /// ----------------------------------------------------------------------
    private void timeOutTimerFlowStateReq_Tick(Object source)
    {
      try
      {
        // Disarms first and then tells subscribers that no flow state report arrived within ten
        // seconds of the last RequestFlowState.
        StopTimeOutTimer(_timeOutTimerFlowStateReq);
        if (FlowStateRequestFailed != null)
        {
          FlowStateRequestFailed();
        }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster" + "\n" + "PmProject.timeOutTimerFlowStateReq_Tick failed" + "\n");
      }
    } // end PmProject::timeOutTimerFlowStateReq_Tick

    /// <summary>
    /// Function PmProject::timeOutTimerTuneDataReq_Tick
    /// </summary>
    /// ----------------------------------------------------------------------
    private void timeOutTimerTuneDataReq_Tick(Object source)
    {
      try
      {
        // One timer covers workarea, product and reset tune requests, so this failure cannot tell
        // which of them went unanswered.
        StopTimeOutTimer(_timeOutTimerTuneDataReq);
        if (TuneDataRequestFailed != null)
        {
          TuneDataRequestFailed();
        }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster" + "\n" + "PmProject.timeOutTimerTuneDataReq_Tick failed" + "\n");
      }
    } // end PmProject::timeOutTimerTuneDataReq_Tick

    /// <summary>
    /// Function PmProject::timeOutTimerFlowStartReq_Tick
    /// </summary>
    /// ----------------------------------------------------------------------
    private void timeOutTimerFlowStartReq_Tick(Object source)
    {
      try
      {
        // Covers both plain flow starts and error restarts, since both arm this same timer.
        StopTimeOutTimer(_timeOutTimerFlowStartReq);
        if (FlowStartRequestFailed != null)
        {
          FlowStartRequestFailed();
        }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster" + "\n" + "PmProject.timeOutTimerFlowStartReq_Tick failed" + "\n");
      }
    } // end PmProject::timeOutTimerFlowStartReq_Tick

    /// <summary>
    /// Function PmProject::timeOutTimerJobStartReq_Tick
    /// </summary>
    /// ----------------------------------------------------------------------
    private void timeOutTimerJobStartReq_Tick(Object source)
    {
        try
        {
            // Fires when no running flow or running job was reported within ten seconds of a job
            // start request.
            StopTimeOutTimer(_timeOutTimerJobStartReq);
            if (JobStartRequestFailed != null)
            {
                JobStartRequestFailed();
            }
        }
        catch (Exception)
        {
            throw new Exception("PickMaster" + "\n" + "PmProject.timeOutTimerJobStartReq_Tick failed" + "\n");
        }
    } // end PmProject::timeOutTimerJobStartReq_Tick

    /// <summary>
    /// Function PmProject::timeOutTimerFlowStopReq_Tick
    /// </summary>
    /// ----------------------------------------------------------------------
    private void timeOutTimerFlowStopReq_Tick(Object source)
    {
      try
      {
        // Covers both flow stops and job stops, which share this timer.
        StopTimeOutTimer(_timeOutTimerFlowStopReq);
        if (FlowStopRequestFailed != null)
        {
          FlowStopRequestFailed();
        }
      }
      catch (Exception)
      {
        throw new Exception("PickMaster" + "\n" + "PmProject.timeOutTimerFlowStopReq_Tick failed" + "\n");
      }
    } // end PmProject::timeOutTimerFlowStopReq_Tick
    
    /// <summary>
    /// Function PmProject::Subscribe
    /// </summary>
    /// ----------------------------------------------------------------------
    private void Subscribe()
    {
      try
      {
        // Handlers are attached before the first request is sent, so its reply cannot arrive
        // before anything listens.
        Uplink.ProjectState += new PmUplink.ProjectStateEventHandler(PmUplink_PMRCProjectState);
        Uplink.FlowStateChanged += new PmUplink.FlowEventHandler(PmUplink_FlowStateChanged);
        Uplink.WATuneData += new PmUplink.WATuneEventHandler(PmUplink_WATuneData);
        Uplink.ErrorRecoveryState += new PmUplink.ErrorRecoveryHandler(PmUplink_ErrorRecoveryState);
        Uplink.ProductTuned += new PmUplink.ProductTuneHandler(PmUplink_ProductTuneData);
        Uplink.ResetTuneData += new PmUplink.ResetTuneEventHandler(PmUplink_ResetTuneData);

        // Sends the initial project state request and arms its timeout.
        RequestProjectState();
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.Subscribe failed" + "\n");
        }
      }
    } // end PmProject::Subscribe
    /// <summary>
    /// Function PmProject::UnSubscribe
    /// </summary>
    /// ----------------------------------------------------------------------
    private void UnSubscribe()
    {
      try
      {
        // Removing with freshly created delegates works because delegate equality compares target
        // and method, so each one matches the handler added in Subscribe.
        Uplink.ProjectState -= new PmUplink.ProjectStateEventHandler(PmUplink_PMRCProjectState);
        Uplink.FlowStateChanged -= new PmUplink.FlowEventHandler(PmUplink_FlowStateChanged);
        Uplink.WATuneData -= new PmUplink.WATuneEventHandler(PmUplink_WATuneData);
        Uplink.ErrorRecoveryState -= new PmUplink.ErrorRecoveryHandler(PmUplink_ErrorRecoveryState);
        Uplink.ProductTuned -= new PmUplink.ProductTuneHandler(PmUplink_ProductTuneData);
        Uplink.ResetTuneData -= new PmUplink.ResetTuneEventHandler(PmUplink_ResetTuneData);
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.UnSubscribe failed" + "\n");
        }
      }
    } // end PmProject::UnSubscribe

    /// <summary>
    /// Function PmProject::PmUplink_WATuneData
    /// </summary>
    /// ----------------------------------------------------------------------
    private void PmUplink_WATuneData(object sender, PmUplink.WATuneEventArgs e)
    {
      try
      {
        // Any tune reply, whether workarea, product or reset, disarms the one shared tune timer.
        if (IsTimerActive(_timeOutTimerTuneDataReq))
        {
          StopTimeOutTimer(_timeOutTimerTuneDataReq);
        }

        // Subscribers receive this class's args type, built from the uplink's status and value.
        WATuneEventArgs args = new WATuneEventArgs(e.Status, e.Value);

        if (WATuneData != null)
        {
          WATuneData(this, args);
        }
      }
      catch (Exception x)
      {
        if (String.Compare(x.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw x;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.PmUplink_WATuneData failed" + "\n");
        }
      }
    } // end PmProject::PmUplink_WATuneData

    /// <summary>
    /// Function PmProject::PmUplink_ProductTuneData
    /// </summary>
    /// ----------------------------------------------------------------------
    private void PmUplink_ProductTuneData(object sender, PmUplink.ProductTuneEventArgs e)
    {
      try
      {
        // Product tune replies disarm the same shared tune timer as workarea replies.
        if (IsTimerActive(_timeOutTimerTuneDataReq))
        {
          StopTimeOutTimer(_timeOutTimerTuneDataReq);
        }
        ProductTuneEventArgs args = new ProductTuneEventArgs(e.Status, e.Value);
        if (ProductTuneData != null)
        {
          ProductTuneData(this, args);
        }

      }
      catch (Exception x)
      {
        if (string.Compare(x.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw x;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.PmUplink_ProductTuneData failed" + "\n");
        }
      }
    } // end PmProject::PmUplink_ProductTuneData

    /// <summary>
    /// Function PmProject::PmUplink_ResetTuneData
    /// </summary>
    /// ----------------------------------------------------------------------
    private void PmUplink_ResetTuneData(object sender, PmUplink.ResetTuneEventArgs e)
    {
      try
      {
        // A reset reply also disarms the shared tune timer before ResetTuneData is raised.
        if (IsTimerActive(_timeOutTimerTuneDataReq))
        {
          StopTimeOutTimer(_timeOutTimerTuneDataReq);
        }

        ResetTuneEventArgs args = new ResetTuneEventArgs(e.Status);
        if (ResetTuneData != null)
        {
          ResetTuneData(this, args);
        }
      }
      catch (Exception x)
      {
        if (String.Compare(x.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw x;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.PmUplink_ResetTuneData failed" + "\n");
        }
      }
    } // end PmProject::PmUplink_ResetTuneData

    /// <summary>
    /// Function PmProject::PmUplink_FlowStateChanged
    /// </summary>
    /// ----------------------------------------------------------------------
    private void PmUplink_FlowStateChanged(object sender, PmUplink.FlowEventArgs e)
    {
      try
      {
        // Any flow state report disarms the flow state timer, even one whose index matches no
        // loaded flow.
        if (IsTimerActive(_timeOutTimerFlowStateReq))
        {
          StopTimeOutTimer(_timeOutTimerFlowStateReq);
        }

        // Values reported when no loaded flow has the event's index: state NONE, job state IDLE,
        // batch id -1 and an empty name. The event is raised with them anyway.
        PmFlow.FlowStates flowStateNow = PmFlow.FlowStates.NONE;
        PmFlow.JobStates jobStateNow = PmFlow.JobStates.IDLE;
        long masterBatchIdNow = -1;
        string flowname = "";

        // Flows are matched by their controller-side Index, not by position in the collection;
        // only the first match is updated.
        foreach (PmFlow flow in _collFlows)
        {
          if (flow.Index == e.Index)
          {
            flowname = flow.Name;
            // The mapped states and batch id are also stored on the flow object, so FlowCollection
            // always shows the last report.
            MapFlowStates(ref flowStateNow, e.State);
            flow.State = flowStateNow;
            MapJobStates(ref jobStateNow, e.JobState);
            flow.JobState = jobStateNow;
            masterBatchIdNow = e.MasterBatchId;
            flow.MasterBatchId = e.MasterBatchId;
            
            // Any stopped, stopping or process error state, or a stopping job, counts as the
            // answer to a stop request and disarms the stop timer.
            if (flowStateNow == PmFlow.FlowStates.STOPPED
              || flowStateNow == PmFlow.FlowStates.STOPPING_AFTER_BATCH
              || flowStateNow == PmFlow.FlowStates.STOPPING_AFTER_CYCLE
              || flowStateNow == PmFlow.FlowStates.STOPPING_AFTER_LAYER
              || flowStateNow == PmFlow.FlowStates.STOPPED_IMMEDIATELY
              || flowStateNow == PmFlow.FlowStates.PROCESS_ERROR
              || jobStateNow == PmFlow.JobStates.STOPPING
              )
            {
              if (IsTimerActive(_timeOutTimerFlowStopReq))
              {
                StopTimeOutTimer(_timeOutTimerFlowStopReq);
              }
            }
            else if (flowStateNow == PmFlow.FlowStates.RUNNING
              || jobStateNow == PmFlow.JobStates.RUNNING
              )
            {
              // A running flow or a running job answers both a flow start and a job start, so both
              // timers are disarmed whichever request was sent; error restarts share the flow
              // start timer and are covered too.
              if (IsTimerActive(_timeOutTimerFlowStartReq))
              {
                StopTimeOutTimer(_timeOutTimerFlowStartReq);
              }
              if (IsTimerActive(_timeOutTimerJobStartReq))
              {
                StopTimeOutTimer(_timeOutTimerJobStartReq);
              }
            }
            
            // Only one flow may carry a given index; the loop stops at the first match.
            break;
          }
        }

        // UserData passes from the uplink event to subscribers unchanged.
        FlowStateEventArgs args = new FlowStateEventArgs(flowname, flowStateNow, jobStateNow, masterBatchIdNow, e.UserData);
        if (FlowStateChanged != null)
        {
          FlowStateChanged(this, args);
        }
      }
      catch (Exception x)
      {
        if (String.Compare(x.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw x;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.PmUplink_FlowStateChanged failed" + "\n");  
        }
      }
    } // end PmProject::PmUplink_FlowStateChanged

    /// <summary>
    /// Function PmProject::MapFlowStopOptions
    /// </summary>
    /// ----------------------------------------------------------------------
    private void MapFlowStopOptions(ref PMRC_CONTEXT_STOP_TYPE outState, PmFlow.StopOptions inState)
    {
      // The default is used for any option without a case below. For example, StopOptions.UNDO
      // maps to stop after the current cycle.
      outState = PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_AFTER_CURRENT_CYCLE;

      // End of pallet is sent as the after-current-batch stop type and end of layer as the
      // after-current-layer type.
      switch (inState)
      {
        case PmFlow.StopOptions.STOP_END_OF_LAYER:
          outState = PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_AFTER_CURRENT_LAYER;
          break;
        case PmFlow.StopOptions.STOP_END_OF_PALLET:
          outState = PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_AFTER_CURRENT_BATCH;
          break;
        case PmFlow.StopOptions.STOP_END_OF_CYCLE:
          outState = PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_AFTER_CURRENT_CYCLE;
          break;
        case PmFlow.StopOptions.STOP_IMMEDIATELY:
          outState = PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_IMMEDIATELY;
          break;
      }
    } // end PmProject::MapFlowStopOptions

    /// <summary>
    /// Function PmProject::MapFlowStates
    /// </summary>
    /// ----------------------------------------------------------------------
    private void MapFlowStates(ref PmFlow.FlowStates outState, PMRC_CONTEXT_STATE inState)
    {
      // Any controller state without a case below maps to NONE.
      outState = PmFlow.FlowStates.NONE;

      switch (inState)
      {
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_DELETED:
          outState = PmFlow.FlowStates.DELETED;
          break;
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_CREATED:
          outState = PmFlow.FlowStates.CREATED;
          break;
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPED:
          outState = PmFlow.FlowStates.STOPPED;
          break;
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPING_AFTER_CYCLE:
          outState = PmFlow.FlowStates.STOPPING_AFTER_CYCLE;
          break;
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPING_AFTER_LAYER:
          outState = PmFlow.FlowStates.STOPPING_AFTER_LAYER;
          break;
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPING_AFTER_BATCH:
          outState = PmFlow.FlowStates.STOPPING_AFTER_BATCH;
          break;
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_RUNNING:
          outState = PmFlow.FlowStates.RUNNING;
          break;
        // The names differ here: INTERNAL_ERROR becomes ERROR, and PROCESS_ERROR is kept separate
        // from it.
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_INTERNAL_ERROR:
          outState = PmFlow.FlowStates.ERROR;
          break;
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_PROCESS_ERROR:
          outState = PmFlow.FlowStates.PROCESS_ERROR;
          break;
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_INITED:
          outState = PmFlow.FlowStates.INIT;
          break;
        // A controller state of stopping immediately is mapped to the stopped-immediately flow
        // state, which PmUplink_FlowStateChanged treats as an answer to a stop request.
        case PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPING_IMMEDIATELY:
          outState = PmFlow.FlowStates.STOPPED_IMMEDIATELY;
          break;
        default:
          outState = PmFlow.FlowStates.NONE;
          break;
      }
    } // end PmProject::MapFlowStates
    /// <summary>
    /// Function PmProject::MapJobStates
    /// </summary>
    /// ----------------------------------------------------------------------
    private void MapJobStates(ref PmFlow.JobStates outState, PMRC_JOB_STATE inState)
    {
      // Any job state without a case maps to IDLE, the same as a reported idle job.
      outState = PmFlow.JobStates.IDLE;

      switch (inState)
      {
        case PMRC_JOB_STATE.PMRC_JOB_IDLE:
          outState = PmFlow.JobStates.IDLE;
          break;
        case PMRC_JOB_STATE.PMRC_JOB_RUNNING:
          outState = PmFlow.JobStates.RUNNING;
          break;
        case PMRC_JOB_STATE.PMRC_JOB_STOPPING:
          outState = PmFlow.JobStates.STOPPING;
          break;
        default:
          outState = PmFlow.JobStates.IDLE;
          break;
      }
    } // end PmProject::MapJobStates

    /// <summary>
    /// Function PmProject::PmUplink_PMRCProjectState
    /// </summary>
    /// ----------------------------------------------------------------------
    private void PmUplink_PMRCProjectState(object sender, PmUplink.ProjectStateEventArgs e)
    {
      // Unlike the other uplink handlers this one has no try block, so exceptions from the timer
      // helpers or the state machine reach the uplink's caller unwrapped.
      if (IsTimerActive(_timeOutTimerProjStateReq))
      {
        StopTimeOutTimer(_timeOutTimerProjStateReq);
      }

      // This class does not interpret project state; the state machine decides what a reported
      // state means.
      _stateMachine.PMRCProjectStateChanged(e);
    } // end PmProject::PmUplink_PMRCProjectState

    /// <summary>
    /// Function PmProject::GetSetupFile
    /// </summary>
    /// ----------------------------------------------------------------------
    private bool GetSetupFile(string ProjectDirectory)
    {
      try
      {
        // Copies the setup file from the project directory under RCModeFolder to the file system's
        // local directory. The XML readers in CreateProject, CheckVersion and ProjectInfo read
        // from that local path.
        _fileSystem.GetFile(PmOpDef.RCModeFolder + '/' + ProjectDirectory + '/' + PmXmlDef.SetupFile, _fileSystem.LocalDirectory + '/' + PmXmlDef.SetupFile);
      }
      catch (Exception exc)
      {
        // A transfer failure without the prefix becomes false, so each caller can throw its own
        // read-file message; prefixed errors still propagate.
        if (string.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          return false;
        }
      }
      return true;
    } // end PmProject::GetSetupFile

    /// <summary>
    /// Function PmProject::GetTuneFile
    /// </summary>
    /// ----------------------------------------------------------------------
    private bool GetTuneFile(string ProjectDirectory)
    {
      try
      {
        // Copies the tune file the same way, to the same local directory, for GetTuneData to read.
        _fileSystem.GetFile(PmOpDef.RCModeFolder + '/' + ProjectDirectory + '/' + PmXmlDef.TuneFile, _fileSystem.LocalDirectory + '/' + PmXmlDef.TuneFile);
      }
      catch (Exception exc)
      {
        if (string.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          return false;
        }
      }
      return true;
    } // end PmProject::GetTuneFile

    /// <summary>
    /// Function PmProject::RapidRequired
    /// </summary>
    /// ----------------------------------------------------------------------
    public bool RapidRequired
    {
      get
      {
        // True as soon as one robot in the loaded project has LoadRapid set; false when no robot
        // has it, including when no project is loaded.
        foreach (PmRobot robot in this.RobotCollection)
        {
          if (true == robot.LoadRapid)
          {
            return true;
          }
        }
        return false;
      }
    } // end PmProject::RapidRequired

    /// <summary>
    /// Function PmProject::CaptionText
    /// </summary>
    /// ----------------------------------------------------------------------
    public string  CaptionText(string page)
    {
      string state;
      // The state suffix is empty only in the Empty state. Every other state, including any
      // without a case here, shows " - ", the project name, ": " and a label looked up by resource
      // key.
      switch (CurrentState)
      {
        case StateID.Empty:
          state = string.Empty;
          break;
        case StateID.RapidStopped:
          state = string.Format(" - {0}: {1}", ProjectName, _ResMan.GetString("OPTPM_PROJ_PAUSED"));
          break;
        case StateID.Running:
          state = string.Format(" - {0}: {1}", ProjectName, _ResMan.GetString("OPTPM_PROJ_RUNNING"));
          break;
        case StateID.Startup:
          state = string.Format(" - {0}: {1}", ProjectName, _ResMan.GetString("OPTPM_PROJ_STARTING"));
          break;
        case StateID.Stopped:
          state = string.Format(" - {0}: {1}", ProjectName, _ResMan.GetString("OPTPM_PROJ_STOPPED"));
          break;
        case StateID.Stopping:
          state = string.Format(" - {0}: {1}", ProjectName, _ResMan.GetString("OPTPM_PROJ_STOPPING"));
          break;
        case StateID.RestartRapid:
          state = string.Format(" - {0}: {1}", ProjectName, _ResMan.GetString("OPTPM_PROJ_RERAPID"));
          break;
        default:
          state = string.Format(" - {0}: {1}", ProjectName, _ResMan.GetString("OPTPM_PROJ_USTATE"));
          break;
      }
      string caption;
      // An empty page leaves out the page segment, so the caption is the fixed title directly
      // followed by the state suffix; otherwise " - " and the page name come between them.
      if (page.Length == 0)
      {
        caption = "PickMaster" + state;
      }
      else
      {
        caption = "PickMaster" + " - " + page + state;
      }
      return caption;
    } // end PmProject::CaptionText

    /// <summary>
    /// Function PmProject::GetProcId
    /// </summary>
    /// ----------------------------------------------------------------------
    private int GetProcId()
    {
      int procid;
      try
      {
          // Reads a persistent Num whose name comes from Constants_pmrc_d. Convert.ToInt32 on the
          // double rounds to the nearest integer with ties to even, so 3.0 gives 3 and 2.5 gives
          // 2.
          _rapidData = _rapid.GetRapidData(Constants_pmrc_d.pmrc_pmmgr_procid_pers_name);
        Num numrapid = (Num)_rapidData.Value;
        procid = Convert.ToInt32((double)numrapid);
      }
      catch (Exception exc)
      {
        if (string.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.GetProcId failed" + "\n");   
        }
      }

      return procid;
    } // end PmProject::GetProcId

    /// <summary>
    /// Function PmProject::PmUplink_ErrorRecoveryState
    /// </summary>
    /// ----------------------------------------------------------------------
    private void PmUplink_ErrorRecoveryState(object sender, PmUplink.ErrorRecArgs e)
    {
      try 
      {
        // The event args carry the name of the restarted flow, none when no flow has the index.
        PmProject.ErrorRecEventArgs args = new PmProject.ErrorRecEventArgs(null);
        // Only an OK status is acted on; any other status is ignored and no event is raised.
        if (e.Status == PMRC_STATUS.PMRC_STATUS_OK)
        {
          foreach (PmFlow flow in _collFlows)
          {
            if (flow.Index == e.Index)
            {
              args = new PmProject.ErrorRecEventArgs(flow.Name);
              // The matching flow is restarted at once with a plain start request, which throws
              // when the motors are not on; that exception then leaves through the catch below and
              // ErrorRecState is not raised.
              RequestFlowStart(flow.Index);
              break;
            }
          }
          // Raised for every OK status, with a null name when no flow matched.
          if (ErrorRecState != null)
          {
            ErrorRecState(this, args);
          }
        }
      }
      catch (Exception x)
      {
        if (String.Compare(x.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw x;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.PmUplink_ErrorRecoveryState failed" + "\n");   
        }
      }
    } // end PmProject::PmUplink_ErrorRecoveryState

    /// <summary>
    /// Function PmProject::IsVC
    /// </summary>
    /// ----------------------------------------------------------------------
    public bool IsVC()
    {
      try
      {
        // Returns true only for Win32NT; WinCE and any other platform give false.
        OperatingSystem osInfo = Environment.OSVersion;
        bool rtnValue = false;
        switch (osInfo.Platform)
        {
          case PlatformID.WinCE:
            rtnValue = false;
            break;

          case PlatformID.Win32NT:
            rtnValue = true;
            break;
        }
        return rtnValue;
      }
      catch (Exception x)
      {
        if (String.Compare(x.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw x;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.IsVc failed" + "\n");   
        }
      }
    } // end PmProject::IsVC

    /// <summary>
    /// Function PmProject::RequestWorkareaState
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestWorkareaState(short index)
    {
      try
      {
        // No timeout timer is armed for this request, so no failure event follows if it goes
        // unanswered.
        _pmDownlink.RequestWorkareaState(index);
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestWorkareaState failed" + "\n");
        }
      }
    } // end PmProject::RequestWorkareaState
    /// <summary>
    /// Function PmProject::RequestLastAckData
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestLastAckData(short index)
    {
      try
      {
        // Like the workarea state request, this one is sent without a timeout timer.
        _pmDownlink.RequestLastAckData(index);
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestLastAckData failed" + "\n");
        }
      }
    } // end PmProject::RequestLastAckData

    /// <summary>
    /// Function PmProject::RequestFlowStatistics
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestFlowStatistics(string name)
    {
      try
      {
        // An unknown name sends nothing and arms no timer; the lookup giving null is not reported
        // to the caller.
        PmFlow flow = _collFlows.Item(name);
        if (flow != null)
        {
          RequestFlowStatistics(flow.Index);
        }
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowStatistics failed" + "\n");
        }
      }
    } // end PmProject::RequestFlowStatistics
    /// <summary>
    /// Function PmProject::RequestFlowStatistics
    /// </summary>
    /// ----------------------------------------------------------------------
    private void RequestFlowStatistics(short index)
    {
      try
      {
        // The timer is armed only after the send returns, so a send that throws leaves it
        // disarmed.
        _pmDownlink.RequestFlowStatistics(index);
        StartTimeOutTimer(_timeOutTimerFlowStatisticsReq);
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowStatistics failed" + "\n"); 
        }
      }
    } // end PmProject::RequestFlowStatistics
    
    /// <summary>
    /// Function PmProject::RequestFlowState
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestFlowState(string name, StateID rapidStart)
    {
      try
      {
        PmFlow flow = _collFlows.Item(name);
        if (flow != null)
        {
          // The StateID is sent as its integer value, converted from the enum by Convert.ToInt32.
          RequestFlowState(flow.Index, Convert.ToInt32(rapidStart));  
        }
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowState failed" + "\n"); 
        }
      }
    } // end PmProject::RequestFlowState
    /// <summary>
    /// Function PmProject::RequestFlowState
    /// </summary>
    /// ----------------------------------------------------------------------
    private void RequestFlowState(short index, int rapidStart)
    {
      try
      {
        // Arms the flow state timer after the send; PmUplink_FlowStateChanged disarms it on any
        // flow report.
        _pmDownlink.RequestFlowState(index, rapidStart);
        StartTimeOutTimer(_timeOutTimerFlowStateReq);
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowState failed" + "\n"); 
        }
      }
    } // end PmProject::RequestFlowState

    /// <summary>
    /// Function PmProject::RequestProjectState
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestProjectState()
    {
      try
      {
        // Also called from Subscribe during construction; a repeated call restarts the ten-second
        // countdown.
        _pmDownlink.RequestProjectState();
        StartTimeOutTimer(_timeOutTimerProjStateReq);
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestProjectState failed" + "\n"); 
        }
      }
    } // end PmProject::RequestProjectState
    
    /// <summary>
    /// Function PmProject::RequestFlowStart
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestFlowStart(string name)
    {
      try
      {
        // Motors must be on before any lookup is made; the same check is repeated in the index
        // overload, which error recovery calls directly.
        if (_controller.State != ControllerState.MotorsOn)
        {
          throw new Exception("PickMaster" + "\n" + _ResMan.GetString("OPTPM_PROJ_CONNOTMOTON"));
        }
        PmFlow flow = _collFlows.Item(name);
        if (flow != null)
        {
          RequestFlowStart(flow.Index);
        }
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowStart failed" + "\n"); 
        }
      }
    } // end PmProject::RequestFlowStart

    /// <summary>
    /// Function PmProject::RequestJobStart
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestJobStart(string name, int batchId, int startLayer, int startProduct)
    {
        try
        {
            // No motors-on check is made for a job start, unlike a plain flow start.
            PmFlow flow = _collFlows.Item(name);
            if (flow != null)
            {
                RequestJobStart(flow.Index, batchId, startLayer, startProduct);
            }
        }
        catch (Exception exc)
        {
            if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
            {
                throw exc;
            }
            else
            {
                throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowStart failed" + "\n");
            }
        }
    } // end PmProject::RequestJobStart

    /// <summary>
    /// Function PmProject::RequestFlowStart
    /// </summary>
    /// ----------------------------------------------------------------------
    private void RequestFlowStart(short index)
    {
      try
      {
        if (_controller.State != ControllerState.MotorsOn)
        {
          throw new Exception("PickMaster" + "\n" + _ResMan.GetString("OPTPM_PROJ_CONNOTMOTON"));
        }
        // A plain start sends start type PMRC_START_CONTEXT with batch id -1 and zero start layer
        // and start product in place of job parameters.
        _pmDownlink.RequestFlowStart(index, PMRC_CONTEXT_START_TYPE.PMRC_START_CONTEXT, -1, 0, 0);
        StartTimeOutTimer(_timeOutTimerFlowStartReq);
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowStart failed" + "\n"); 
        }
      } 
    } // end PmProject::RequestFlowStart

   
    /// <summary>
    /// Function PmProject::RequestJobStart
    /// </summary>
    /// ----------------------------------------------------------------------
    private void RequestJobStart(short index, int batchId, int startLayer, int startProduct)
    {
        try
        {
            // A job start sends the caller's batch id, start layer and start product with the job
            // start type, and arms the job start timer instead of the flow start timer.
            _pmDownlink.RequestFlowStart(index, PMRC_CONTEXT_START_TYPE.PMRC_START_CONTEXT_JOB, batchId, startLayer, startProduct);
            StartTimeOutTimer(_timeOutTimerJobStartReq);
        }
        catch (Exception exc)
        {
            if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
            {
                throw exc;
            }
            else
            {
                throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowStart failed" + "\n");
            }
        }
    } // end PmProject::RequestJobStart
    /// <summary>
    /// Function PmProject::RequestFlowRestartError
    /// </summary>
    /// ----------------------------------------------------------------------

    public void RequestFlowRestartError(string name, short queue_index, PMRC_RESTART_ACTION restart_action)
    {
        try
        {
            // An unknown flow name sends nothing; the queue index and restart action go to the
            // controller unchanged.
            PmFlow flow = _collFlows.Item(name);
            if (flow != null)
            {
                RequestFlowRestartError(flow.Index, queue_index, restart_action);
            }
        }
        catch (Exception exc)
        {
            if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
            {
                throw exc;
            }
            else
            {
                throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowRestartError failed" + "\n");
            }
        }
    }
    // end PmProject::RequestFlowRestartError

    private void RequestFlowRestartError(short index, short queue_index, PMRC_RESTART_ACTION restart_action)
    {
      try 
      {
          // An error restart arms the flow start timer, so a later running report disarms it like
          // a plain start.
          _pmDownlink.RequestFlowRestartError(index, queue_index, restart_action);
          StartTimeOutTimer(_timeOutTimerFlowStartReq);
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowRestartError failed" + "\n"); 
        }
      } 
    } // end PmProject::RequestFlowRestartError

    /// <summary>
    /// Looks up the flow by name and sends the same plain start as RequestFlowStart, through the
    /// index overload and so with its motors-on check.
    /// </summary>
    public void RequestFlowPalletStart(string name)
    {
      try
      {
        PmFlow flow = _collFlows.Item(name);
        if (flow != null)
        {
          RequestFlowStart(flow.Index);
        }
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowPalletStart failed" + "\n"); 
        }
      }
    } // end PmProject::RequestFlowPalletStart
    private void RequestFlowPalletStart(short index)
    {
      try
      {
        _pmDownlink.RequestFlowStart(index, PMRC_CONTEXT_START_TYPE.PMRC_START_CONTEXT, -1, 0, 0);
        StartTimeOutTimer(_timeOutTimerFlowStartReq);
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowPalletStart failed" + "\n"); 
        }
      }
    } // end PmProject::RequestFlowPalletStart
    /// <summary>
    /// Function PmProject::RequestFlowStop
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestFlowStop(string name)
    {
      try
      {
        PmFlow flow = _collFlows.Item(name);
        if (flow != null)
        {
          // A flow whose stop option is UNDO is started instead of stopped, through the name
          // overload and so with its motors-on check.
          if (flow.StopOption == PmFlow.StopOptions.UNDO)
          {
            RequestFlowStart(name);
          }
          else
          {
            // Set only because MapFlowStopOptions takes it by ref; the mapping always overwrites
            // it.
            PMRC_CONTEXT_STOP_TYPE stopType  = PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_AFTER_CURRENT_CYCLE;
            MapFlowStopOptions(ref stopType, flow.StopOption);

            RequestFlowStop(flow.Index, stopType);
          }
        }
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowStop failed" + "\n"); 
        }
      }
    } // end PmProject::RequestFlowStop

    /// <summary>
    /// Function PmProject::RequestJobStop
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestJobStop(string name)
    {
        try
        {
            PmFlow flow = _collFlows.Item(name);
            if (flow != null)
            {
                // A job stop always uses the job stop type, whatever the flow's stop option, and
                // shares the flow stop timer.
                PMRC_CONTEXT_STOP_TYPE stopType = PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_JOB;
                RequestFlowStop(flow.Index, stopType);
            }
        }
        catch (Exception exc)
        {
            if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
            {
                throw exc;
            }
            else
            {
                throw new Exception("PickMaster" + "\n" + "PmProject.RequestJobStop failed" + "\n");
            }
        }
    } // end PmProject::RequestJobStop
    
    /// <summary>
    /// Function PmProject::RequestRecoverData
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestRecoverData(string name)
    {
      try
      {
        // Motors must be on; the recover request itself arms no timeout timer.
        if (_controller.State != ControllerState.MotorsOn)
        {
          throw new Exception("PickMaster" + "\n" + _ResMan.GetString("OPTPM_PROJ_CONNOTMOTON"));
        }
        PmFlow flow = _collFlows.Item(name);
        if (flow != null)
        {
          _pmDownlink.RequestRecoverData(flow.Index);
        }
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestRecoverData failed" + "\n");
        }
      }
    } // end PmProject::RequestRecoverData

    /// <summary>
    /// Function PmProject::RequestRedoLastPickAllowed
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RequestRedoLastPickAllowed(string name)
    {
      try
      {
        // Motors must be on; the request is sent without a timeout timer and any reply is not
        // handled in this class.
        if (_controller.State != ControllerState.MotorsOn)
        {
          throw new Exception("PickMaster" + "\n" + _ResMan.GetString("OPTPM_PROJ_CONNOTMOTON"));
        }
        PmFlow flow = _collFlows.Item(name);
        if (flow != null)
        {
          _pmDownlink.RequestRedoLastPickAllowed(flow.Index);
        }
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestRedoLastPickAllowed failed" + "\n");
        }
      }
    } // end PmProject::RequestRedoLastPickAllowed

    /// <summary>
    /// Function PmProject::RequestFlowStop
    /// </summary>
    /// ----------------------------------------------------------------------
    private void RequestFlowStop(short index, PMRC_CONTEXT_STOP_TYPE stopType)
    {
      try
      {
        // Arms the stop timer, which PmUplink_FlowStateChanged disarms on any stopped, stopping or
        // process error report.
        _pmDownlink.RequestFlowStop(index, stopType);
        StartTimeOutTimer(_timeOutTimerFlowStopReq);
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.RequestFlowStop failed" + "\n");
        }
      }
    } // end PmProject::RequestFlowStop

    /// <summary>
    /// Function PmProject::SetWorkAreaTune
    /// </summary>
    /// ----------------------------------------------------------------------
    public void SetWorkAreaTune(int index, float new_tune, int id, PMRC_WORK_AREA_TUNE_PARAMETER par)
    {
      try
      {
        // Sends the current project name with the new value, the tune id and the parameter; the
        // reply arrives as WATuneData.
        _pmDownlink.SetWorkAreaTune(index, new_tune, _projectName, id, par);
        // All tune requests share one timer, so a second tune request sent before the first reply
        // restarts the ten-second window.
        StartTimeOutTimer(_timeOutTimerTuneDataReq);
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.SetWorkAreaTune failed" + "\n");  
        }
      }
    } // end PmProject::SetWorkAreaTune
    
    /// <summary>
    /// Function PmProject::SetProductTune
    /// </summary>
    /// ----------------------------------------------------------------------
    public void SetProductTune(int index, float new_tune, int id, bool apply_to_lower_layers, PMRC_PRODUCT_TUNE_PARAMETER par)
    {
      try
      {
        // apply_to_lower_layers goes to the controller unchanged; the reply arrives as
        // ProductTuneData.
        _pmDownlink.SetProductTune(index, new_tune, _projectName, id, apply_to_lower_layers, par);
        StartTimeOutTimer(_timeOutTimerTuneDataReq);
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.SetProductTune failed" + "\n");  
        }
      }
    } // end PmProject::SetProductTune

    /// <summary>
    /// Function PmProject::ResetTuneValues
    /// </summary>
    /// ----------------------------------------------------------------------
    public void ResetTuneValues()
    {
      try
      {
        // Resets the tune values of the current project by name; the reply arrives as
        // ResetTuneData.
        _pmDownlink.ResetTuneValues(_projectName);
        StartTimeOutTimer(_timeOutTimerTuneDataReq);
      }
      catch (Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.ResetTuneValues failed" + "\n"); 
        }
      }
    } // end PmProject::ResetTuneValues

    /// <summary>
    /// Function PmProject::OpenProject
    /// </summary>
    /// ----------------------------------------------------------------------
    public void OpenProject(string name)
    {
      // Lifecycle calls are handed to the state machine unchanged; this class does not check the
      // name or the current state.
      _stateMachine.OpenProject(name);
    } // end PmProject::OpenProject
    /// <summary>
    /// Function PmProject::StartProject
    /// </summary>
    /// ----------------------------------------------------------------------
    public void StartProject()
    {
      _stateMachine.StartProject();
    } // end PmProject::StartProject
    /// <summary>
    /// Function PmProject::StopProject
    /// </summary>
    /// ----------------------------------------------------------------------
    public void StopProject()
    {
      _stateMachine.StopProject();
    } // end PmProject::StopProject
    /// <summary>
    /// Function PmProject::RestartRapid
    /// </summary>
    /// ----------------------------------------------------------------------
    public void RestartRapid()
    {
      _stateMachine.RestartRapid();
    } // end PmProject::RestartRapid

    /// <summary>
    /// Function PmProject::CreateProject
    /// </summary>
    /// ----------------------------------------------------------------------
    internal void CreateProject(string ProjectDirectory)
    {
      // WorkareaTuneId numbers the workareas in document order from 0 and becomes each
      // PmWorkareaTuning's Id; GetTuneData matches the tune file's WorkArea Id attributes against
      // it.
      int                   i,j,k,m,WorkareaTuneId = 0;
      string                groupOutput, Name, Index, Default, Activate, Deactivate, Idle, Start_index, Length;
      string                attrValue, attrValue1, attrValue2;
      object                entry = null, temp = null;
      bool                  LoadRapid = false;
      // Null until the file opens, so the catch can tell whether a reader has to be closed.
      XmlTextReader         XmlSetupReader = null;
      XmlDocument           XmlSetupDoc = new XmlDocument();
      XmlNodeList           XmlSetupNodeList, XmlToolsNodeList, XmlToolConfigNodeList, XmlZoneNodeList, XmlActivatorNodeList, attrNodes;

      try
      {
        // Set before fetching, because GetSetupFile builds the remote path from it.
        _strProjectDirectory = ProjectDirectory;

        // If the setup file cannot be copied, nothing is reset, so the previous collections stay
        // in memory while the else branch throws.
        if(GetSetupFile(_strProjectDirectory))
        {
          // The previous model and its signals are dropped only once a new setup file is available
          // locally.
          ResetProject();
          XmlSetupReader = new XmlTextReader(new StreamReader(_fileSystem.LocalDirectory + '/' + PmXmlDef.SetupFile));
          // With whitespace dropped, ChildNodes and index 0 below refer to the first element, not
          // to a text node between elements.
          XmlSetupReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
          // A null resolver keeps the reader from fetching external DTDs or entities named in the
          // file.
          XmlSetupReader.XmlResolver = null;
          XmlSetupDoc.Load(XmlSetupReader);

          /********************   Project information   ********************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Project");
          // Only the first Project element counts; a missing Name attribute gives an empty project
          // name.
          getAttributeData(XmlSetupNodeList, 0, "Name", out _projectName);

          /********************   Controller information   *****************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Controller");
          // Only the first Controller element is read; a PmController is created even when its
          // Name is missing, with an empty name.
          getAttributeData(XmlSetupNodeList, 0, "Name", out attrValue);
          entry = new PmController(attrValue);
          _collControllers.Add((PmController)entry);

          /********************   Action events trigger *********************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("ErrorEventTrigger");
          _contr = entry as PmController;
          if (_contr != null)
          {
            // Each of ErrorEventTrigger, ErrorSources and ErrorMessages is read from its first
            // element's inner text. An empty text adds no signal, while a missing element makes
            // the indexer return null and the load fail.
            attrValue1 = XmlSetupNodeList[0].InnerText;

            if (attrValue1 != "")
            {
              PmSignal digOut = new PmSignal(_iOSystem, attrValue1);
              _contr.SignalCollection.Add(digOut);
              // A signal of type "N/A" is still added to the controller; it only sets
              // ReportMissingEventSignal.
              if (digOut.Type == "N/A")
              {
                  ReportMissingEventSignal = true;
              }
            }

            XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("ErrorSources");
            attrValue1 = XmlSetupNodeList[0].InnerText;

            if (attrValue1 != "")
            {
              PmSignal groupOut = new PmSignal(_iOSystem, attrValue1);
              _contr.SignalCollection.Add(groupOut);
              if (groupOut.Type == "N/A")
              {
                  ReportMissingEventSignal = true;
              }
            }

            XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("ErrorMessages");
            attrValue1 = XmlSetupNodeList[0].InnerText;

            if (attrValue1 != "")
            {
              PmSignal groupOut = new PmSignal(_iOSystem, attrValue1);
              _contr.SignalCollection.Add(groupOut);
              if (groupOut.Type == "N/A")
              {
                  ReportMissingEventSignal = true;
              }
            }
          }

          /********************   Image controller operation when restarting a job *********************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("RestartOptions");
          _restartOptions = new EnabledRestartOptions();
          // Each RestartOptions element overwrites all four flags, so with several elements the
          // last one wins. Only the exact text true enables an option: a missing attribute or
          // "True" with a capital reads as false.
          for (i = 0; i < XmlSetupNodeList.Count; ++i)
          {
            getAttributeData(XmlSetupNodeList, i, "Continue", out attrValue);
            if (attrValue == "true")
            {
              _restartOptions.Continue = true;
            }
            else
            {
              _restartOptions.Continue = false;
            }
            getAttributeData(XmlSetupNodeList, i, "RedoLastPick", out attrValue);
            if (attrValue == "true")
            {
              _restartOptions.RedoLastPick = true;
            }
            else
            {
              _restartOptions.RedoLastPick = false;
            }
            getAttributeData(XmlSetupNodeList, i, "RestartLayer", out attrValue);
            if (attrValue == "true")
            {
              _restartOptions.RestartLayer = true;
            }
            else
            {
              _restartOptions.RestartLayer = false;
            }
            getAttributeData(XmlSetupNodeList, i, "NextPallet", out attrValue);
            if (attrValue == "true")
            {
              _restartOptions.NextPallet = true;
            }
            else
            {
              _restartOptions.NextPallet = false;
            }
          }
          /********************   Robot information   ********************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Robot");
          for (i = 0; i < XmlSetupNodeList.Count; ++i)
          {
            // Only the exact text true sets LoadRapid; anything else, including a missing
            // attribute, reads as false.
            getAttributeData(XmlSetupNodeList, i, "LoadRapid", out attrValue);

            if (attrValue == "true")
            {
              LoadRapid = true;
            }
            else
            {
              LoadRapid = false;
            }

            attrValue1 = "";
            getAttributeData(XmlSetupNodeList, i, "Name", out attrValue);
            // Task is optional; getAttributeData gives an empty string when it is missing.
            getAttributeData(XmlSetupNodeList, i, "Task", out attrValue1);
            entry = new PmRobot(attrValue, attrValue1, LoadRapid);
            _collRobots.Add((PmRobot)entry);

            // The Rapid program name is the Name attribute of the robot's first child element,
            // read only for robots that load Rapid.
            if (LoadRapid)
            {
              attrNodes = XmlSetupNodeList[i].ChildNodes;
              getAttributeData(attrNodes, 0, "Name", out attrValue);
              ((PmRobot)entry).RapidProgram = attrValue;
            }
          }

          /********************   Workarea information   ****************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Workarea");
          for (i = 0; i < XmlSetupNodeList.Count; ++i)
          {
            if (XmlSetupNodeList[i] != null)
            {
              byte WorkareaType = 0;
              // Type defaults to 0 when absent; a value that is not a number from 0 to 255 makes
              // Convert.ToByte throw and aborts the whole load.
              if (getAttributeData(XmlSetupNodeList, i, "Type", out attrValue))
              {
                WorkareaType = Convert.ToByte(attrValue ); 
              }
              else
              {
                WorkareaType = 0;
              }
              Workareas WorkareaTypeEnum = Workareas.NONE;
              // WaType is cast without a range check, so a value such as 9 gives a Workareas value
              // with no name; absent, it is NONE.
              if (getAttributeData(XmlSetupNodeList, i, "WaType", out attrValue))
              {
                WorkareaTypeEnum = (Workareas)Convert.ToByte(attrValue);
              }
              else
              {
                WorkareaTypeEnum = Workareas.NONE;
              }

              getAttributeData(XmlSetupNodeList, i, "Name", out attrValue);
              getAttributeData(XmlSetupNodeList, i, "Index", out attrValue1);
              // Index must parse as a byte; a missing Index gives an empty string, which
              // Convert.ToByte rejects.
              entry = new PmWorkarea(attrValue, Convert.ToByte(attrValue1), WorkareaType);
              _collWorkareas.Add((PmWorkarea)entry);

              // A tuning entry is built for every workarea alongside it, carrying WaType as a byte
              // and the running tune id.
              temp = new PmWorkareaTuning(attrValue, Convert.ToByte(attrValue1), Convert.ToByte(WorkareaTypeEnum), WorkareaTuneId);
              _collTuning.Add((PmWorkareaTuning)temp);
              WorkareaTuneId += 1;

              // Every child element of a workarea is taken as a signal named by its Name
              // attribute.
              XmlToolConfigNodeList = XmlSetupNodeList[i].ChildNodes;
              for (k = 0; k < XmlToolConfigNodeList.Count; ++k)
              {
                 PmWorkarea wa = entry as PmWorkarea;
                if (wa != null)
                {
                  try
                  {
                      getAttributeData( XmlToolConfigNodeList, k, "Name", out attrValue );
                      PmSignal signal = new PmSignal(_iOSystem, attrValue);
                      wa.SignalCollection.Add(signal);
                      // A signal of type "N/A" is still added; it only sets
                      // ReportMissingWorkAreaSignal.
                      if (signal.Type == "N/A")
                      {
                          ReportMissingWorkAreaSignal = true;
                      }
                  }
                  catch
                  {
                      // Any failure while creating or adding a signal is replaced by a message
                      // that carries the failing child's Name attribute.
                      throw new Exception("PickMaster\n\nSignal not defined:\n" + XmlToolConfigNodeList[k].Attributes.GetNamedItem("Name").Value);
                  }
                }
              } // END FOR signals
            } // END IF
          } // END FOR workarea

          /********************   Tool information   *********************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Tool");
          for (i = 0; i < XmlSetupNodeList.Count; ++i)
          {
            groupOutput = "";
            // GroupOutput is optional; when it is missing the gripper gets an empty string.
            getAttributeData(XmlSetupNodeList, i, "GroupOutput", out groupOutput);
            getAttributeData(XmlSetupNodeList, i, "Name", out attrValue);
            entry = new PmGripper(_iOSystem, groupOutput, attrValue);
            
            _collGrippers.Add((PmGripper)entry);
            XmlToolsNodeList = XmlSetupNodeList[i].ChildNodes;
            // Tool configs are the children of the tool's first child element.
            XmlToolConfigNodeList = XmlToolsNodeList[0].ChildNodes;
            for (j = 0; j < XmlToolConfigNodeList.Count; ++j)
            {
              Default = "";
              getAttributeData(XmlToolConfigNodeList, j, "Name", out attrValue);
              getAttributeData(XmlToolConfigNodeList, j, "DefaultConf", out Default);
              // DefaultConf goes through Convert.ToBoolean, so it must read True or False in any
              // letter case; a missing attribute gives an empty string and throws.
              entry = new PmToolConfig(attrValue, Convert.ToBoolean(Default));
              // Item(i) is taken to be the gripper just added, which holds as long as each Tool
              // element adds exactly one gripper in order.
              _collGrippers.Item(i).ToolConfigList.Add((PmToolConfig)entry);

              XmlZoneNodeList = XmlToolConfigNodeList[j].ChildNodes;
              for (k = 0; k < XmlZoneNodeList.Count; ++k)
              {
                getAttributeData(XmlZoneNodeList, k, "Name", out attrValue);
                entry = new PmZone(attrValue);
                _collGrippers.Item(i).ToolConfigList[j].ZoneList.Add((PmZone)entry);
                XmlActivatorNodeList = XmlZoneNodeList[k].ChildNodes;
                for (m = 0; m < XmlActivatorNodeList.Count; ++m)
                {
                  getAttributeData(XmlActivatorNodeList, m, "Name", out attrValue);
                  // Activators are shared per tool by name: the first zone naming an activator
                  // creates it and registers it in the tool's Activators table, and later zones
                  // reuse that same object, ignoring any attributes they carry.
                  if (_collGrippers.Item(i).Activators.Contains(attrValue))
                  {
                      PmActivator sharedActivator = (PmActivator)_collGrippers.Item(i).Activators[attrValue];
                      _collGrippers.Item(i).ToolConfigList[j].ZoneList[k].ActivatorCollection.Add(sharedActivator);
                  }
                  else
                  {
                      Activate = "";
                      Deactivate = "";
                      Idle = "";
                      Start_index = "";
                      Length = "";

                      getAttributeData(XmlActivatorNodeList, m, "Activate", out Activate);
                      getAttributeData(XmlActivatorNodeList, m, "Deactivate", out Deactivate);
                      getAttributeData(XmlActivatorNodeList, m, "Idle", out Idle);
                      getAttributeData(XmlActivatorNodeList, m, "GroupStartIndex", out Start_index);
                      getAttributeData(XmlActivatorNodeList, m, "GroupLength", out Length);

                      // Activate, Deactivate and Idle parse in base 10 as signed bytes (-128 to
                      // 127), start index and length as bytes (0 to 255); for example "-1" is
                      // accepted for Activate, while "200" throws an overflow.
                      entry = new PmActivator(attrValue, Convert.ToSByte(Activate, 10), Convert.ToSByte(Deactivate, 10), Convert.ToSByte(Idle, 10), Convert.ToByte(Start_index, 10), Convert.ToByte(Length, 10));
                      _collGrippers.Item(i).ToolConfigList[j].ZoneList[k].ActivatorCollection.Add((PmActivator)entry);

                      _collGrippers.Item(i).Activators.Add(attrValue, entry);
                  }
                } // END FOR activators
              } // END FOR zones
            } // END FOR tool configs
          } // END FOR tool
          
          /********************   Product information   *********************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Product");
          for (i = 0; i < XmlSetupNodeList.Count; ++i)
          {                      
            // Product elements without an Index attribute are skipped entirely.
            if (getAttributeData(XmlSetupNodeList, i, "Index", out Index))
            {
              getAttributeData(XmlSetupNodeList, i, "Name", out Name);
              
              attrValue = "";
              attrValue1 = "";
              attrValue2 = "";
              attrNodes = XmlSetupNodeList[i].ChildNodes;
              // x, y and z come from the product's first child. They are parsed with the invariant
              // culture, so "0.25" reads as 0.25 in any locale, while "0,25" reads as 25 because
              // the comma counts as a thousands separator.
              getAttributeData(attrNodes, 0, "x", out attrValue);
              getAttributeData(attrNodes, 0, "y", out attrValue1);
              getAttributeData(attrNodes, 0, "z", out attrValue2);
              entry = new PmProduct(Convert.ToInt16(Index), Name, 0, Convert.ToDouble(attrValue, System.Globalization.NumberFormatInfo.InvariantInfo),
                                    Convert.ToDouble(attrValue1, System.Globalization.NumberFormatInfo.InvariantInfo),
                                                       Convert.ToDouble(attrValue2, System.Globalization.NumberFormatInfo.InvariantInfo));
              _collProducts.Add((PmProduct)entry);
            }
          } // END FOR Product

          /********************   Operation sets information   *********************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("OperationSet");
          for (i = 0; i < XmlSetupNodeList.Count; ++i)
          {
              string id = "";
              string workarea = "";

              getAttributeData(XmlSetupNodeList, i, "Name", out attrValue);
              getAttributeData(XmlSetupNodeList, i, "Id", out id);
              getAttributeData(XmlSetupNodeList, i, "Workarea", out workarea);
              // Id and Workarea go through XmlConvert.ToInt32, which accepts only XML integer
              // syntax; a missing attribute gives an empty string and throws.
              PmOperationSet operationSet = new PmOperationSet(attrValue, XmlConvert.ToInt32(id), XmlConvert.ToInt32(workarea));
              string type = "";
              // Type is left as constructed when absent; only the exact text Format selects
              // Format, and any other value means Pattern.
              if (getAttributeData(XmlSetupNodeList, i, "Type", out type))
              {
                  if (type.Equals("Format"))
                  {
                      operationSet.Type = OpSetType.Format;
                  }
                  else
                  {
                      operationSet.Type = OpSetType.Pattern;
                  }
              }

              // Default is false - not a pick
              operationSet.Pick = false;
              // Only the exact OperationType text Pick marks the set as a pick.
              if (getAttributeData(XmlSetupNodeList, i, "OperationType", out type))
              {
                  if (type.Equals("Pick"))
                  {
                      operationSet.Pick = true;
                  }
              }
              _OperationSetList.Add(operationSet);
          } // END FOR OperationSets

          /********************   Flow information   *********************/
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Flow");
          for (i = 0; i < XmlSetupNodeList.Count; ++i)
          { 
            getAttributeData(XmlSetupNodeList, i, "Name", out attrValue);
            getAttributeData(XmlSetupNodeList, i, "Index", out attrValue1);

            // Index must parse as a 16-bit integer; it is the value that uplink events and
            // downlink requests use for this flow.
            entry = new PmFlow(attrValue, Convert.ToInt16(attrValue1));

            _collFlows.Add((PmFlow)entry);

            XmlToolConfigNodeList = XmlSetupNodeList[i].ChildNodes;
            for (j = 0; j < XmlToolConfigNodeList.Count; ++j)
            {
              // A child named Master sets the master workarea index and, from its first child's
              // children, the flow products; every other child is taken as a list of slave
              // workarea indexes.
              if (XmlToolConfigNodeList[j].Name == "Master")
              {
                getAttributeData(XmlToolConfigNodeList, j, "Index", out attrValue1);
                // Item(i) is taken to be the flow just added, as for grippers above.
                _collFlows.Item(i).Master = Convert.ToByte(attrValue1);

                XmlZoneNodeList = XmlToolConfigNodeList[j].ChildNodes;
                XmlActivatorNodeList = XmlZoneNodeList[0].ChildNodes; // List of flow products
                for (k = 0; k < XmlActivatorNodeList.Count; ++k)
                {
                  attrValue = "";
                  getAttributeData(XmlActivatorNodeList, k, "Id", out attrValue);
                  getAttributeData(XmlActivatorNodeList, k, "Name", out attrValue1);
                  // A flow product's Id must parse as a 32-bit integer; its Name may be missing
                  // and then is empty.
                  entry = new PmFlowProduct(attrValue1, Convert.ToInt32(attrValue));
                  _collFlows.Item(i).FlowProductCollection.Add((PmFlowProduct)entry);
                } // END FOR flow products
              }
              else
              {
                XmlZoneNodeList = XmlToolConfigNodeList[j].ChildNodes;
                for (k = 0; k < XmlZoneNodeList.Count; ++k)
                {
                  getAttributeData(XmlZoneNodeList, k, "Index", out attrValue1);

                  // Each slave index must parse as a byte; a missing Index throws.
                  _collFlows.Item(i).Slaves.Add(Convert.ToByte(attrValue1));
                }
              }
            } // END FOR workareas
          } // END FOR flow

          PmFlow.SlaveStatistic slaveStatistic;

          // Second pass, run once all workareas and flows exist: fills each flow's statistics with
          // workarea names. A slave index with no matching workarea gets no statistic entry, and
          // the master name stays unset when its workarea is missing.
          foreach( PmFlow flow in _collFlows )
          {
            PmWorkarea wa = null;

            foreach (byte slaveIndex in flow.Slaves)
            {
              // The workarea is looked up by the slave's byte value.
              wa = _collWorkareas.Item( slaveIndex );
              if( wa != null )
              {
                slaveStatistic = new PmFlow.SlaveStatistic();

                slaveStatistic.Index = slaveIndex;
                slaveStatistic.Name = wa.Name;
                slaveStatistic.State = PmFlow.SlaveState.NONE;

                flow.SlaveStatistics.Add( slaveStatistic );
              }
            }

            // The master index is copied into the statistics even when no workarea matches it.
            flow.MasterStatistics.Index = flow.Master;
            wa = _collWorkareas.Item( flow.Master );
            if( wa != null )
            {
              flow.MasterStatistics.Name = wa.Name;
            }
          }

          // Partial init of stop info, rest is done when start/stop options updated.
          _flowStopInfo = new FlowInfo[_collFlows.Count];
          // Each slot gets a fresh FlowInfo, so a loaded flow's entry never holds null.
          for (i = 0; i < _collFlows.Count; ++i)
          {
            FlowStopInfo[i] = new FlowInfo();
          }

          // Closing the reader also closes the stream on the local file.
          XmlSetupReader.Close();
          XmlSetupReader = null;
          XmlSetupDoc = null;
        } // END IF
        else
        {
          _strProjectDirectory = string.Empty;
          // Reached only when the setup file could not be copied from the controller.
          throw new Exception("PickMaster" + "\n\n" + _ResMan.GetString("OPTPM_PROJ_READ_FILE") + " FpSetup.xml" );
        }
      }
      catch(Exception exc)
      {
        // On any failure the directory and name are cleared and the state machine is forced to
        // Empty, while the collections keep whatever was parsed before the error.
        _strProjectDirectory = string.Empty;
        ProjectName = "";
        if (XmlSetupDoc != null)
        {
          XmlSetupDoc = null;
        }
        if (XmlSetupReader != null)
        {
          XmlSetupReader.Close();
          XmlSetupReader = null;
        }

        // The state goes to Empty before the exception is rethrown, so state listeners see the
        // change first.
        _stateMachine.ChangeState(StateID.Empty);
        if (string.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          // Unexpected errors get the localized unexpected-error text instead of the method name.
          throw new Exception( "PickMaster" + "\n\n" + _ResMan.GetString("OPTPM_COMMON_UNEXPERROR") + "\n");
        }
      }
    } // end PmProject::CreateProject

    /// <summary>
    /// Function PmProject::getAttributeData
    /// </summary>
    /// ----------------------------------------------------------------------
    internal bool getAttributeData(XmlNodeList nodelist, int i, string attrName, out string value)
    {
      bool rtnvalue = true;

      try
      {
        // Any failure, whether an index past the end (the indexer gives null), a missing attribute
        // or a node without attributes, ends in the catch; the value is then empty and the result
        // false. Callers that ignore the result get an empty string for a missing attribute.
        value = nodelist[i].Attributes.GetNamedItem(attrName).Value;
        rtnvalue = true;
      }
      catch
      {
        value = "";
        rtnvalue = false;
      }

      return rtnvalue;
    } // end PmProject::getAttributeData

    /// <summary>
    /// Function PmProject::GetTuneData
    /// </summary>
    /// ----------------------------------------------------------------------
    internal void GetTuneData(string ProjectDirectory)
    {
      object                entry = null;
      string                trans_x_min, trans_x_max, trans_y_min, trans_y_max, trans_z_min, trans_z_max,
                            angle_x_min, angle_x_max, angle_y_min, angle_y_max, angle_z_min, angle_z_max,
                            size_x_min, size_x_max, size_y_min, size_y_max, size_z_min, size_z_max,
                            speed_vtcp_max, speed_vtcp_min, speed_vori_max, speed_vori_min,
                            acc_max, acc_min,
                            dwell_pick_max, dwell_pick_min, dwell_place_max, dwell_place_min,                            
                            activate_pick_max, activate_pick_min, activate_place_max, activate_place_min,
                            attrValue = "", attrValue1, attrValue2,
                            Id, Index, Name, x, y, z, q1, q2, q3, q4,
                            v_ori, v_tcp, accmax, PickTime, PlaceTime, PickActivation, PlaceActivation;
      FileSystem            fileSystem;
      XmlTextReader         XmlTuneReader = null;
      XmlDocument           XmlTuneDoc = new XmlDocument();
      XmlNodeList           XmlTuneNodeList, XmlSubNodeList;
      int                   i, j;
      try
      {
        // Copies the tune file from the project directory to the local directory; a copy failure
        // goes straight to the catch below.
        fileSystem = _controller.FileSystem;

        string remoteFile = Path.Combine(PmOpDef.RCModeFolder, ProjectDirectory);
        remoteFile = Path.Combine(remoteFile, PmXmlDef.TuneFile);

        string localFile = Path.Combine(fileSystem.LocalDirectory, PmXmlDef.TuneFile);
        
        fileSystem.GetFile(remoteFile, localFile);

        // Set before GetTuneFile, which builds its remote path from it.
        _strProjectDirectory = ProjectDirectory;

        if(GetTuneFile(_strProjectDirectory))
        {
          XmlTuneReader = new XmlTextReader(new StreamReader(_fileSystem.LocalDirectory + '/' + PmXmlDef.TuneFile));
          XmlTuneReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
          XmlTuneReader.XmlResolver = null;
          XmlTuneDoc.Load(XmlTuneReader);
          
          /********************   Workarea parameter limits   *********************/
          XmlTuneNodeList = XmlTuneDoc.GetElementsByTagName("WorkAreaLimits");
          // Only the first WorkAreaLimits element is read; children named trans or Angle become
          // limit entries, and any other name is skipped.
          XmlSubNodeList = XmlTuneNodeList[0].ChildNodes;
          for (i = 0; i < XmlSubNodeList.Count; ++i)
          {
            if (XmlSubNodeList[i].Name == "trans")
            {
              getAttributeData(XmlSubNodeList, i, "x_min", out trans_x_min);
              getAttributeData(XmlSubNodeList, i, "x_max", out trans_x_max);
              getAttributeData(XmlSubNodeList, i, "y_min", out trans_y_min);
              getAttributeData(XmlSubNodeList, i, "y_max", out trans_y_max);
              getAttributeData(XmlSubNodeList, i, "z_min", out trans_z_min);
              getAttributeData(XmlSubNodeList, i, "z_max", out trans_z_max);
              entry = new PmWorkareaTuningLimits("trans", Convert.ToDouble(trans_x_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(trans_x_max, System.Globalization.NumberFormatInfo.InvariantInfo),
                                                          Convert.ToDouble(trans_y_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(trans_y_max, System.Globalization.NumberFormatInfo.InvariantInfo),
                                                          Convert.ToDouble(trans_z_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(trans_z_max, System.Globalization.NumberFormatInfo.InvariantInfo));
              _collTuneWALimits.Add((PmWorkareaTuningLimits)entry);
            }
            else if (XmlSubNodeList[i].Name == "Angle")
            {
              // Angle limits use angle_-prefixed attribute names, unlike trans, which uses plain
              // x_min and so on.
              getAttributeData(XmlSubNodeList, i, "angle_x_min", out angle_x_min);
              getAttributeData(XmlSubNodeList, i, "angle_x_max", out angle_x_max);
              getAttributeData(XmlSubNodeList, i, "angle_y_min", out angle_y_min);
              getAttributeData(XmlSubNodeList, i, "angle_y_max", out angle_y_max);
              getAttributeData(XmlSubNodeList, i, "angle_z_min", out angle_z_min);
              getAttributeData(XmlSubNodeList, i, "angle_z_max", out angle_z_max);
              entry = new PmWorkareaTuningLimits("Angle", Convert.ToDouble(angle_x_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(angle_x_max, System.Globalization.NumberFormatInfo.InvariantInfo),
                                                          Convert.ToDouble(angle_y_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(angle_y_max, System.Globalization.NumberFormatInfo.InvariantInfo),
                                                          Convert.ToDouble(angle_z_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(angle_z_max, System.Globalization.NumberFormatInfo.InvariantInfo));
              _collTuneWALimits.Add((PmWorkareaTuningLimits)entry);
            }
          }
          
          /********************   Product parameter limits   *********************/
          XmlTuneNodeList = XmlTuneDoc.GetElementsByTagName("ProductLimits");
          // Only the first ProductLimits element is read; children named Size, Speed,
          // Acceleration, Dwell or Activate become limit entries.
          XmlSubNodeList = XmlTuneNodeList[0].ChildNodes;
          for (i = 0; i < XmlSubNodeList.Count; ++i)
          {
            if (XmlSubNodeList[i].Name == "Size")
            {
              getAttributeData(XmlSubNodeList, i, "x_min", out size_x_min);
              getAttributeData(XmlSubNodeList, i, "x_max", out size_x_max);
              getAttributeData(XmlSubNodeList, i, "y_min", out size_y_min);
              getAttributeData(XmlSubNodeList, i, "y_max", out size_y_max);
              getAttributeData(XmlSubNodeList, i, "z_min", out size_z_min);
              getAttributeData(XmlSubNodeList, i, "z_max", out size_z_max);
              entry = new PmProductTuningLimits("Size", Convert.ToDouble(size_x_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(size_x_max, System.Globalization.NumberFormatInfo.InvariantInfo),
                                                Convert.ToDouble(size_y_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(size_y_max, System.Globalization.NumberFormatInfo.InvariantInfo),
                                                Convert.ToDouble(size_z_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(size_z_max, System.Globalization.NumberFormatInfo.InvariantInfo) );
              _collTuneProdLimits.Add((PmProductTuningLimits)entry);
            }
            else if (XmlSubNodeList[i].Name == "Speed")
            {
              getAttributeData(XmlSubNodeList, i, "v_tcp_min", out speed_vtcp_min);
              getAttributeData(XmlSubNodeList, i, "v_tcp_max", out speed_vtcp_max);
              getAttributeData(XmlSubNodeList, i, "v_ori_min", out speed_vori_min);
              getAttributeData(XmlSubNodeList, i, "v_ori_max", out speed_vori_max);
              // Speed limits are passed as tcp minimum, tcp maximum, orientation minimum and
              // orientation maximum, in that order.
              entry = new PmProductTuningLimits("Speed", Convert.ToDouble(speed_vtcp_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(speed_vtcp_max, System.Globalization.NumberFormatInfo.InvariantInfo), 
                                                         Convert.ToDouble(speed_vori_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(speed_vori_max, System.Globalization.NumberFormatInfo.InvariantInfo));
              _collTuneProdLimits.Add((PmProductTuningLimits)entry);
            }
            else if (XmlSubNodeList[i].Name == "Acceleration")
            {
              getAttributeData(XmlSubNodeList, i, "accmax_min", out acc_min);
              getAttributeData(XmlSubNodeList, i, "accmax_max", out acc_max);
              // Acceleration has only a minimum and a maximum, so this entry takes two values
              // instead of four or six.
              entry = new PmProductTuningLimits("Acceleration", Convert.ToDouble(acc_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(acc_max, System.Globalization.NumberFormatInfo.InvariantInfo));
              _collTuneProdLimits.Add((PmProductTuningLimits)entry);
            }
            else if (XmlSubNodeList[i].Name == "Dwell")
            {
              getAttributeData(XmlSubNodeList, i, "PickTime_min", out dwell_pick_min);
              getAttributeData(XmlSubNodeList, i, "PickTime_max", out dwell_pick_max);
              getAttributeData(XmlSubNodeList, i, "PlaceTime_min", out dwell_place_min);
              getAttributeData(XmlSubNodeList, i, "PlaceTime_max", out dwell_place_max);
              entry = new PmProductTuningLimits("Dwell", Convert.ToDouble(dwell_pick_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(dwell_pick_max, System.Globalization.NumberFormatInfo.InvariantInfo),
                                                         Convert.ToDouble(dwell_place_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(dwell_place_max, System.Globalization.NumberFormatInfo.InvariantInfo));
              _collTuneProdLimits.Add((PmProductTuningLimits)entry);
            }
            else if (XmlSubNodeList[i].Name == "Activate")
            {
              getAttributeData(XmlSubNodeList, i, "PickActivation_min", out activate_pick_min);
              getAttributeData(XmlSubNodeList, i, "PickActivation_max", out activate_pick_max);
              getAttributeData(XmlSubNodeList, i, "PlaceActivation_min", out activate_place_min);
              getAttributeData(XmlSubNodeList, i, "PlaceActivation_max", out activate_place_max);
              entry = new PmProductTuningLimits("Activate", Convert.ToDouble(activate_pick_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(activate_pick_max, System.Globalization.NumberFormatInfo.InvariantInfo),
                                                            Convert.ToDouble(activate_place_min, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(activate_place_max, System.Globalization.NumberFormatInfo.InvariantInfo));
              _collTuneProdLimits.Add((PmProductTuningLimits)entry);
            }
          }

          /********************   Workareas parameter default values    *********************/
          XmlTuneNodeList = XmlTuneDoc.GetElementsByTagName("WorkArea");
          for (i = 0; i < XmlTuneNodeList.Count; ++i)
          {
            // Each WorkArea element's Id is compared as a byte with the ids assigned in
            // CreateProject, so CreateProject must have run first; an Id that matches no workarea
            // is ignored.
            getAttributeData(XmlTuneNodeList, i, "Id", out Id);
            foreach (PmWorkareaTuning wa in _collTuning)
            {
              if (Convert.ToByte(Id) == wa.Id)
              {
                XmlSubNodeList = XmlTuneNodeList[i].ChildNodes;
                for (j = 0; j < XmlSubNodeList.Count; ++j)
                {
                  if (wa != null)
                  {
                    // Both the current value and the default are stored, as separate entries named
                    // trans and trans_default.
                    if (XmlSubNodeList[j].Name == "trans" || XmlSubNodeList[j].Name == "trans_default")
                    {
                      x = "";
                      y = "";
                      z = "";
                      getAttributeData(XmlSubNodeList, j, "x", out x);
                      getAttributeData(XmlSubNodeList, j, "y", out y);
                      getAttributeData(XmlSubNodeList, j, "z", out z);
                      PmTuneValue pm_trans = new PmTuneValue(XmlSubNodeList[j].Name, Convert.ToDouble(x, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(y, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(z, System.Globalization.NumberFormatInfo.InvariantInfo));
                      wa.TuningCollection.Add(pm_trans);
                    }
                    else if (XmlSubNodeList[j].Name == "rot" || XmlSubNodeList[j].Name == "rot_default")
                    {
                      getAttributeData(XmlSubNodeList, j, "q1", out q1);
                      getAttributeData(XmlSubNodeList, j, "q2", out q2);
                      getAttributeData(XmlSubNodeList, j, "q3", out q3);
                      getAttributeData(XmlSubNodeList, j, "q4", out q4);
                      // A rot element adds two entries under the same name: the raw quaternion
                      // and, below, its Euler angles from Orient.ToEulerAngles, so a lookup by
                      // name can find both.
                      PmTuneValue pm_rot = new PmTuneValue(XmlSubNodeList[j].Name, Convert.ToDouble(q1, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(q2, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(q3, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(q4, System.Globalization.NumberFormatInfo.InvariantInfo));
                      wa.TuningCollection.Add(pm_rot);

                      Orient rotation = new Orient();
                      rotation.Q1 = Convert.ToDouble(q1, System.Globalization.NumberFormatInfo.InvariantInfo);
                      rotation.Q2 = Convert.ToDouble(q2, System.Globalization.NumberFormatInfo.InvariantInfo);
                      rotation.Q3 = Convert.ToDouble(q3, System.Globalization.NumberFormatInfo.InvariantInfo);
                      rotation.Q4 = Convert.ToDouble(q4, System.Globalization.NumberFormatInfo.InvariantInfo);

                      double rx, ry, rz;
                      rotation.ToEulerAngles(out rx, out ry, out rz);

                      // The Euler angles are stored under the same element name as the quaternion
                      // they were computed from.
                      PmTuneValue angle = new PmTuneValue(XmlSubNodeList[j].Name, rx, ry, rz);
                      wa.TuningCollection.Add(angle);
                     }
                   }
                }
              }
            }
          }
          
          /********************   Products parameter default values    *********************/
          XmlTuneNodeList = XmlTuneDoc.GetElementsByTagName("Product");
          // Every Product element becomes a PmProductTuning whose last constructor argument is its
          // position i in this file.
          for (i = 0; i < XmlTuneNodeList.Count; ++i)
          {
            getAttributeData(XmlTuneNodeList, i, "Name", out Name);
            getAttributeData(XmlTuneNodeList, i, "Index", out Index);
            getAttributeData(XmlTuneNodeList, i, "Id", out Id);
            // Index and Id must parse as 32-bit integers; a missing attribute gives an empty
            // string and throws.
            entry = new PmProductTuning(Name, Convert.ToInt32(Index), Convert.ToInt32(Id), i);
            _collProdTuning.Add((PmProductTuning)entry);
            XmlSubNodeList = XmlTuneNodeList[i].ChildNodes;
            for (j = 0; j < XmlSubNodeList.Count; ++j)
            {
              PmProductTuning prod;
              prod = entry as PmProductTuning;
              // Both current and default values are kept, told apart by the element name, for
              // example Size and Size_default.
              if (XmlSubNodeList[j].Name == "Size" || XmlSubNodeList[j].Name == "Size_default")
              {
                if (prod != null)
                {
                  attrValue = "";
                  attrValue1 = "";
                  attrValue2 = "";
                  getAttributeData(XmlSubNodeList, j, "x", out attrValue);
                  getAttributeData(XmlSubNodeList, j, "y", out attrValue1);
                  getAttributeData(XmlSubNodeList, j, "z", out attrValue2);
                  PmProductTuneValue size = new PmProductTuneValue(XmlSubNodeList[j].Name, Convert.ToDouble(attrValue, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(attrValue1, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(attrValue2, System.Globalization.NumberFormatInfo.InvariantInfo));
                  prod.TuningCollection.Add(size);
                }
              }
              else if (XmlSubNodeList[j].Name == "Speed" || XmlSubNodeList[j].Name == "Speed_default")
              {
                if (prod != null)
                {
                  getAttributeData(XmlSubNodeList, j, "v_ori", out v_ori);
                  getAttributeData(XmlSubNodeList, j, "v_tcp", out v_tcp);
                  // v_ori is passed before v_tcp, the reverse of the order used for the speed
                  // limits.
                  PmProductTuneValue speed = new PmProductTuneValue(XmlSubNodeList[j].Name, Convert.ToDouble(v_ori, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(v_tcp, System.Globalization.NumberFormatInfo.InvariantInfo));
                  prod.TuningCollection.Add(speed);
                }
              }
              else if (XmlSubNodeList[j].Name == "Acceleration" || XmlSubNodeList[j].Name == "Acceleration_default")
              {
                if (prod != null)
                {
                  getAttributeData(XmlSubNodeList, j, "accmax", out accmax);
                  PmProductTuneValue acceleration = new PmProductTuneValue(XmlSubNodeList[j].Name, Convert.ToDouble(accmax, System.Globalization.NumberFormatInfo.InvariantInfo));
                  prod.TuningCollection.Add(acceleration);
                }
              }
              else if (XmlSubNodeList[j].Name == "Dwell" || XmlSubNodeList[j].Name == "Dwell_default")
              {
                if (prod != null)
                {
                  getAttributeData(XmlSubNodeList, j, "PickTime", out PickTime);
                  getAttributeData(XmlSubNodeList, j, "PlaceTime", out PlaceTime);
                  // Dwell values carry the pick time first and the place time second.
                  PmProductTuneValue dwell = new PmProductTuneValue(XmlSubNodeList[j].Name, Convert.ToDouble(PickTime, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(PlaceTime, System.Globalization.NumberFormatInfo.InvariantInfo));
                  prod.TuningCollection.Add(dwell);
                }
              }
              else if (XmlSubNodeList[j].Name == "Activate" || XmlSubNodeList[j].Name == "Activate_default")
              {
                if (prod != null)
                {
                  getAttributeData(XmlSubNodeList, j, "PickActivation", out PickActivation);
                  getAttributeData(XmlSubNodeList, j, "PlaceActivation", out PlaceActivation);
                  // Activation values carry the pick activation first and the place activation
                  // second.
                  PmProductTuneValue activation = new PmProductTuneValue(XmlSubNodeList[j].Name, Convert.ToDouble(PickActivation, System.Globalization.NumberFormatInfo.InvariantInfo), Convert.ToDouble(PlaceActivation, System.Globalization.NumberFormatInfo.InvariantInfo));
                  prod.TuningCollection.Add(activation);
                }
              }
            }
          }
          // Closing the reader releases the local tune file.
          XmlTuneReader.Close();
          XmlTuneReader = null;
          XmlTuneDoc = null;
        } // END IF
        else
        {
          _strProjectDirectory = string.Empty;
          // Reached only when GetTuneFile reports that the copy failed.
          throw new Exception("PickMaster" + "\n" + _ResMan.GetString("OPTPM_PROJ_READ_FILE") + " Tune.xml");
        }
      }
      catch (Exception exc)
      {
            // attrValue is overwritten with the document's name and then, when a reader exists,
            // with the reader's current node name; the last value is appended to the generic
            // failure message.
            _strProjectDirectory = string.Empty;
            ProjectName = "";
            if (XmlTuneDoc != null)
            {
                attrValue = XmlTuneDoc.Name;
                XmlTuneDoc = null;
            }
            if (XmlTuneReader != null)
            {
                attrValue = XmlTuneReader.Name;
                XmlTuneReader.Close();
                XmlTuneReader = null;
            }

          if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
          {
            throw exc;
          }
          else
          {
            throw new Exception("PickMaster" + "\n" + "PmProject.GetTuneData failed" + "\n" + "\n Name = " + attrValue );
          }
        }
    } // end PmProject::GetTuneData

    /// <summary>
    /// Function PmProject::StopDownlink
    /// </summary>
    /// ----------------------------------------------------------------------
    public void StopDownlink()
    {
      try
      {
        // Stops only the downlink; the uplink and its subscriptions stay until StopUplink.
        _pmDownlink.Stop();
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.StopDownlink failed" + "\n"); 
        }
      }
    } // end PmProject::StopDownlink
    
    /// <summary>
    /// Function PmProject::StopUplink
    /// </summary>
    /// ----------------------------------------------------------------------
    public void StopUplink()
    {
      try
      {
        // Handlers are detached before the uplink stops, so no later event reaches this project's
        // handlers.
        UnSubscribe();
        _pmUplink.Stop();
      }
      catch(Exception exc)
      {
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.StopUplink failed" + "\n"); 
        }
      }
    } // end PmProject::StopUplink

    /// <summary>
    /// Function PmProject::CheckDate
    /// </summary>
    /// ----------------------------------------------------------------------
    public bool CheckDate()
    {
      // True unless the setup file now on the controller carries a later Created Date than the one
      // CheckVersion recorded; when either date is empty the check passes.
      bool  versionOk = true;
      FileSystem            fileSystem;
      XmlTextReader XmlSetupReader = null;
      XmlDocument XmlSetupDoc = new XmlDocument();

        try
        {
            fileSystem = _controller.FileSystem;

            string remoteFile = Path.Combine(PmOpDef.RCModeFolder, ProjectDirectory);
            remoteFile = Path.Combine(remoteFile, PmXmlDef.SetupFile);

            string localFile = Path.Combine(fileSystem.LocalDirectory, PmXmlDef.SetupFile);

            // Copies the setup file of the current ProjectDirectory, overwriting the local copy
            // used by the other readers.
            fileSystem.GetFile(remoteFile, localFile);

            XmlSetupReader = new XmlTextReader(new StreamReader(_fileSystem.LocalDirectory + '/' + PmXmlDef.SetupFile));
            XmlSetupReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
            XmlSetupReader.XmlResolver = null;
            XmlSetupDoc.Load(XmlSetupReader);

            XmlNodeList XmlNodeList = XmlSetupDoc.GetElementsByTagName("Created");
            // _newprojectDate is updated as a side effect and stays readable through
            // NewProjectDate.
            getAttributeData(XmlNodeList, 0, "Date", out _newprojectDate);

            if (_newprojectDate != "" && _projectDate != "")
            {
                // Both dates parse with the current culture, so they must be written in that
                // culture's format; an unreadable date throws and becomes the generic failure.
                // Equal dates pass.
                DateTime datenew = Convert.ToDateTime(_newprojectDate);
                DateTime dateold = Convert.ToDateTime(_projectDate);
                if (datenew > dateold)
                {
                    versionOk = false;
                }
            }
            XmlSetupReader.Close();
            XmlSetupReader = null;
            XmlSetupDoc = null;
        }
        catch (Exception exc)
        {
            if (XmlSetupDoc != null)
            {
                XmlSetupDoc = null;
            }
            if (XmlSetupReader != null)
            {
                XmlSetupReader.Close();
                XmlSetupReader = null;
            }
            if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
            {
                throw exc;
            }
            else
            {
                throw new Exception("PickMaster" + "\n" + "PmProject.CheckDate failed" + "\n");
            }
        }
        return versionOk;
    }
    /// <summary>
    /// Function PmProject::CheckVersion
    /// </summary>
    /// ----------------------------------------------------------------------
    public bool CheckVersion( string projectName )
    {
      bool  versionOk = true;
      XmlTextReader         XmlSetupReader = null;
      XmlDocument           XmlSetupDoc = new XmlDocument();
      
      // The three fields are cleared first, so after a failure they read empty.
      _currentVersion = "";
      _minVersion = "";
      _projectDate = "";

      try
      {
          // An empty name falls back to the loaded project's name.
          if (projectName == "")
          {
              projectName = _projectName;
          }
          
          FileSystem fileSystem;

          fileSystem = _controller.FileSystem;

          string remoteFile = Path.Combine(PmOpDef.RCModeFolder, projectName);
          remoteFile = Path.Combine(remoteFile, PmXmlDef.SetupFile);

          string localFile = Path.Combine(fileSystem.LocalDirectory, PmXmlDef.SetupFile);

          fileSystem.GetFile(remoteFile, localFile);

          if (GetSetupFile(projectName))
          {
              XmlSetupReader = new XmlTextReader(new StreamReader(_fileSystem.LocalDirectory + '/' + PmXmlDef.SetupFile));
              XmlSetupReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
              XmlSetupReader.XmlResolver = null;
              XmlSetupDoc.Load(XmlSetupReader);

              XmlNodeList XmlSetupNodeList;
              string attrValueMajor;
              string attrValueMinor;
              string attrValueBuild;

              XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Created");
              getAttributeData(XmlSetupNodeList, 0, "Major", out attrValueMajor);
              getAttributeData(XmlSetupNodeList, 0, "Minor", out attrValueMinor);
              getAttributeData(XmlSetupNodeList, 0, "Build", out attrValueBuild);

              // Compares the file's Created version with the required one. For example, with a
              // requirement of 3.2.1: 2.9.9 fails on major, 3.1.9 on minor and 3.2.0 on build;
              // 4.0.0 and 3.3.0 pass, because minor and build are checked only while the higher
              // parts are not above the requirement. A missing part gives an empty string and
              // throws.
              if (Convert.ToUInt32(attrValueMajor) < Constants_pmconfig_d.pmconfig_major_version_req)
              {
                  versionOk = false;
              }
              else if (Convert.ToUInt32(attrValueMinor) < Constants_pmconfig_d.pmconfig_minor_version_req && Convert.ToUInt32(attrValueMajor) <= Constants_pmconfig_d.pmconfig_major_version_req)
              {
                  versionOk = false;
              }
              else if (Convert.ToUInt32(attrValueBuild) < Constants_pmconfig_d.pmconfig_build_version_req && Convert.ToUInt32(attrValueMajor) <= Constants_pmconfig_d.pmconfig_major_version_req && Convert.ToUInt32(attrValueMinor) <= Constants_pmconfig_d.pmconfig_minor_version_req)
              {
                  versionOk = false;
              }
              // Both strings are set even when versionOk is false, so a caller can show them
              // together.
              _currentVersion = attrValueMajor + "." + attrValueMinor + "." + attrValueBuild;
              _minVersion = Convert.ToString(Constants_pmconfig_d.pmconfig_major_version_req) + "." + Convert.ToString(Constants_pmconfig_d.pmconfig_minor_version_req) + "." + Convert.ToString(Constants_pmconfig_d.pmconfig_build_version_req);
              // The date recorded here is the one CheckDate later compares against.
              getAttributeData(XmlSetupNodeList, 0, "Date", out _projectDate);

              XmlSetupReader.Close();
              XmlSetupReader = null;
              XmlSetupDoc = null;
          }
          else
          {
              throw new Exception("PickMaster" + "\n" + _ResMan.GetString("OPTPM_PROJ_READ_FILE") + " FpSetup.xml");
          }
      }
      catch (Exception exc)
      {
        if (XmlSetupDoc != null)
        {
          XmlSetupDoc = null;
        }
        if (XmlSetupReader != null)
        {
          XmlSetupReader.Close();
          XmlSetupReader = null;
        }
        if (String.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.CheckVersion failed" + "\n"); 
        }
      }
      return versionOk;
    } // end PmProject::CheckVersion

    /// <summary>
    /// Function PmProject::ProjectInfo
    /// </summary>
    /// ----------------------------------------------------------------------
    public PmInfo ProjectInfo(string ProjectDirectory)
    {
      XmlTextReader         XmlSetupReader = null;
      XmlDocument           XmlSetupDoc = new XmlDocument();
      XmlNodeList           XmlSetupNodeList;
      PmInfo                Info = new PmInfo();
      string                attrValue;

      try
      {
        // Sets _strProjectDirectory as a side effect and clears it only when the file cannot be
        // fetched; parse errors leave it set.
        _strProjectDirectory = ProjectDirectory;
        if(GetSetupFile(_strProjectDirectory))
        {
          XmlSetupReader = new XmlTextReader(new StreamReader(_fileSystem.LocalDirectory + '/' + PmXmlDef.SetupFile));
          XmlSetupReader.WhitespaceHandling = System.Xml.WhitespaceHandling.None;
          XmlSetupReader.XmlResolver = null;
          XmlSetupDoc.Load(XmlSetupReader);

          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Project");
          // Missing attributes give empty strings in the returned info instead of failing.
          getAttributeData(XmlSetupNodeList, 0, "Name", out attrValue);
          Info.ProjectName = attrValue;
          getAttributeData(XmlSetupNodeList, 0, "Description", out attrValue);
          Info.projectDescription = attrValue;

          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Line");
          getAttributeData(XmlSetupNodeList, 0, "Path", out attrValue);
          Info.Line = attrValue;
          
          XmlSetupNodeList = XmlSetupDoc.GetElementsByTagName("Created");
          string attrValueP;
          string attrValueM;
          getAttributeData(XmlSetupNodeList, 0, "Build", out attrValue);
          getAttributeData(XmlSetupNodeList, 0, "Major", out attrValueP);
          getAttributeData(XmlSetupNodeList, 0, "Minor", out attrValueM);
          // Version is built as Major.Minor.Build; a missing Minor gives an empty segment, as in
          // "3..1".
          Info.Version = attrValueP + '.' + attrValueM + '.' + attrValue;
          getAttributeData(XmlSetupNodeList, 0, "Date", out attrValue);
          Info.ProjectDate = attrValue;
          getAttributeData(XmlSetupNodeList, 0, "User", out attrValue);
          Info.User = attrValue;
          getAttributeData(XmlSetupNodeList, 0, "Computer", out attrValue);
          Info.Computer = attrValue;
          
          XmlSetupReader.Close();
          XmlSetupReader = null;
          XmlSetupDoc = null;
        }
        else
        {
          _strProjectDirectory = string.Empty;
          throw new Exception("PickMaster" + "\n" + _ResMan.GetString("OPTPM_PROJ_READ_FILE") + " FpSetup.xml" );
        }
      }
      catch(Exception exc)
      {
        if (XmlSetupDoc != null)
        {
          XmlSetupDoc = null;
        }
        if (XmlSetupReader != null)
        {
          XmlSetupReader.Close();
          XmlSetupReader = null;
        }
        if (string.Compare(exc.Message.Substring(0, 10), "PickMaster") == 0)
        {
          throw exc;
        }
        else
        {
          throw new Exception("PickMaster" + "\n" + "PmProject.ProjectInfo failed" + "\n"); 
        }
      }
      return Info;
    } // end PmProject::ProjectInfo

    /// <summary>
    /// Function PmProject::Dispose
    /// </summary>
    /// ----------------------------------------------------------------------
    public void Dispose()
    {
      if (_stateMachine != null)
      {
        // The state machine is released before the Rapid domain whose execution events it handles.
        _stateMachine.Dispose();
        _stateMachine = null;
      }
      // The request timeouts are released, so an armed one no longer fires after disposal.
      foreach (System.Threading.Timer timer in _htTimers.Keys)
      {
        timer.Dispose();
      }
      // The Rapid value read by GetProcId is released before the Rapid domain it came from.
      if (_rapidData != null)
      {
        _rapidData.Dispose();
        _rapidData = null;
      }
      if (_rapid != null)
      {
        _rapid.Dispose();
        _rapid = null;
      }
      if (_fileSystem != null)
      {
        _fileSystem.Dispose();
        _fileSystem = null;
      }

      // Signals are released before the IO system they were created from.
      DisposeSignal();

      if (_iOSystem != null)
      {
        _iOSystem.Dispose();
        _iOSystem = null;
      }
      if (_controller != null)
      {
        // The controller goes last, after every domain taken from it.
        _controller.Dispose();
        _controller = null;
      }
    } // end PmProject::Dispose
    
    /// <summary>
    /// Function PmProject::DisposeSignal
    /// </summary>
    /// ----------------------------------------------------------------------
    public void DisposeSignal()
    {
      if (_collWorkareas != null)
      {
        // Releases each workarea's signals; the collections themselves stay filled, and
        // ResetProject clears them afterwards.
        foreach (PmWorkarea workarea in _collWorkareas)
        {
          foreach (PmSignal signal in workarea.SignalCollection)
          {
            signal.Dispose();
          }
        }
      }

      if (_collGrippers != null)
      {
        foreach (PmGripper tool in _collGrippers)
        {
          // Whole grippers are disposed, not only their signals.
          tool.Dispose();       
        }
      }

      if (_contr != null)
      {
        // _contr is the controller from the last CreateProject and is kept even after ResetProject
        // clears the controller collection.
        foreach (PmSignal signal in _contr.SignalCollection)
        {
          signal.Dispose();
        }
      }
    } // end PmProject::DisposeSignal
  } // end class PmProject
} // end namespace DRAVEVIO.Robotics.Processes.PickMaster 
