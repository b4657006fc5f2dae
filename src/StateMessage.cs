namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;

  /// <summary>
  /// Class StateMessage.
  /// </summary>
  internal class StateMessage
  {
    #region Members
    /// <summary>
    /// Holds the message type.
    /// </summary>
    private StateMsgType type;

    /// <summary>
    /// Contains the arguments for the message.
    /// </summary>
    private EventArgs e;
    #endregion

    #region Construction
    /// <summary>
    /// Initializes a new instance of the
    /// <see cref="StateMessage">StateMessage </see> class.
    /// </summary>
    /// <param name="type">The state msg type.</param>
    public StateMessage(StateMsgType type)
    {
      this.type = type;
      // Start, stop and restart messages carry no arguments.
      e = null;
    }
    /// <summary>
    /// Initializes a new instance of the
    /// <see cref="StateMessage">StateMessage </see> class.
    /// </summary>
    /// <param name="type">The state msg type.</param>
    /// <param name="e">The event argument.</param>
    public StateMessage(StateMsgType type, EventArgs e)
    {
      this.type = type;
      // HandleMessage casts this by type. RapidExecution needs ExecutionStatusChangedEventArgs and
      // PMRCProjStatus needs PmUplink.ProjectStateEventArgs. Any other object fails the cast and
      // is reported through StateError.
      this.e = e;
    }
    #endregion
    #region Properties
    /// <summary>
    /// Gets the type.
    /// </summary>
    /// <value>The type.</value>
    public StateMsgType Type
    {
      get
      {
        return type;
      }
    }

    /// <summary>
    /// Gets the argument.
    /// </summary>
    /// <value>The arg.</value>
    public EventArgs Argument
    {
      get
      {
        return e;
      }
    }
    #endregion

  }
}
