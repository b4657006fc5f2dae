using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Class RunningState.
  /// </summary>
  internal class RunningState : ProjectState
  {

    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="RunningState">RunningState</see> class.
    /// </summary>
    /// <param name="machine">Contains the <see cref="StateMachine">StateMachine </see> which
    /// holds the state.</param>
    public RunningState(
      StateMachine machine) : 
        base(machine)
    {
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
        return StateID.Running;
      }
    }
    /// <summary>
    /// This function is called when a StartProject message is posted.
    /// </summary>
    public override void StartProject()
    {
    }

    /// <summary>
    /// This function is called when a StopProject message is posted.
    /// </summary>
    public override void StopProject()
    {
      // Stopping's Execute halts RAPID first when it is required and running, then asks the PMRC
      // to stop.
      Machine.ChangeState(StateID.Stopping);
    }

    /// <summary>
    /// This function is called when a RapidExecutionChanged message is posted
    /// </summary>
    /// <param name="e">Contains the new rapid execution status.</param>
    public override void OnRapidExecutionChanged(
      ExecutionStatusChangedEventArgs e)
    {
      // RAPID stopping alone does not end the project. RapidStopped waits for a restart or a stop
      // request, and no request goes to the PMRC here.
      if (ExecutionStatus.Stopped == e.NewStatus)
      {
        Machine.ChangeState(StateID.RapidStopped);
      }
    }
    /// <summary>
    /// This function is called when a PMRCProjectStatus message is posted.
    /// </summary>
    /// <param name="e">Contains the new state of the PMRC.</param>
    public override void OnPMRCProjectStateChanged(PmUplink.ProjectStateEventArgs e)
    {
      // Either a PMRC error or a PMRC stop ends the project. RAPID is not stopped from this state.
      switch (e.State)
      {
        case PMRC_PROJECT_STATE.PMRC_PROJECT_ERROR:
          Machine.ChangeState(StateID.Stopped);
          break;
        case PMRC_PROJECT_STATE.PMRC_PROJECT_STOPPED:
          Machine.ChangeState(StateID.Stopped);
          break;
        case PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING:
          // Already running, so nothing to do.
          break;
      }
    }
    #endregion
  }
}
