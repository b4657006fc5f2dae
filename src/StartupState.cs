using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;

  /// <summary>
  /// Class StartupState.
  /// </summary>
  internal class StartupState : ProjectState
  {
    #region Members

    /// <summary>
    /// Holds the prepared to start PMRC state.
    /// </summary>
    private bool _bPreparedToStartPMRC;

    /// <summary>
    /// Holds the prepared to start rapid state.
    /// </summary>
    private bool _bPreparedToStartRapid;

    #endregion
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="StartupState">StartupState</see> class.
    /// </summary>
    /// <param name="machine">Contains the <see cref="StateMachine">StateMachine </see> which
    /// holds the state.</param>
    public StartupState(
      StateMachine machine) : 
        base(machine)
    {
      _bPreparedToStartPMRC = false;
      _bPreparedToStartRapid = false;
    }

    #endregion

    #region ProjectState Members
    /// <summary>
    /// Gets the ID of the state.
    /// </summary>
    /// <value>The ID.</value>
    public override StateID ID
    {
      get
      {
        return StateID.Startup;
      }
    }

    /// <summary>
    /// This function is called when the PmProject enters the state.
    /// </summary>
    public override void Enter()
    {
      // Clears both flags on every entry. Nothing else clears them, so within one stay in this
      // state each matching RAPID event repeats its step.
      _bPreparedToStartPMRC = false;
      _bPreparedToStartRapid = false;
    }
    /// <summary>
    /// This function is called from the StateMachine when an Execute
    /// message is posted.
    /// </summary>
    public override void Execute()
    {
      //is rapid required to run a project?      
      if (Machine.Project.RapidRequired)
      {
        // Start order: stop RAPID if it runs, load and start the programs, wait for RAPID to
        // report Running, then ask the PMRC to start. The PMRC reporting Running moves the machine
        // to Running.
        ExecutionStatus execStatus = Machine.Project.Controller.Rapid.ExecutionStatus;
        if (execStatus == ExecutionStatus.Running)
        {
          //stop normally - state transition will take place in OnRapidExecutionChanged
          try
          {
            Machine.Project.Controller.Rapid.Stop(StopMode.Immediate);
            // Set only after Stop returned, so the Stopped event that follows runs StartRapid from
            // OnRapidExecutionChanged.
            _bPreparedToStartRapid = true;
          }
          catch (Exception e)
          {
            // The machine is already in Stopped when the wrapped exception reaches StateError.
            Machine.ChangeState(StateID.Stopped);
            _bPreparedToStartRapid = false;
            throw new Exception(
              string.Format("{0}\n{1}",
              Machine.ResMan.GetString("OPTPM_PROJ_FTOSTOPRAPID"), e.Message));
          }
        }
        else
        {
          // RAPID is not running, so no Stopped event will come; programs are loaded and started
          // directly.
          StartRapid();
          return;
        }
      }
      else
      {
        // Without RAPID the PMRC is asked to start at once, and OnPMRCProjectStateChanged
        // completes the transition.
        StartPMRC();
      }
    }


    /// <summary>
    /// Executes this instance.
    /// StartPMRC - function to start PMRC 
    /// </summary>
    protected void StartPMRC()
    {
      //start pmrc - state transition will take place in OnPMRCProjectStateChanged
      Machine.Project.Downlink.RequestProjectStart(Machine.Project.ProjectName);

    }

    /// <summary>
    /// Starts the rapid.
    /// </summary>
    protected void StartRapid()
    {
      //start rapid
      Task task;
      string program;
      StartResult result;

      // Only robots with LoadRapid set and a task found on the controller get a program. Other
      // tasks keep what they already hold.
      foreach (PmRobot robot in Machine.Project.RobotCollection)
      {
        if (robot.LoadRapid)
        {
          task = Machine.Project.Controller.Rapid.GetTask(robot.Task);
          if (task != null)
          {
            try
            {
              // For project "Demo", task "T_ROB1" and program "Main.mod" this gives
              // "(PM_RCMODE$)/Demo/T_ROB1/Main.mod".
              program = PmOpDef.RCModeFolder + "/" +
                Machine.Project.ProjectName + "/" +
                robot.Task + "/" +
                robot.RapidProgram;
              // Replace mode swaps out any program already loaded in the task.
              task.LoadProgramFromFile(program, RapidLoadMode.Replace);
            }
            catch (Exception e)
            {
              // A failed load ends the whole start, and robots later in the collection are not
              // loaded.
              task.Dispose();
              Machine.ChangeState(StateID.Stopped);
              throw new Exception(string.Format("{0} '{1}'\n{2}",
        Machine.ResMan.GetString("OPTPM_PROJ_FTOLOADRAPID"),
        robot.RapidProgram, e.Message));
            }
            // Each loaded robot adds one second, so three robots delay the start by about 3.2
            // seconds including the pause below.
            System.Threading.Thread.Sleep(1000);
            task.Dispose();
            task = null;
          }
        }
      }
      System.Threading.Thread.Sleep(200);
      {
        try
        {
          result = Machine.Project.Controller.Rapid.Start();
          if (result == StartResult.Ok)
          {
            // RAPID has been started but not yet reported as running; StartPMRC waits for the
            // Running event.
            _bPreparedToStartPMRC = true;
          }
          else
          {
            // The catch below goes to Stopped and adds the failure text.
            throw new Exception(string.Format("({0})", result));
          }
        }
        catch (Exception e)
        {
          Machine.ChangeState(StateID.Stopped);
          throw new Exception(string.Format("{0}\n{1}",
            Machine.ResMan.GetString("OPTPM_PROJ_FTOSTARTRAPID"), e.Message));
        }
      }
    }
    /// <summary>
    /// This function is called when a RapidExecutionChanged message is posted
    /// </summary>
    /// <param name="e">Contains the new rapid execution status.</param>
    public override void OnRapidExecutionChanged(
      ExecutionStatusChangedEventArgs e)
    {
      // The PMRC start waits until RAPID reports Running after a successful Start.
      if ((_bPreparedToStartPMRC == true) &&
           (e.NewStatus == ExecutionStatus.Running))
      {
        StartPMRC();
      }

      // Reached after the Stop issued by Execute, so programs are loaded only once RAPID has
      // stopped.
      if ((_bPreparedToStartRapid == true) &&
           (e.NewStatus == ExecutionStatus.Stopped))
      {
        StartRapid();
      }
    }
    /// <summary>
    /// This function is called when a PMRCProjectStatus message is posted.
    /// </summary>
    /// <param name="e">Contains the new state of the PMRC.</param>
    public override void OnPMRCProjectStateChanged(PmUplink.ProjectStateEventArgs e)
    {
      switch (e.State)
      {
        // On a PMRC error RAPID is stopped too if it runs. A failing stop is ignored, so the move
        // to Stopped still happens.
        case PMRC_PROJECT_STATE.PMRC_PROJECT_ERROR:
          {
            ExecutionStatus execStatus = Machine.Project.Controller.Rapid.ExecutionStatus;
            if (execStatus == ExecutionStatus.Running)
            {
              try
              {
                Machine.Project.Controller.Rapid.Stop(StopMode.Immediate);
              }
              catch (Exception)
              {
              }
            }
          }
          Machine.ChangeState(StateID.Stopped);
          break;
        case PMRC_PROJECT_STATE.PMRC_PROJECT_STOPPED:
          Machine.ChangeState(StateID.Stopped);
          break;
        case PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING:
          Machine.ChangeState(StateID.Running);
          break;
      }
    }
    /// <summary>
    /// This function is called when a StartProject message is posted.
    /// </summary>
    public override void StartProject()
    {
      // A repeated StartProject in this state runs the whole start order again.
      Execute();
    }
    /// <summary>
    /// This function is called when a StopProject message is posted.
    /// </summary>
    public override void StopProject()
    {
      // Stopping can be requested before the start has completed.
      Machine.ChangeState(StateID.Stopping);
    }
    #endregion
  }
}
