namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Enum DOWNLINK_DID
  /// </summary>
  public enum DOWNLINK_DID
  {
    /// <summary>
    /// The pevent t s_ did
    /// </summary>
    PEVENTTS_DID = 1, 
    /// <summary>
    /// The pevent t s_ lo w_ did
    /// </summary>
    PEVENTTS_LOW_DID 
  }
}
