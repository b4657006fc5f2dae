namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Called when a flow request has failed
  /// </summary>
  public delegate void FlowRequestFailedEventHandler();
}
