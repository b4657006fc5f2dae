using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;

  /// <summary>
  /// Class StoppingState.
  /// </summary>
  internal class StoppingState : ProjectState
  {
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="StoppingState">StoppingState</see> class.
    /// </summary>
    /// <param name="machine">Contains the <see cref="StateMachine">StateMachine </see> which
    /// holds the state.</param>
    public StoppingState(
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
        return StateID.Stopping;
      }
    }

    /// <summary>
    /// This function is called from the StateMachine when an Execute
    /// message is posted.
    /// </summary>
    public override void Execute()
    {
      // Cleared when a RAPID stop is issued. The PMRC stop then comes from OnRapidExecutionChanged
      // once RAPID reports Stopped, so RAPID halts before the PMRC is asked.
      bool bStopPMRC = true;

      //is rapid required to run a project?      
      if (Machine.Project.RapidRequired)
      {
        ExecutionStatus execStatus = Machine.Project.Controller.Rapid.ExecutionStatus;
        if (execStatus == ExecutionStatus.Running)
        {

          //stop normally - state transition will take place in OnRapidExecutionChanged
          try
          {
            Machine.Project.Controller.Rapid.Stop(StopMode.Immediate);
            bStopPMRC = false;
          }
          catch (Exception e)
          {
            // The machine stays in Stopping and no PMRC stop is requested. The error is reported
            // through StateError.
            throw e;
          }
        }
      }
      if (bStopPMRC)
      {
        StopPMRC();
      }
    }

    /// <summary>
    /// StopPMRC function to stop the PMRC
    /// </summary>
    protected void StopPMRC()
    {
      //stop pmrc - state transition will take place in OnPMRCProjectStateChanged
      Machine.Project.Downlink.RequestProjectStop();
    }

    /// <summary>
    /// This function is called when a RapidExecutionChanged message is posted
    /// </summary>
    /// <param name="e">Contains the new rapid execution status.</param>
    public override void OnRapidExecutionChanged(
      ExecutionStatusChangedEventArgs e)
    {
      // Every Stopped event in this state requests a PMRC stop, including ones after the first
      // request.
      if (ExecutionStatus.Stopped == e.NewStatus)
      {
        StopPMRC();
      }
    }
    /// <summary>
    /// This function is called when a StopProject message is posted.
    /// </summary>
    public override void StopProject()
    {
      // A second stop request skips waiting for the PMRC and goes straight to Stopped.
      Machine.ChangeState(StateID.Stopped);
    }

    /// <summary>
    /// This function is called when a PMRCProjectStatus message is posted.
    /// </summary>
    /// <param name="e">Contains the new state of the PMRC.</param>
    public override void OnPMRCProjectStateChanged(PmUplink.ProjectStateEventArgs e)
    {
      switch (e.State)
      {
        case PMRC_PROJECT_STATE.PMRC_PROJECT_ERROR:
          Machine.ChangeState(StateID.Stopped);
          break;
        case PMRC_PROJECT_STATE.PMRC_PROJECT_STOPPED:
          Machine.ChangeState(StateID.Stopped);
          break;
        case PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING:
          // Running reports are ignored while the stop is pending.
          break;
      }
    }
    #endregion
  }
}
