namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Used to inform of changes in the project state.
  /// </summary>
  /// <param name="sender">The sender.</param>
  /// <param name="e">The <see cref="PmProject.ErrorRecEventArgs">ErrorRecEventArgs </see> instance containing the event
  /// data.</param>
  public delegate void ErrorRecoveryEventHandler(object sender, PmProject.ErrorRecEventArgs e);
}
