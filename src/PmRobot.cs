namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Represents Pickmaster Robot
  /// </summary>
  public class PmRobot
  {
    private bool _loadRapid = false;
    private string _name    = string.Empty;
    private string _task    = string.Empty;
    /// <summary>
    /// This is empty until it is set. It is never null unless null is assigned.
    /// </summary>
    private string _rapidProgram = string.Empty;

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="name">Robot name</param>
    /// <param name="task">Rapid task</param>
    /// <param name="loadRapid">Whether a rapid program is to be loaded</param>
    public PmRobot(string name, string task, bool loadRapid)
    {
      // Name and task are fixed at construction. Only RapidProgram can change afterwards.
      _name         = name;
      _task         = task;
      _loadRapid    = loadRapid;
    }

    /// <summary>
    /// Rapid program for this robot.
    /// </summary>
    public string RapidProgram
    {
      get { return _rapidProgram; }
      set { _rapidProgram = value; }
    }

    /// <summary>
    /// Returns the Robot's name.
    /// </summary>
    public string Name
    {
      get { return _name; }
    }

    /// <summary>
    /// Returns the Robot's rapid task
    /// </summary>
    public string Task
    {
      get { return _task; }
    }

    /// <summary>
    /// Returns true or false if this robot is supposed to load a rapid program
    /// </summary>
    public bool LoadRapid
    {
      get { return _loadRapid; }
    }
  }
}
