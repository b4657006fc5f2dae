namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  using System;
  using DRAVEVIO.Robotics.Tps.Resources;

  /// <summary>
  /// Class StateErrorArgs.
  /// </summary>
  public class StateErrorArgs : EventArgs
  {
    #region Members
    private string _msg;
    private StateMsgType _action;

    private TpsResourceManager _ResMan;

    #endregion

    #region Construction
    /// <summary>
    /// Initializes a new instance of the
    /// <see cref="StateErrorArgs">StateErrorArgs </see> class.
    /// </summary>
    /// <param name="msg">The string message.</param>
    /// <param name="action">The state msg action.</param>
    /// <param name="ResMan">The ResMan instance.</param>
    public StateErrorArgs(
      string msg, StateMsgType action, TpsResourceManager ResMan)
    {
      _msg = msg;
      _action = action;
      // Kept so Error can look up its text when it is read rather than when the error is raised.
      _ResMan = ResMan;
    }
    #endregion

    #region Properties
    /// <summary>
    /// Gets the message.
    /// </summary>
    /// <value>The message.</value>
    public string Message
    {
      get
      {
        return _msg;
      }
    }
    /// <summary>
    /// Gets the action.
    /// </summary>
    /// <value>The action.</value>
    public StateMsgType Action
    {
      get
      {
        return _action;
      }
    }
    /// <summary>
    /// Gets the error string.
    /// </summary>
    /// <value>The error string.</value>
    public string Error
    {
      get
      {
        string strError;
        // StartProject and StopProject get their own text. Any other action, including Execute
        // from ChangeState, falls back to the general project error string. Message holds the
        // exception text.
        switch (_action)
        {
          case StateMsgType.StartProject:
            strError = _ResMan.GetString("OPTPM_PROJ_FTOSTARTPROJ");
            break;
          case StateMsgType.StopProject:
            strError = _ResMan.GetString("OPTPM_PROJ_FTOSTOPPROJ");
            break;
          default:
            strError = _ResMan.GetString("OPTPM_PROJ_ERROR");
            break;
        }

        return strError;
      }
    }
    #endregion
  }
}
