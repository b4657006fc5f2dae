namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;

  /// <summary>
  /// Class StateUpdateArgs.
  /// </summary>
  public class StateUpdateArgs : EventArgs
  {
    #region PublicMembers
    private StateID _stateId;

    /// <summary>
    /// Initializes a new instance of the
    /// <see cref="StateUpdateArgs">StateUpdateArgs </see> class.
    /// </summary>
    /// <param name="id"></param>
    public StateUpdateArgs(StateID id)
    {
      // Raised by ChangeState before the new state's Enter and Execute run, so the machine may
      // already have moved on when this is handled.
      _stateId = id;
    }
    #endregion
    #region Properties
    /// <summary>
    /// Gets the state.
    /// </summary>
    /// <value>The state.</value>
    public StateID State
    {
      get
      {
        return _stateId;
      }
    }
    #endregion
  }
}
