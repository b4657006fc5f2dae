namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Enum PMRC_CLIENT_VERSION
  /// </summary>
  public enum PMRC_CLIENT_VERSION
  {
    /// <summary></summary>
    PMRC_PM_OLD_VERSION = 0, 
    /// <summary></summary>
    PMRC_PM_5_00 = 500,
    /// <summary></summary>
    PMRC_PM_5_01 = 501,
    /// <summary></summary>
    PMRC_PM_LATEST_VERSION = PMRC_PM_5_01
  }
}
