/*
 * Tests starting and stopping a project together with RAPID execution, and how project-state
 * replies from the kernel move the project through its states. StartDemo opens Demo, turns motors
 * on, starts the project, takes the start-project command, replies Running and waits for the
 * Running state. Reaches compares only the last state that StateChanged reported, and the States
 * list keeps the whole sequence. Later tests stop RAPID or the project from there, or send kernel
 * replies while the project is Empty or Stopped.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using DRAVEVIO.Robotics.Controllers;
  using DRAVEVIO.Robotics.Controllers.RapidDomain;
  using Xunit;

  public class StartStopTests : KernelTest
  {
    private Rapid Rapid
    {
      get { return Project.Controller.Rapid; }
    }

    /// <summary>
    /// Tests that need a running Demo call this first. It fails the test if Running is not reached
    /// within the default wait.
    /// </summary>
    private void StartDemo()
    {
      Project.OpenProject("Demo");
      Project.Controller.State = ControllerState.MotorsOn;
      Project.StartProject();
      Assert.Equal("Demo", Kernel.Receive<PMRC_COMMAND_START_PROJECT_PARAM_1>().project_name.@string);
      Kernel.ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING, "Demo");
      Assert.True(Reaches(StateID.Running));
    }

    [Fact]
    public void StartWithMotorsOffIsRefused()
    {
      Project.OpenProject("Demo");
      // Motors are off here, because only StartDemo turns them on. The refusal comes through
      // StateError instead of an exception, and no command is sent.
      Project.StartProject();

      StateErrorArgs error = FirstError();
      Assert.Equal("Failed to start the project", error.Error);
      Assert.Equal("The controller is not in motors on", error.Message);
      Assert.Equal(StateID.Stopped, Project.CurrentState);
      Assert.Null(Kernel.TryReceive(300));
    }

    [Fact]
    public void StartLoadsRapidStartsItAndRunsOnKernelReply()
    {
      StartDemo();

      Assert.Equal(ExecutionStatus.Running, Rapid.ExecutionStatus);
      // The exact order of states: Stopped from opening, Startup from StartProject, and Running
      // from the kernel's reply.
      Assert.Equal(new[] { StateID.Stopped, StateID.Startup, StateID.Running }, States.ToArray());
      Assert.Equal("PickMaster - Demo: Running", Project.CaptionText(""));
    }

    [Fact]
    public void StartWithoutRapidSendsStartProjectAtOnce()
    {
      // Manual needs no RAPID, so the start command is sent at once even with motors off. The
      // state stays Startup until the kernel replies.
      Project.OpenProject("Manual");
      Project.StartProject();

      Assert.Equal("Manual", Kernel.Receive<PMRC_COMMAND_START_PROJECT_PARAM_1>().project_name.@string);
      Assert.Equal(ExecutionStatus.Stopped, Rapid.ExecutionStatus);
      Assert.Equal(StateID.Startup, Project.CurrentState);
    }

    [Fact]
    public void StopStopsRapidThenProject()
    {
      StartDemo();

      // Stopping stops RAPID and sends STOP_PROJECT, and the project stays in Stopping until the
      // kernel reports Stopped.
      Project.StopProject();
      Assert.IsType<PMRC_COMMAND_STOP_PROJECT_PARAM_1>(Kernel.TryReceive(5000));
      Assert.Equal(ExecutionStatus.Stopped, Rapid.ExecutionStatus);
      Assert.Equal(StateID.Stopping, Project.CurrentState);
      Kernel.ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_STOPPED, "Demo");

      Assert.True(Reaches(StateID.Stopped));
    }

    [Fact]
    public void RapidStopPausesAndRestartRapidRunsAgain()
    {
      StartDemo();

      // A RAPID stop from outside pauses the project, and the caption shows Paused.
      Rapid.Stop(StopMode.Immediate);
      Assert.True(Reaches(StateID.RapidStopped));
      Assert.Equal("PickMaster - Demo: Paused", Project.CaptionText(""));

      // RestartRapid passes through the RestartRapid state on its way back to Running.
      Project.RestartRapid();
      Assert.True(Reaches(StateID.Running));
      Assert.Equal(ExecutionStatus.Running, Rapid.ExecutionStatus);
      Assert.Contains(StateID.RestartRapid, States);
    }

    [Fact]
    public void RestartRapidWithMotorsOffFallsBackToRapidStopped()
    {
      StartDemo();
      Rapid.Stop(StopMode.Immediate);
      Assert.True(Reaches(StateID.RapidStopped));
      // Motors off makes the RAPID restart fail, and the project falls back to RapidStopped.
      Project.Controller.State = ControllerState.MotorsOff;

      Project.RestartRapid();

      Assert.StartsWith("Failed to start RAPID", FirstError().Message);
      Assert.Equal(StateID.RapidStopped, Project.CurrentState);
    }

    [Fact]
    public void KernelRunningWhileEmptyJoinsProjectPausedWhenRapidStopped()
    {
      // No project is open here. The kernel's report makes the library load Demo, and because
      // RAPID is not running the project lands in RapidStopped.
      Kernel.ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING, "Demo");

      Assert.True(Reaches(StateID.RapidStopped));
      Assert.Equal("Demo", Project.ProjectName);
      Assert.Single(Project.FlowCollection);
    }

    [Fact]
    public void KernelRunningWhileStoppedJoinsProject()
    {
      Project.OpenProject("Manual");
      Kernel.ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING, "Demo");

      // Running is entered once, after the project is loaded.
      Assert.True(Reaches(StateID.Running));
      lock (States) Assert.Equal(new[] { StateID.Stopped, StateID.Running }, States.ToArray());
      Assert.Equal("Demo", Project.ProjectName);

      // Every flow of the joined project is asked for its state and stops after its cycle.
      Assert.Equal(1, Kernel.Receive<PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1>().context_index);
      // After joining a running project, a flow stop uses stop-after-cycle.
      Project.RequestFlowStop("Flow1");
      PMRC_COMMAND_STOP_CONTEXT_PARAM_1 stop = Kernel.Receive<PMRC_COMMAND_STOP_CONTEXT_PARAM_1>();
      Assert.Equal(PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_AFTER_CURRENT_CYCLE, stop.stop_type);
    }

    [Fact]
    public void KernelRunningAMissingProjectIsReportedWhileEmptyOrStopped()
    {
      // From Empty, an unknown project named by the kernel is reported through StateError, and the
      // state stays Empty.
      Kernel.ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING, "Missing");
      Assert.Contains("Cannot read file FpSetup.xml", FirstError().Message);
      Assert.Equal(StateID.Empty, Project.CurrentState);

      Project.OpenProject("Manual");
      // From Stopped, the same report also drops the open project to Empty, and Running is never
      // entered.
      Kernel.ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_RUNNING, "Missing");
      Assert.True(Kernel.WaitFor(() => { lock (Errors) return Errors.Count == 2; }));
      Assert.Equal(StateID.Empty, Project.CurrentState);
      lock (States) Assert.DoesNotContain(StateID.Running, States);
    }

    [Fact]
    public void KernelErrorDuringStartupStopsRapidAndProject()
    {
      Project.OpenProject("Demo");
      Project.Controller.State = ControllerState.MotorsOn;
      Project.StartProject();
      Kernel.Receive<PMRC_COMMAND_START_PROJECT_PARAM_1>();

      // An error reply during startup stops both RAPID and the project.
      Kernel.ReplyProjectState(PMRC_PROJECT_STATE.PMRC_PROJECT_ERROR, "Demo");

      Assert.True(Reaches(StateID.Stopped));
      Assert.Equal(ExecutionStatus.Stopped, Rapid.ExecutionStatus);
    }
  }
}
