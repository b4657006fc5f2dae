/*
 * Defines the uplink maximum data size as a constant, read through the type without needing an
 * instance.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
  /// <summary>
  /// Class Constants_uplink_d.
  /// </summary>
  public sealed class Constants_uplink_d
  {
    /// <summary></summary>
    public const int uplink_max_data_size = 10000;
    /// <summary>
    /// The class has no instance state, so a constructed object carries nothing.
    /// </summary>
    public Constants_uplink_d()
    {
    }
  }
}
