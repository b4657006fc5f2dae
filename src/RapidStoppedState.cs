using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Class RapidStoppedState.
  /// </summary>
  internal class RapidStoppedState : ProjectState
  {
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="RapidStoppedState">RapidStoppedState</see> class.
    /// </summary>
    /// <param name="machine">Contains the <see cref="StateMachine">StateMachine </see> which
    /// holds the state.</param>
    public RapidStoppedState(StateMachine machine)
      : base(machine)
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
        return StateID.RapidStopped;
      }
    }
    /// <summary>
    /// This function is called when a RapidExecutionChanged message is posted
    /// </summary>
    /// <param name="e">Contains the new rapid execution status.</param>
    public override void OnRapidExecutionChanged(
      ExecutionStatusChangedEventArgs e)
    {
      // Whatever started RAPID again, the machine returns to Running without restarting the PMRC.
      if (ExecutionStatus.Running == e.NewStatus)
      {
        Machine.ChangeState(StateID.Running);
      }
    }

    /// <summary>
    /// This function is called when a StopProject message is posted.
    /// </summary>
    public override void StopProject()
    {
      // RAPID is not reported running here, so Stopping sends the PMRC stop at once.
      Machine.ChangeState(StateID.Stopping);
    }

    /// <summary>
    /// This function is called when RestartRapid message is posted.
    /// </summary>
    public override void RestartRapid()
    {
      // RestartRapidState starts RAPID on entry without reloading the programs.
      Machine.ChangeState(StateID.RestartRapid);
    }
    #endregion
  }
}
