using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;

  /// <summary>
  /// Class RestartRapidState.
  /// </summary>
  internal class RestartRapidState : ProjectState
  {
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="RestartRapidState">RestartRapidState</see> class.
    /// </summary>
    /// <param name="machine">Contains the <see cref="StateMachine">StateMachine </see> which
    /// holds the state.</param>
    public RestartRapidState(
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
        return StateID.RestartRapid;
      }
    }

    /// <summary>
    /// This function is called from the StateMachine when an Execute
    /// message is posted.
    /// </summary>
    public override void Execute()
    {
      //start rapid
      StartResult result;

      try
      {
        // Called on entry through ChangeState, and the programs already loaded in the tasks are
        // reused.
        result = Machine.Project.Controller.Rapid.Start();
        if (result != StartResult.Ok)
        {
          // On failure the catch below falls back to RapidStopped, so another restart or a stop can
          // be requested. ChangeState reports the exception as an Execute error.
          throw new Exception(string.Format("({0})", result));
        }
      }
      catch (Exception e)
      {
        Machine.ChangeState(StateID.RapidStopped);
        throw new Exception(string.Format("{0}\n{1}",
              Machine.ResMan.GetString("OPTPM_PROJ_FTOSTARTRAPID"), e.Message));
      }
    }

    /// <summary>
    /// This function is called when a RapidExecutionChanged message is posted
    /// </summary>
    /// <param name="e">Contains the new rapid execution status.</param>
    public override void OnRapidExecutionChanged(
      ExecutionStatusChangedEventArgs e)
    {
      if (ExecutionStatus.Running == e.NewStatus)
      {
        // Only a Running report completes the restart; other statuses leave the state as it is.
        Machine.ChangeState(StateID.Running);
      }
    }
    #endregion
  }
}
