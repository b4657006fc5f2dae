/*
 * Tests the flow-level traffic between the project and the kernel: commands to start and stop a
 * flow or job, requests for flow state, statistics, workarea, ack, recover and redo data, and how
 * context-state replies become flow and job states. Each test inherits a connected Project and
 * Kernel from KernelTest, and this constructor opens Demo with motors on. Most steps follow one
 * order: call a Request method, take the matching command with Kernel.Receive, answer with
 * Kernel.Reply, then poll with WaitFor until the event handler has stored what it got. Commands
 * for Flow1 carry context index 1.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster.Tests
{
  using System;
  using System.Collections.Generic;
  using DRAVEVIO.Robotics.Controllers;
  using Xunit;

  public class FlowTests : KernelTest
  {
    /// <summary>
    /// Filled by the FlowStateChanged handler, which runs on the uplink's thread, so every read and
    /// write goes through a lock on the list.
    /// </summary>
    private List<PmProject.FlowStateEventArgs> _flowStates = new List<PmProject.FlowStateEventArgs>();

    public FlowTests()
    {
      Project.OpenProject("Demo");
      // Motors must be on, because flow starts and recovery requests throw while they are off.
      Project.Controller.State = ControllerState.MotorsOn;
      Project.FlowStateChanged += (sender, e) => { lock (_flowStates) _flowStates.Add(e); };
    }

    /// <summary>
    /// Returns the first flow-state event raised after this reply, not just the latest one. For
    /// example, with three events already recorded it waits until there are more than three and
    /// returns index 3. The test fails if none arrives within WaitFor's default 5000 ms. The master
    /// batch id sent is always 42.
    /// </summary>
    private PmProject.FlowStateEventArgs ReplyContextState(short index, PMRC_CONTEXT_STATE state, PMRC_JOB_STATE jobState)
    {
      int count;
      // The count is read before the reply is written, so an event raised very quickly is still
      // counted as new.
      lock (_flowStates) count = _flowStates.Count;
      Kernel.ReplyContextState(index, state, jobState, 42);
      Assert.True(Kernel.WaitFor(() => { lock (_flowStates) return _flowStates.Count > count; }));
      lock (_flowStates) return _flowStates[count];
    }

    [Fact]
    public void FlowCommandsAreSentAndContextStateUpdatesTheFlow()
    {
      PmFlow flow = Project.FlowCollection.Item("Flow1");

      Project.RequestFlowStart("Flow1");
      PMRC_COMMAND_START_CONTEXT_PARAM_1 start = Kernel.Receive<PMRC_COMMAND_START_CONTEXT_PARAM_1>();
      Assert.Equal(1, start.context_index);
      Assert.Equal(PMRC_CONTEXT_START_TYPE.PMRC_START_CONTEXT, start.start_type);
      // A plain flow start sends batch -1, while a job start carries the batch the caller gives.
      Assert.Equal(-1, start.batch_id);

      PmProject.FlowStateEventArgs state = ReplyContextState(1, PMRC_CONTEXT_STATE.PMRC_CONTEXT_RUNNING, PMRC_JOB_STATE.PMRC_JOB_RUNNING);
      Assert.Equal("Flow1", state.Name);
      Assert.Equal(PmFlow.FlowStates.RUNNING, state.State);
      Assert.Equal(PmFlow.FlowStates.RUNNING, flow.State);
      Assert.Equal(PmFlow.JobStates.RUNNING, flow.JobState);
      // The 42 here is the batch id that the helper put in the reply.
      Assert.Equal(42, flow.MasterBatchId);

      // The arguments 7, 2 and 3 arrive as batch_id, start_layer and start_product, in that order.
      Project.RequestJobStart("Flow1", 7, 2, 3);
      PMRC_COMMAND_START_CONTEXT_PARAM_1 job = Kernel.Receive<PMRC_COMMAND_START_CONTEXT_PARAM_1>();
      Assert.Equal(PMRC_CONTEXT_START_TYPE.PMRC_START_CONTEXT_JOB, job.start_type);
      Assert.Equal(new[] { 7, 2, 3 }, new[] { job.batch_id, job.start_layer, job.start_product });

      Project.RequestFlowPalletStart("Flow1");
      // A pallet start sends the same start type as a flow start.
      Assert.Equal(PMRC_CONTEXT_START_TYPE.PMRC_START_CONTEXT, Kernel.Receive<PMRC_COMMAND_START_CONTEXT_PARAM_1>().start_type);

      // RequestFlowStop picks its stop type from StopOption, so the option must be set before the
      // request.
      flow.StopOption = PmFlow.StopOptions.STOP_END_OF_LAYER;
      Project.RequestFlowStop("Flow1");
      Assert.Equal(PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_AFTER_CURRENT_LAYER, Kernel.Receive<PMRC_COMMAND_STOP_CONTEXT_PARAM_1>().stop_type);

      // A job stop gives STOP_CONTEXT_JOB even though StopOption is still STOP_END_OF_LAYER.
      Project.RequestJobStop("Flow1");
      Assert.Equal(PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_JOB, Kernel.Receive<PMRC_COMMAND_STOP_CONTEXT_PARAM_1>().stop_type);
    }

    [Fact]
    public void StopOptionsMapToStopTypesAndUndoStartsAgain()
    {
      PmFlow flow = Project.FlowCollection.Item("Flow1");
      // Covers the remaining options. STOP_END_OF_LAYER is checked in the test above and UNDO
      // below, because UNDO sends no stop command.
      var expected = new Dictionary<PmFlow.StopOptions, PMRC_CONTEXT_STOP_TYPE>
      {
        { PmFlow.StopOptions.STOP_END_OF_CYCLE, PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_AFTER_CURRENT_CYCLE },
        { PmFlow.StopOptions.STOP_END_OF_PALLET, PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_AFTER_CURRENT_BATCH },
        { PmFlow.StopOptions.STOP_IMMEDIATELY, PMRC_CONTEXT_STOP_TYPE.PMRC_STOP_CONTEXT_IMMEDIATELY },
      };
      foreach (var option in expected)
      {
        flow.StopOption = option.Key;
        Project.RequestFlowStop("Flow1");
        Assert.Equal(option.Value, Kernel.Receive<PMRC_COMMAND_STOP_CONTEXT_PARAM_1>().stop_type);
      }

      // With UNDO, a stop request sends a start-context command for Flow1.
      flow.StopOption = PmFlow.StopOptions.UNDO;
      Project.RequestFlowStop("Flow1");
      Assert.Equal(1, Kernel.Receive<PMRC_COMMAND_START_CONTEXT_PARAM_1>().context_index);
    }

    [Fact]
    public void ContextStatesMapToFlowAndJobStates()
    {
      // The cast value 99 is not a named state, and it maps to NONE.
      var expected = new Dictionary<PMRC_CONTEXT_STATE, PmFlow.FlowStates>
      {
        { PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPING_IMMEDIATELY, PmFlow.FlowStates.STOPPED_IMMEDIATELY },
        { PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPING_AFTER_BATCH, PmFlow.FlowStates.STOPPING_AFTER_BATCH },
        { PMRC_CONTEXT_STATE.PMRC_CONTEXT_INTERNAL_ERROR, PmFlow.FlowStates.ERROR },
        { PMRC_CONTEXT_STATE.PMRC_CONTEXT_PROCESS_ERROR, PmFlow.FlowStates.PROCESS_ERROR },
        { PMRC_CONTEXT_STATE.PMRC_CONTEXT_INITED, PmFlow.FlowStates.INIT },
        { (PMRC_CONTEXT_STATE)99, PmFlow.FlowStates.NONE },
      };
      foreach (var state in expected)
      {
        // The job state is held at idle here, because only the flow state is compared.
        Assert.Equal(state.Value, ReplyContextState(1, state.Key, PMRC_JOB_STATE.PMRC_JOB_IDLE).State);
      }
      Assert.Equal(PmFlow.JobStates.STOPPING, ReplyContextState(1, PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPED, PMRC_JOB_STATE.PMRC_JOB_STOPPING).jobState);
      // An unnamed job state such as 7 becomes IDLE, whereas an unnamed context state became NONE
      // above.
      Assert.Equal(PmFlow.JobStates.IDLE, ReplyContextState(1, PMRC_CONTEXT_STATE.PMRC_CONTEXT_STOPPED, (PMRC_JOB_STATE)7).jobState);

      // No flow has context index 9. The event is still raised, with an empty name, state NONE and
      // batch id -1 instead of the 42 the kernel sent.
      PmProject.FlowStateEventArgs unknown = ReplyContextState(9, PMRC_CONTEXT_STATE.PMRC_CONTEXT_RUNNING, PMRC_JOB_STATE.PMRC_JOB_RUNNING);
      Assert.Equal("", unknown.Name);
      Assert.Equal(PmFlow.FlowStates.NONE, unknown.State);
      Assert.Equal(-1, unknown.masterBatchId);
    }

    [Fact]
    public void FlowStateAndStatisticsRequestsAddressTheFlow()
    {
      // The requested StateID travels as an int in user_data.
      Project.RequestFlowState("Flow1", StateID.Running);
      PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 state = Kernel.Receive<PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1>();
      Assert.Equal(1, state.context_index);
      Assert.Equal((int)StateID.Running, state.user_data);

      Project.RequestFlowStatistics("Flow1");
      Assert.Equal(1, Kernel.Receive<PMRC_COMMAND_GET_CONTEXT_STATISTICS_PARAM_1>().context_index);
    }

    [Fact]
    public void WorkareaAckRecoverAndRedoRepliesRaiseUplinkEvents()
    {
      // These locals are set by handlers on the uplink thread and polled by WaitFor, and each one
      // stays null until its event fires.
      PmUplink.WorkareaStateEventArgs workarea = null;
      PmUplink.AckDataEventArgs ack = null;
      PmUplink.ErrorRecDataArgs recover = null;
      PmUplink.RedoLastPickDataArgs redo = null;
      Project.Uplink.WorkareaState += e => workarea = e;
      Project.Uplink.AckData += e => ack = e;
      Project.Uplink.ErrorRecoveryData += (sender, e) => recover = e;
      Project.Uplink.RedoLastPickData += (sender, e) => redo = e;

      // Workarea and ack requests pass the index given as queue_index. Recover and redo requests
      // are addressed by flow name and send the flow's context index.
      Project.RequestWorkareaState(2);
      Assert.Equal(2, Kernel.Receive<PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1>().queue_index);
      PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 queue = new PMRC_EVENT_TGTQUEUE_STATE_PARAM_1();
      queue.queue_state = PMRC_TGTQUEUE_STATE.PMRC_TGTQUEUE_RUNNING;
      Kernel.Reply(queue);
      Assert.True(Kernel.WaitFor(() => workarea != null));
      Assert.Equal(PMRC_TGTQUEUE_STATE.PMRC_TGTQUEUE_RUNNING, workarea.State.queue_state);

      Project.RequestLastAckData(2);
      Assert.Equal(2, Kernel.Receive<PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1>().queue_index);
      PMRC_EVENT_ACK_DATA_PARAM_1 ackData = new PMRC_EVENT_ACK_DATA_PARAM_1();
      ackData.layer_number = 3;
      Kernel.Reply(ackData);
      Assert.True(Kernel.WaitFor(() => ack != null));
      Assert.Equal(3, ack.AckData.layer_number);

      Project.RequestRecoverData("Flow1");
      Assert.Equal(1, Kernel.Receive<PMRC_COMMAND_GET_RECOVER_DATA_PARAM_1>().context_index);
      PMRC_EVENT_RECOVER_DATA_PARAM_1 recoverData = new PMRC_EVENT_RECOVER_DATA_PARAM_1();
      recoverData.products_in_tool = 2;
      Kernel.Reply(recoverData);
      Assert.True(Kernel.WaitFor(() => recover != null));
      Assert.Equal(2, recover.ProductsInTool);

      Project.RequestRedoLastPickAllowed("Flow1");
      Assert.Equal(1, Kernel.Receive<PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1>().context_index);
      PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 redoData = new PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1();
      // An allowed value of 1 comes back as Enabled true.
      redoData.allowed = 1;
      Kernel.Reply(redoData);
      Assert.True(Kernel.WaitFor(() => redo != null));
      Assert.True(redo.Enabled);
    }

    [Fact]
    public void RestartErrorRestartsFlowOnlyWhenKernelAnswersOk()
    {
      int restarts = 0;
      string restarted = null;
      // Counts ErrorRecState events, so the test can show that a rejected restart raises none.
      Project.ErrorRecState += (sender, e) => { restarted = e.Name; restarts++; };

      Project.RequestFlowRestartError("Flow1", 2, PMRC_RESTART_ACTION.PMRC_RESTART_LAYER);
      PMRC_COMMAND_RESTART_ERROR_PARAM_1 restart = Kernel.Receive<PMRC_COMMAND_RESTART_ERROR_PARAM_1>();
      Assert.Equal(1, restart.context_index);
      Assert.Equal(PMRC_RESTART_ACTION.PMRC_RESTART_LAYER, restart.restart_action);
      // With one queue given, the second queue index is sent as -1.
      Assert.Equal(new short[] { 2, -1 }, new[] { restart.queue_index1, restart.queue_index2 });

      PMRC_EVENT_RESTART_RESP_PARAM_1 response = new PMRC_EVENT_RESTART_RESP_PARAM_1();
      response.context_index = 1;
      response.status = PMRC_STATUS.PMRC_STATUS_REJECT;
      Kernel.Reply(response);
      // After a REJECT, no command is sent within 500 ms and no event is raised.
      Assert.Null(Kernel.TryReceive(500));
      Assert.Equal(0, restarts);

      // The same response object is sent again with only its status changed. An OK leads to a
      // start-context command for index 1, followed by ErrorRecState with the flow's name.
      response.status = PMRC_STATUS.PMRC_STATUS_OK;
      Kernel.Reply(response);
      Assert.Equal(1, Kernel.Receive<PMRC_COMMAND_START_CONTEXT_PARAM_1>().context_index);
      Assert.True(Kernel.WaitFor(() => restarts == 1));
      Assert.Equal("Flow1", restarted);
    }

    [Fact]
    public void StartsAndRecoveryNeedMotorsOn()
    {
      // This overrides the motors-on state that the constructor set.
      Project.Controller.State = ControllerState.MotorsOff;
      Action[] requests =
      {
        () => Project.RequestFlowStart("Flow1"),
        () => Project.RequestFlowPalletStart("Flow1"),
        () => Project.RequestRecoverData("Flow1"),
        () => Project.RequestRedoLastPickAllowed("Flow1"),
      };
      foreach (Action request in requests)
      {
        // Assert.Throws needs the exact type Exception, not a subclass. Each request fails with
        // the same message.
        Assert.Contains("The controller is not in motors on", Assert.Throws<Exception>(request).Message);
      }
      // None of the refused requests wrote anything to the downlink.
      Assert.Null(Kernel.TryReceive(300));
    }

    [Fact]
    public void RequestsWithoutAnswerRaiseTheirFailedEvents()
    {
      // The kernel answers nothing, so each request raises its failed event once it times out. The
      // set stores each name once, and seven names are expected from six requests, because the
      // project-state request that the base constructor receives is also left unanswered.
      var failed = new HashSet<string>();
      Project.ProjectStateRequestFailed += () => { lock (failed) failed.Add("project"); };
      Project.FlowStartRequestFailed += () => { lock (failed) failed.Add("start"); };
      Project.JobStartRequestFailed += () => { lock (failed) failed.Add("job"); };
      Project.FlowStopRequestFailed += () => { lock (failed) failed.Add("stop"); };
      Project.FlowStateRequestFailed += () => { lock (failed) failed.Add("state"); };
      Project.FlowStatisticsRequestFailed += () => { lock (failed) failed.Add("statistics"); };
      Project.TuneDataRequestFailed += () => { lock (failed) failed.Add("tune"); };

      Project.RequestFlowStart("Flow1");
      Project.RequestJobStart("Flow1", 1, 0, 0);
      Project.RequestJobStop("Flow1");
      Project.RequestFlowState("Flow1", StateID.Running);
      Project.RequestFlowStatistics("Flow1");
      Project.ResetTuneValues();

      // The wait is 12000 ms, longer than the 5000 ms default. If it fails, the message lists the
      // names that did arrive.
      Assert.True(Kernel.WaitFor(() => failed.Count == 7, 12000), string.Join(",", failed));
    }
  }
}
