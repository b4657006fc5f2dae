/*
 * Defines the shared pieces of the pick process code: string keys for the FpSetup.xml and Tune.xml
 * files, fixed controller paths and return codes, a debug trace helper, project discovery,
 * required pmconfig version numbers and a family of typed collections. PmAvailableProjects lists
 * the project folders under the RC mode folder through its project's controller file system. It
 * copies each folder's setup file to the local directory and reads its Name and Description
 * through PmXmlDef.GetAttributeString. Each collection derives from CollectionBase and adds items
 * through a typed Add. Its Item lookups throw InvalidOperationException on an empty collection,
 * then either index by position or search by Index or Name, returning null when nothing matches.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;
  using System.Collections.Generic;

  using System.IO;
  using System.Collections;
  using System.Xml;
  using System.Diagnostics;
  using System.Diagnostics.CodeAnalysis;


  #region -------------- PM XML SETUP FILE DEFINITION ------------

  /// <summary>
  /// Keys looked up in the setup and tune XML files. A constant's name does not always equal its
  /// string value: LinePath holds Path and TransferDate holds Date, so match a file against the
  /// string values, not the constant names.
  /// </summary>
  public sealed class PmXmlDef
  {
    /// <summary>
    /// File name that RcProjects uses twice: once joined under each remote project folder, and once
    /// joined to the local directory as the copy target.
    /// </summary>
    public const string SetupFile = "FpSetup.xml";
    public const string Name = "Name";
    public const string Description = "Description";
    public const string Project = "Project";
    public const string Robot = "Robot";
    public const string LoadRapid = "LoadRapid";
    public const string Task = "Task";
    public const string Rapid = "Rapid";
    public const string Workarea = "Workarea";
    public const string Signal = "Signal";
    public const string Index = "Index";
    public const string Product = "Product";
    public const string Products = "Products";
    public const string Type = "Type";
    public const string WaType = "WaType";
    public const string SizeX = "SizeX";
    public const string SizeY = "SizeY";
    public const string SizeZ = "SizeZ";
    public const string Flow = "Flow";
    public const string Master = "Master";
    public const string Slave = "Slave";
    public const string Slaves = "Slaves";
    public const string Tool = "Tool";
    public const string Value = "Value";
    public const string GroupOutput = "GroupOutput";
    public const string Zone = "Zone";
    public const string Activator = "Activator";
    public const string Activate = "Activate";
    public const string Deactivate = "Deactivate";
    public const string Idle = "Idle";
    public const string GroupStartIndex = "GroupStartIndex";
    public const string GroupLength = "GroupLength";

    public const string OperationSet = "OperationSet";
    public const string Id = "Id";
    public const string Format = "Format";
    public const string OperationType = "OperationType";
    public const string Pick = "Pick";

    public const string ToolConfigurations = "ToolConfigurations";
    public const string ToolConfiguration = "ToolConfiguration";
    public const string DefaultConf = "DefaultConf";

    public const string LinePath = "Path";
    public const string Line = "Line";

    public const string Build = "Build";
    public const string Minor = "Minor";
    public const string Major = "Major";

    public const string Created = "Created";
    public const string TransferDate = "Date";
    public const string User = "User";
    public const string Computer = "Computer";

    public const string ErrorEventSignals = "ErrorEventSignals";
    public const string ErrorEventTrigger = "ErrorEventTrigger";

    public const string ErrorSources = "ErrorSources";
    public const string ErrorMessages = "ErrorMessages";
    public const string RestartOptions = "RestartOptions";
    public const string Continue = "Continue";
    public const string RedoLastPick = "RedoLastPick";
    public const string RestartLayer = "RestartLayer";
    public const string NextPallet = "NextPallet";

    public const string Controller = "Controller";

    /// <summary>
    /// Keys from here on go with the tune file and mix lower-case and underscored spellings such as
    /// trans, q1 and v_tcp_min. XML names are case-sensitive, so these strings have to match the
    /// file exactly.
    /// </summary>
    public const string TuneFile = "Tune.xml";
    public const string TuneWorkArea = "WorkArea";
    public const string Trans = "trans";
    public const string TransDef = "trans_default";
    public const string X = "x";
    public const string Y = "y";
    public const string Z = "z";
    public const string Rot = "rot";
    public const string RotDef = "rot_default";
    public const string Rotq1 = "q1";
    public const string Rotq2 = "q2";
    public const string Rotq3 = "q3";
    public const string Rotq4 = "q4";

    public const string Size = "Size";
    public const string Speed = "Speed";
    public const string Vtcp = "v_tcp";
    public const string Vori = "v_ori";
    public const string Acceleration = "Acceleration";
    public const string Accmax = "accmax";
    public const string Dwell = "Dwell";
    public const string PickTime = "PickTime";
    public const string PlaceTime = "PlaceTime";
    public const string PickActivation = "PickActivation";
    public const string PlaceActivation = "PlaceActivation";
    public const string Sizedef = "Size_default";
    public const string Speeddef = "Speed_default";
    public const string Accdef = "Acceleration_default";
    public const string Dwelldef = "Dwell_default";
    public const string ActivateDef = "Activate_default";
    public const string RobotLimits = "RobotLimits";
    public const string WorkAreaLimits = "WorkAreaLimits";
    
    public const string x_min = "x_min";
    public const string x_max = "x_max";
    public const string y_min = "y_min";
    public const string y_max = "y_max";
    public const string z_min = "z_min";
    public const string z_max = "z_max";

    public const string Angle = "Angle";
    public const string angle_x_min = "angle_x_min";
    public const string angle_x_max = "angle_x_max";
    public const string angle_y_min = "angle_y_min";
    public const string angle_y_max = "angle_y_max";
    public const string angle_z_min = "angle_z_min";
    public const string angle_z_max = "angle_z_max";

    public const string ProductLimits = "ProductLimits";
    
    public const string v_tcp_min = "v_tcp_min";
    public const string v_tcp_max = "v_tcp_max";

    public const string v_ori_min = "v_ori_min";
    public const string v_ori_max = "v_ori_max";

    public const string accmax_min = "accmax_min";
    public const string accmax_max = "accmax_max";

    public const string PickTime_min = "PickTime_min";
    public const string PickTime_max = "PickTime_max";

    public const string PlaceTime_min = "PlaceTime_min";
    public const string PlaceTime_max = "PlaceTime_max";

    public const string PickActivation_min = "PickActivation_min";
    public const string PickActivation_max = "PickActivation_max";

    public const string PlaceActivation_min = "PlaceActivation_min";
    public const string PlaceActivation_max = "PlaceActivation_max";

    /// <summary>
    /// Returns the attribute's value, or defValue when it cannot be read. A missing attribute makes
    /// the Attributes indexer return null, and the resulting NullReferenceException is caught. A
    /// null node, or a non-element node whose Attributes is null, falls back the same way. Every
    /// other exception is swallowed too, so a caller cannot tell a missing attribute from one whose
    /// value equals the default. Example: on &lt;Project Name="A"/&gt;, asking for Description
    /// returns defValue.
    /// </summary>
    public static string GetAttributeString(XmlNode node, string name, string defValue)
    {
      try
      {
        return node.Attributes[name].Value;
      }
      catch (Exception)
      {
        return defValue;
      }
    }
  }

  #endregion

  #region -------------- PM COMMON DEFINITION ------------

  /// <summary>
  /// RCModeFolder is the remote root whose subfolders PmAvailableProjects treats as projects; the
  /// two device paths are fixed strings used as they are.
  /// </summary>
  public sealed class PmOpDef
  {
    public const string UplinkDevice = "/pipe/uplink2";
    public const string DownlinkDevice = "/pipe/downlink2";
    public const string RCModeFolder = "(PM_RCMODE$)";
  }

  public sealed class PmDebug
  {
    /// <summary>
    /// The Conditional attribute removes every call, including evaluation of its arguments, from
    /// builds compiled without DEBUG. On Win32NT platforms nothing is written. Elsewhere a newline
    /// is written, then the String.Format result, so placeholders beyond the supplied args raise
    /// FormatException.
    /// </summary>
    [Conditional("DEBUG")]
    public static void TRACE(string format, params object[] args)
    {
      OperatingSystem os = Environment.OSVersion;
      if (os.Platform == PlatformID.Win32NT)
      {
      }
      else
      {
        DRAVEVIO.Robotics.Diagnostics.Trace.WriteLine("\n");
        DRAVEVIO.Robotics.Diagnostics.Trace.WriteLine(String.Format(format, args));
      }
    }
  }

  /// <summary>
  /// Both values lie above Int32.MaxValue, so they are held as long. A code stored in a signed
  /// 32-bit int would read as negative and not equal them unless it is first widened as unsigned.
  /// </summary>
  public sealed class PmReturnCode
  {
    public const long SYS_CTRL_E_MODE_REJECT = 3221521436;
    public const long SYS_CTRL_E_UAS_REJECT = 3221521429;
  }

  #endregion


  #region --------------- Project ----------------

  /// <summary>
  /// Plain name and description holder; both stay null until set. RcProjects fills them with "?"
  /// and the empty string when a setup file lacks those attributes.
  /// </summary>
  public class ProjectInfo
  {
    private string _strName;
    private string _strDescription;

    public string Name
    {
      get
      {
        return _strName;
      }
      set
      {
        _strName = value;
      }
    }

    public string Description
    {
      get
      {
        return _strDescription;
      }
      set
      {
        _strDescription = value;
      }
    }
  }

  /// <summary>
  /// Needs a PmProject whose Controller is set. Both methods read _pmProject.Controller.FileSystem
  /// outside any try block, so a missing controller throws NullReferenceException to the caller
  /// instead of yielding an empty list.
  /// </summary>
  public class PmAvailableProjects
  {
    private PmProject _pmProject;

    public PmAvailableProjects(PmProject project)
    {
      _pmProject = project;
    }

    /// <summary>
    /// Builds one ProjectInfo for each project folder whose setup file can be fetched and loaded.
    /// Every iteration copies to the same local FpSetup.xml, so each fetch overwrites the previous
    /// copy and only the last successful one remains afterwards. A fetch or load failure skips that
    /// folder silently, so the result can be shorter than the folder list, or empty.
    /// </summary>
    public List<ProjectInfo> RcProjects()
    {
      List<ProjectInfo> projects = new List<ProjectInfo>();
      List<string> folders = ProjectFolders();
      DRAVEVIO.Robotics.Controllers.FileSystemDomain.FileSystem fs = _pmProject.Controller.FileSystem;
      foreach (string folder in folders)
      {
        // Example: folder Demo becomes (PM_RCMODE$) combined with Demo, then with FpSetup.xml,
        // using the host's path separator.
        string remoteSetupFile = System.IO.Path.Combine(PmOpDef.RCModeFolder, folder);

        remoteSetupFile = System.IO.Path.Combine(remoteSetupFile, PmXmlDef.SetupFile);
        string setupFile = System.IO.Path.Combine(fs.LocalDirectory, PmXmlDef.SetupFile);

        try
        {
          fs.GetFile(remoteSetupFile, setupFile);
          ProjectInfo info = new ProjectInfo();
          XmlDocument doc = new XmlDocument();
          doc.Load(setupFile);
          info.Name = PmXmlDef.GetAttributeString(doc.DocumentElement, 
                                    PmXmlDef.Name, "?");
          info.Description = PmXmlDef.GetAttributeString(doc.DocumentElement, 
                                    PmXmlDef.Description, "");

          // Reached only when GetFile and Load succeed. The attribute reads catch their own
          // exceptions and a loaded document has a root element, so they cannot skip a project.
          projects.Add(info);
        }
        catch (Exception)
        { }
      }
      return projects;
    }

    /// <summary>
    /// Points the file system's RemoteDirectory at RCModeFolder, then lists that directory and
    /// keeps only subdirectory names, dropping the . and .. entries. The RemoteDirectory change is
    /// not undone, so it stays on the controller's shared file system object after return. Any
    /// exception ends the scan and returns the names gathered so far, possibly none.
    /// </summary>
    private List<string> ProjectFolders()
    {
      List<string> folders = new List<string>();

      DRAVEVIO.Robotics.Controllers.FileSystemDomain.FileSystem fs =
                _pmProject.Controller.FileSystem;
      try
      {
        DRAVEVIO.Robotics.Controllers.FileSystemDomain.ControllerFileSystemInfo[] dirs = null;
        fs.RemoteDirectory = PmOpDef.RCModeFolder;
        dirs = fs.GetFilesAndDirectories("");

        foreach (DRAVEVIO.Robotics.Controllers.FileSystemDomain.ControllerFileSystemInfo dir in dirs)
        {
          if (dir is DRAVEVIO.Robotics.Controllers.FileSystemDomain.ControllerDirectoryInfo 
            && dir.Name != ".." && dir.Name != ".")
          {
            folders.Add(dir.Name);
          }
        }
      }
      catch (Exception)
      { }
      return folders;
    }
  }

  #endregion

  #region ----------------- Gripper(PmGripper) ------------

  /// <summary>
  /// Item here is positional. An empty collection throws InvalidOperationException; otherwise an
  /// index outside 0..Count-1 throws ArgumentOutOfRangeException from CollectionBase. Example: with
  /// two grippers, Item(1) returns the second and Item(2) throws. The zone, activator, signal,
  /// flow, flow product, controller, tuning-limit and tune-value collections follow the same
  /// positional rule.
  /// </summary>
  public class PmGripperCollection : System.Collections.CollectionBase
  {
    public PmGripperCollection()
      : base()
    {
    }
    /// <summary>
    /// CollectionBase validates each added value and rejects null with ArgumentNullException, so
    /// none of these collections can hold a null entry.
    /// </summary>
    public void Add(PmGripper gripper)
    {
      this.List.Add(gripper);
    }

    public PmGripper Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmGripper Collection is empty");
      return (PmGripper)this.List[i];
    }
  }

  #endregion

  #region ----------------- Zone(PmZone) ------------

  public class PmZoneCollection : System.Collections.CollectionBase
  {
    public PmZoneCollection()
      : base()
    {
    }
    public void Add(PmZone zone)
    {
      this.List.Add(zone);
    }

    public PmZone Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmZone Collection is empty");
      return (PmZone)this.List[i];
    }
  }

  #endregion

  #region ----------------- Activator(PmActivator) ------------

  public class PmActivatorCollection : System.Collections.CollectionBase
  {
    public PmActivatorCollection()
      : base()
    {
    }
    public void Add(PmActivator activator)
    {
      this.List.Add(activator);
    }

    public PmActivator Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmActivator Collection is empty");
      return (PmActivator)this.List[i];
    }
  }

  #endregion


  #region ---------------- signal handling -------------

  /// <summary>
  /// The attribute only silences that code-analysis rule and has no effect at run time.
  /// </summary>
  [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
  public class PmSignalCollection : System.Collections.CollectionBase
  {
    public PmSignalCollection()
      : base()
    {
    }
    public void Add(PmSignal signal)
    {
      this.List.Add(signal);
    }

    public PmSignal Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmSignal Collection is empty");
      return (PmSignal)this.List[i];
    }
  }

  #endregion


  #region ----------------- Workarea(PmWorkarea) ------------

  [SuppressMessage("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses")]
  public class PmWorkareaCollection : System.Collections.CollectionBase
  {
    public PmWorkareaCollection()
      : base()
    {
    }
    public void Add(PmWorkarea workarea)
    {
      this.List.Add(workarea);
    }

    /// <summary>
    /// Returns the Workarea with Index 'index'
    /// </summary>
    /// <param name="index">Workarea Index to look for </param>
    /// <returns>PmWorkarea with Index 'index', Null, if no Workarea was found </returns>
    public PmWorkarea Item(int index)
    {
      // The int is compared with each element's Index property, not used as a list position. The
      // first match in insertion order wins, so a duplicate Index hides later entries. Example:
      // with areas indexed 3 and 7, Item(7) returns the second and Item(0) returns null.
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmWorkarea Collection is empty");
      foreach (PmWorkarea wa in this.List)
      {
        if (wa.Index == index)
          return wa;
      }
      return null;
    }

    /// <summary>
    /// Returns the Workarea with the Name 'name'
    /// </summary>
    /// <param name="name">Workarea Name to look for </param>
    /// <returns>PmWorkarea with the Name 'name', Null, if no Workarea was found </returns>
    public PmWorkarea Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmWorkarea Collection is empty");
      foreach (PmWorkarea wa in this.List)
      {
        // String.Equals compares ordinally and case-sensitively. An element whose Name is null
        // throws NullReferenceException here, while a null argument simply matches nothing.
        if (wa.Name.Equals(name))
          return wa;
      }
      return null;
    }

  }

  #endregion

  #region ----------------- Slaves(SlaveStatistics) ------------

  /// <summary>
  /// Holds PmFlow.SlaveStatistic entries and searches them by Index or Name the same way as
  /// PmWorkareaCollection, first match first.
  /// </summary>
  public class PmSlaveStatisticsCollection : System.Collections.CollectionBase
  {
    public PmSlaveStatisticsCollection()
      : base()
    {
    }
    public void Add(PmFlow.SlaveStatistic statistics)
    {
      this.List.Add(statistics);
    }

    public PmFlow.SlaveStatistic Item(int index)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmSlaveStatisticsCollection is empty");
      foreach (PmFlow.SlaveStatistic stat in this.List)
      {
        if (stat.Index == index)
          return stat;
      }
      return null;
    }

    public PmFlow.SlaveStatistic Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmSlaveStatisticsCollection is empty");
      foreach (PmFlow.SlaveStatistic stat in this.List)
      {
        if (stat.Name.Equals(name))
          return stat;
      }
      return null;
    }
  }

  #endregion
  


  #region ----------- flow handling -------------
  public class PmFlowCollection : System.Collections.CollectionBase
  {
    public PmFlowCollection()
      : base()
    {
    }
    public void Add(PmFlow flow)
    {
      this.List.Add(flow);
    }

    public PmFlow Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmFlow Collection is empty");
      return (PmFlow)this.List[i];
    }

    /// <summary>
    /// The name lookup scans in insertion order and returns the first flow whose Name matches
    /// exactly, so two flows with one name leave the second unreachable by name.
    /// </summary>
    public PmFlow Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmFlow Collection is empty");
      foreach (PmFlow flow in this.List)
      {
        if (flow.Name.Equals(name))
          return flow;
      }
      return null;
    }
  }

  public class PmFlowProductCollection : System.Collections.CollectionBase
  {
    public PmFlowProductCollection()
      : base()
    {
    }
    public void Add(PmFlowProduct flowProduct)
    {
      this.List.Add(flowProduct);
    }

    public PmFlowProduct Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmFlowProduct Collection is empty");
      return (PmFlowProduct)this.List[i];
    }
  }

  public class PmProductCollection : System.Collections.CollectionBase
  {
    public PmProductCollection()
      : base()
    {
    }
    public void Add(PmProduct product)
    {
      this.List.Add(product);
    }

    /// <summary>
    /// Takes a short and matches it against each product's Index. There is no positional lookup, so
    /// reaching products by position means enumerating the collection.
    /// </summary>
    public PmProduct Item(short index)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmProduct Collection is empty");
      foreach (PmProduct product in this.List)
      {
        if (product.Index == index)
          return product;
      }
      return null;
    }
  }

  #endregion

  #region ------------ Robot Collection --------------

  public class PmRobotCollection : System.Collections.CollectionBase
  {
    public PmRobotCollection() : base()
    {
    }
    public void Add(PmRobot robot)
    {
      this.List.Add(robot);
    }

    public PmRobot Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmRobotCollection is empty");
      foreach (PmRobot robot in this.List)
      {
        // Uses the == operator rather than Name.Equals, so a robot with a null Name is passed over
        // instead of throwing, and Item(null) can return such a robot.
        if (robot.Name == name)
          return robot;
      }
      return null;
    }
  }

  #endregion

  #region ---------------- Controller ----------------
  
  /// <summary>
  /// Offers both the positional lookup and a first-match search by Name, with the same
  /// empty-collection exception on each.
  /// </summary>
  public class PmControllerCollection : System.Collections.CollectionBase
  {
    public PmControllerCollection() : base()
    {
    }
    public void Add(PmController controller)
    {
      this.List.Add(controller);
    }

    public PmController Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmController Collection is empty");
      return (PmController)this.List[i];
    }

    public PmController Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmController Collection is empty");
      foreach (PmController controller in this.List)
      {
        if (controller.Name.Equals(name))
          return controller;
      }
      return null;
    }
  }

  #endregion

  #region ------------ Workarea Tuning Limits Collection --------------
  /// <summary>
  /// Both tuning-limit collections pair a positional Item with a case-sensitive Name search. An
  /// entry with a null Name makes the Name search throw once the loop reaches it.
  /// </summary>
  public class PmWorkareaTuningLimitsCollection : System.Collections.CollectionBase
  {
    public PmWorkareaTuningLimitsCollection()
      : base()
    {
    }
    public void Add(PmWorkareaTuningLimits limits)
    {
      this.List.Add(limits);
    }

    public PmWorkareaTuningLimits Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmWorkareaTuningLimits Collection is empty");
      return (PmWorkareaTuningLimits)this.List[i];
    }

    public PmWorkareaTuningLimits Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmWorkareaTuningLimits Collection is empty");
      foreach (PmWorkareaTuningLimits limits in this.List)
      {
        if (limits.Name.Equals(name))
          return limits;
      }
      return null;
    }
  }
  #endregion

  #region ------------ Product Tuning Limits Collection --------------
  public class PmProductTuningLimitsCollection : System.Collections.CollectionBase
  {
    public PmProductTuningLimitsCollection()
      : base()
    {
    }
    public void Add(PmProductTuningLimits limits)
    {
      this.List.Add(limits);
    }

    public PmProductTuningLimits Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmProductTuningLimits Collection is empty");
      return (PmProductTuningLimits)this.List[i];
    }

    public PmProductTuningLimits Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmProductTuningLimits Collection is empty");
      foreach (PmProductTuningLimits limits in this.List)
      {
        if (limits.Name.Equals(name))
          return limits;
      }
      return null;
    }
  }
  #endregion 
  
  #region ------------ Workarea Tuning Collection --------------
  public class PmWorkareaTuningCollection : System.Collections.CollectionBase
  {
    public PmWorkareaTuningCollection()
      : base()
    {
    }
    public void Add(PmWorkareaTuning tuning)
    {
      this.List.Add(tuning);
    }

    /// <summary>
    /// Matches each tuning's Index property, not a position, returning the first hit or null. The
    /// product tuning collection does the same.
    /// </summary>
    public PmWorkareaTuning Item(int index)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmWorkareaTuning Collection is empty");
      foreach (PmWorkareaTuning tuning in this.List)
      {
        if (tuning.Index == index)
          return tuning;
      }
      return null;
    }

    public PmWorkareaTuning Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmWorkareaTuning Collection is empty");
      foreach (PmWorkareaTuning tuning in this.List)
      {
        if (tuning.Name.Equals(name))
          return tuning;
      }
      return null;
    }
  }
  #endregion

  #region ------------ Tune Value Collection --------------
  public class PmTuneValuesCollection : System.Collections.CollectionBase
  {
    public PmTuneValuesCollection()
      : base()
    {
    }

    public void Add(PmTuneValue tuneValue)
    {
      this.List.Add(tuneValue);
    }

    public PmTuneValue Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmTuneValue Collection is empty");
      return (PmTuneValue)this.List[i];
    }

    /// <summary>
    /// Name lookups here and in PmProductTuneValuesCollection compare with String.Equals, which is
    /// ordinal and case-sensitive.
    /// </summary>
    public PmTuneValue Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmProductTuning Collection is empty");
      foreach (PmTuneValue tuneValue in this.List)
      {
        if (tuneValue.Name.Equals(name))
          return tuneValue;
      }
      return null;
    }

  }
  #endregion 
  
  #region ------------ Product Tuning Collection --------------
  public class PmProductTuningCollection : System.Collections.CollectionBase
  {
    public PmProductTuningCollection()
      : base()
    {
    }
    public void Add(PmProductTuning tuning)
    {
      this.List.Add(tuning);
    }

    public PmProductTuning Item(int index)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmProductTuning Collection is empty");
      foreach (PmProductTuning tuning in this.List)
      {
        if (tuning.Index == index)
          return tuning;
      }
      return null;
    }

    public PmProductTuning Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmProductTuning Collection is empty");
      foreach (PmProductTuning tuning in this.List)
      {
        if (tuning.Name.Equals(name))
          return tuning;
      }
      return null;
    }
  }
  #endregion

  #region ------------ Product Tune Value Collection --------------
  public class PmProductTuneValuesCollection : System.Collections.CollectionBase
  {
    public PmProductTuneValuesCollection()
      : base()
    {
    }

    public void Add(PmProductTuneValue tuneValue)
    {
      this.List.Add(tuneValue);
    }

    public PmProductTuneValue Item(int i)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmProductTuneValue Collection is empty");
      return (PmProductTuneValue)this.List[i];
    }

    public PmProductTuneValue Item(string name)
    {
      if (this.List.Count == 0)
        throw new InvalidOperationException("PmProductTuning Collection is empty");
      foreach (PmProductTuneValue tuneValue in this.List)
      {
        if (tuneValue.Name.Equals(name))
          return tuneValue;
      }
      return null;
    }
  }
  #endregion

}


namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Required pmconfig version parts as Int16 constants. Being const, the values are copied into
  /// each assembly that references them at compile time, so changing them requires rebuilding those
  /// assemblies.
  /// </summary>
  public sealed class Constants_pmconfig_d
  {
    // Constants from "pmconfig.d"
    public const Int16 pmconfig_build_version_req = 81;
    public const Int16 pmconfig_minor_version_req = 0;
    public const Int16 pmconfig_major_version_req = 5;


  }
}
