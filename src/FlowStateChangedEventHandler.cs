namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Called when the flow state has changed
  /// </summary>
  /// <param name="sender">The sender.</param>
  /// <param name="e">The <see cref="PmProject.FlowStateEventArgs">FlowStateEventArgs </see> instance containing the event
  /// data.</param>
  public delegate void FlowStateChangedEventHandler(object sender, PmProject.FlowStateEventArgs e);
}
