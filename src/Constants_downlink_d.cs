/*
 * Holds the byte limit that CreateDownLinkMessage checks header plus payload against.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
	public sealed class Constants_downlink_d
	{
		public Constants_downlink_d() {}
		public const int downlink_max_data_size = 10000;
	}
}
