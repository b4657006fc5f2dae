using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;
  using System.Collections.Generic;
  using System.Threading;
  using DRAVEVIO.Robotics.Tps.Resources;

  /// <summary>
  /// Used to access the StateMachine.
  /// </summary>
  /// <param name="sender">The sender.</param>
  /// <param name="e">The <see cref="StateErrorArgs">StateErrorArgs </see> instance containing the event
  /// data.</param>
  public delegate void StateErrorEventHandler(object sender, StateErrorArgs e);

  /// <summary>
  /// Used to access the StateMachine.
  /// </summary>
  /// <param name="e">The <see cref="StateUpdateArgs">StateUpdateArgs </see> instance containing the event
  /// data.</param>
  public delegate void StateUpdateEventHandler(StateUpdateArgs e);

  /// <summary>
  /// Class StateMachine.
  /// </summary>
  internal class StateMachine : IDisposable
  {
    #region Members
    private Thread _workerThread;
    private PmProject _PmProject;
    private AutoResetEvent _messageEvent;
    private Queue<StateMessage> _messageQueue;

    private ProjectState _currentState;
    private List<ProjectState> _states;
    private bool _threadRun;

    private TpsResourceManager _ResMan;
    #endregion

    #region Public Events
    /// <summary>
    /// Occurs when a state error had occured.
    /// </summary>
    public event StateErrorEventHandler StateError;

    /// <summary>
    /// Occurs when a state changed.
    /// </summary>
    public event StateUpdateEventHandler StateChanged;
    #endregion

    #region Construction

    /// <summary>
    /// Initializes a new instance of the
    /// <see cref="StateMachine">StateMachine </see> class.
    /// </summary>
    /// <param name="project">The project.</param>
    /// <param name="ResMan">The ResMan instance.</param>
    public StateMachine(PmProject project, TpsResourceManager ResMan)
    {
      _ResMan = ResMan;

      _PmProject = project;

      // Auto-reset, so several posts before the worker wakes collapse into one signal; Run
      // therefore drains the whole queue on each wake.
      _messageEvent = new AutoResetEvent(false);
      _messageQueue = new Queue<StateMessage>();

      // Every StateID passed to ChangeState needs an entry here. An ID with no entry is ignored
      // without notice.
      _states = new List<ProjectState>(10);
      _states.Add(new EmptyState(this));
      _states.Add(new StoppedState(this));
      _states.Add(new StartupState(this));
      _states.Add(new RunningState(this));
      _states.Add(new StoppingState(this));
      _states.Add(new RapidStoppedState(this));
      _states.Add(new RestartRapidState(this));

      // Set before the worker starts so _currentState is never null when a message is handled.
      // This runs the Empty state's Enter and Execute on the constructing thread, before any
      // handler can subscribe.
      ChangeState(StateID.Empty);
      _threadRun = true;
      // A foreground thread; it keeps running until Dispose clears _threadRun.
      _workerThread = new Thread(new ThreadStart(this.Run));
      _workerThread.Start();
    }
    #endregion

    #region Message Functions
    /// <summary>
    /// Gets the resource manager used for strings in the state machine.
    /// </summary>
    /// <value>The resource manager.</value>
    public TpsResourceManager ResMan
    {
      get
      {
        return _ResMan;
      }
    }
    /// <summary>
    /// Gets the project.
    /// </summary>
    /// <value>The project.</value>
    public PmProject Project
    {
      get
      {
        return _PmProject;
      }
    }
    /// <summary>
    /// Gets the state.
    /// </summary>
    /// <value>The state.</value>
    public StateID State
    {
      get
      {
        return _currentState.ID;
      }
    }
    /// <summary>
    /// Changes the state machine to a new state.
    /// </summary>
    /// <param name="newState">The new state ID for the state machine.</param>
    internal void ChangeState(StateID newState)
    {
      // Linear search by ID; the first match wins.
      foreach (ProjectState state in _states)
      {
        if (state.ID == newState)
        {
          _currentState = state;

          // Listeners hear of a state before it is entered. When Execute itself calls ChangeState,
          // they see the outer state first, then the inner one. Exceptions from listeners are not
          // caught here.
          if (StateChanged != null)
          {
            StateChanged(
              new StateUpdateArgs(_currentState.ID));
          }

          try
          {
            _currentState.Enter();
            _currentState.Execute();
          }
          catch (Exception ex)
          {
            // Errors from Enter or Execute end here and are reported with the Execute action, so
            // the caller of ChangeState never sees them.
            if (StateError != null)
            {
              StateError(this,
                new StateErrorArgs(ex.Message, StateMsgType.Execute, ResMan));
            }
          }
          break;
        }
      }
    }
    /// <summary>
    /// Releases unmanaged and - optionally - managed resources
    /// </summary>
    public void Dispose()
    {
      if (_workerThread != null)
      {
        // The worker leaves its loop after finishing the current batch and releases the wait
        // handle as it leaves. Dispose does not wait for that.
        lock (_messageQueue)
        {
          _threadRun = false;
          _messageEvent.Set();
        }
        _workerThread = null;
      }
    }
    /// <summary>
    /// Posts a message to the state machine.
    /// </summary>
    /// <param name="msg">The state message.</param>
    protected void PostMessage(StateMessage msg)
    {
      // Signalled inside the lock so the worker cannot miss a message added while it drains.
      lock (_messageQueue)
      {
        _messageQueue.Enqueue(msg);
        _messageEvent.Set();
      }
    }
    /// <summary>
    /// Runs the project state machine
    /// </summary>
    private void Run()
    {
      while (_threadRun)
      {
        _messageEvent.WaitOne();
        StateMessage msg;
        // The lock is held while messages are handled, so posts from other threads wait until the
        // batch ends. Posts made from a handler re-enter the lock and are handled in the same
        // drain.
        lock (_messageQueue)
        {
          while (_messageQueue.Count > 0)
          {
            msg = _messageQueue.Dequeue();
            // Messages reach the current state in the order they were posted.
            HandleMessage(msg);
          }
        }
      }
      // Taken under the lock, so Dispose has signalled before the handle is closed.
      lock (_messageQueue)
      {
        _messageEvent.Close();
      }
    }

    /// <summary>
    /// Handles the messages.
    /// </summary>
    /// <param name="msg">The message.</param>
    private void HandleMessage(
      StateMessage msg)
    {
      try
      {
        switch (msg.Type)
        {
          case StateMsgType.StartProject:
            OnStartProject();
            break;
          case StateMsgType.StopProject:
            OnStopProject();
            break;
          case StateMsgType.RestartRapid:
            OnRestartRapid();
            break;
          case StateMsgType.RapidExecution:
            OnRapidExecutionChanged((ExecutionStatusChangedEventArgs)msg.Argument);
            break;
          case StateMsgType.PMRCProjStatus:
            OnPMRCProjectStateChanged((PmUplink.ProjectStateEventArgs)msg.Argument);
            break;
        }
      }
      catch (Exception ex)
      {
        // Reported with the message type, so StateErrorArgs.Error picks the start or stop text for
        // those two.
        if (StateError != null)
        {
          StateError(this, new StateErrorArgs(ex.Message, msg.Type, ResMan));
        }
      }
    }

    /// <summary>
    /// Opens the project in the PmProject.
    /// </summary>
    /// <param name="name">The name of the project.</param>
    public void OpenProject(string name)
    {
      try
      {
        // Runs on the caller's thread, not through the queue.
        _currentState.OpenProject(name);
      }
      catch (Exception ex)
      {
        // Exceptions whose message starts with the 10 characters "PickMaster" pass through.
        // Anything else is replaced by a message with that prefix, so callers always see it.
        if (String.Compare(ex.Message, 0, "PickMaster", 0, 10) == 0)
          throw ex;
        throw new Exception(
            string.Format("{0}{1}", "PickMaster\n", "StateMachine.OpenProject failed\n"));
      }
    }
    /// <summary>
    /// Posts a start project message to the project.
    /// </summary>
    public void StartProject()
    {
      // Only queuing happens on the caller's thread. Errors from handling the start arrive later
      // through StateError.
      try
      {
        StateMessage msg = new StateMessage(StateMsgType.StartProject);
        PostMessage(msg);
      }
      catch (Exception ex)
      {
        if (String.Compare(ex.Message, 0, "PickMaster", 0, 10) == 0)
          throw ex;
        throw new Exception(
            string.Format("{0}{1}", "PickMaster\n", "StateMachine.StartProject failed\n"));
      }
    }
    /// <summary>
    /// Posts a stop project message to the project
    /// </summary>
    public void StopProject()
    {
      try
      {
        StateMessage msg = new StateMessage(StateMsgType.StopProject);
        PostMessage(msg);
      }
      catch (Exception ex)
      {
        if (String.Compare(ex.Message, 0, "PickMaster", 0, 10) == 0)
          throw ex;
        throw new Exception(
            string.Format("{0}{1}", "PickMaster\n", "StateMachine.StopProject failed\n"));
      }
    }
    /// <summary>
    /// Sends a request to restart rapid.
    /// </summary>
    public void RestartRapid()
    {
      try
      {
        StateMessage msg = new StateMessage(StateMsgType.RestartRapid);
        PostMessage(msg);
      }
      catch (Exception ex)
      {
        if (String.Compare(ex.Message, 0, "PickMaster", 0, 10) == 0)
          throw ex;
        throw new Exception(
            string.Format("{0}{1}", "PickMaster\n", "StateMachine.RestartRapid failed\n"));
      }
    }

    /// <summary>
    /// Executes the project.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="e">The <see cref="System.EventArgs">EventArgs </see> instance containing the event
    /// data.</param>
    public void RapidExecutionChanged(object sender,
        ExecutionStatusChangedEventArgs e)
    {
      try
      {
        // Runs on the thread that raises the controller event. The state sees the event later, on
        // the worker thread.
        StateMessage msg = new StateMessage(StateMsgType.RapidExecution, e);
        PostMessage(msg);
      }
      catch (Exception ex)
      {
        if (String.Compare(ex.Message, 0, "PickMaster", 0, 10) == 0)
          throw ex;
        throw new Exception(
            string.Format("{0}{1}", "PickMaster\n", "StateMachine.RapidExecutionChanged failed\n"));
      }
    }
    /// <summary>
    /// PMRCs the project state changed.
    /// </summary>
    /// <param name="e">The <see cref="PmUplink.ProjectStateEventArgs">ProjectStateEventArgs </see> instance
    /// containing the event data.</param>
    public void PMRCProjectStateChanged(PmUplink.ProjectStateEventArgs e)
    {
      try
      {
        StateMessage msg = new StateMessage(StateMsgType.PMRCProjStatus, e);
        PostMessage(msg);
      }
      catch (Exception ex)
      {
        if (String.Compare(ex.Message, 0, "PickMaster", 0, 10) == 0)
          throw ex;
        throw new Exception(
            string.Format("{0}{1}", "PickMaster\n", "StateMachine.PMRCProjectStateChanged failed\n"));
      }

    }
    #endregion

    #region State Functions

    /// <summary>
    /// Executes the start project.
    /// </summary>
    protected void OnStartProject()
    {
      _currentState.StartProject();
    }

    /// <summary>
    /// Executes the stop project.
    /// </summary>
    protected void OnStopProject()
    {
      _currentState.StopProject();
    }

    /// <summary>
    /// Executes the restart rapid.
    /// </summary>
    protected void OnRestartRapid()
    {
      _currentState.RestartRapid();
    }

    /// <summary>
    /// Executes the rapid program.
    /// </summary>
    /// <param name="e">The <see cref="ExecutionStatusChangedEventArgs">ExecutionStatusChangedEventArgs </see> instance containing the event
    /// data.</param>
    protected void OnRapidExecutionChanged(ExecutionStatusChangedEventArgs e)
    {
      _currentState.OnRapidExecutionChanged(e);
    }

    /// <summary>
    /// Executes the PMRC project.
    /// </summary>
    /// <param name="e">The <see cref="PmUplink.ProjectStateEventArgs">ProjectStateEventArgs </see> instance
    /// containing the event data.</param>
    protected void OnPMRCProjectStateChanged(PmUplink.ProjectStateEventArgs e)
    {
      _currentState.OnPMRCProjectStateChanged(e);
    }

    #endregion
  }
}
