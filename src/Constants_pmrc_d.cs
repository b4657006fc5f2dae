/*
 * Fixed limits, persistent-variable names and sentinel values of the pmrc message interface, kept
 * as compile-time constants for the other message classes to share.
 */
namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    /// <summary>
    /// Constants of the pmrc message interface.
    /// </summary>
    public sealed class Constants_pmrc_d
    {
        public const short pmrc_max_number_of_quues = 25;
        public const short pmrc_max_number_of_pumps = 25;
        public const short pmrc_max_number_of_tgtlists_per_pumps = 25;
        public const short pmrc_max_number_of_contexts = 25;
        public const short pmrc_max_number_of_contexts_slave_queues = 10;
        public const short pmrc_object_name_length = 48;
        public const short pmrc_max_len_of_identifier = 98;
        public const short pmrc_max_number_of_data_elements = 20;
        public const string pmrc_pmrecover_restart_pers_name = "PMRC_RECOVER_RESTART";
        public const string pmrc_pmmgr_procid_pers_name = "PMMGR_PROCID";
        public const short pmrc_broadcast = 0;
        // Format
        public const int pmrc_format_undef = -1;
        // I4 waitvalues
        public const int pmrc_wait_forever = -1;
        /// <summary>
        /// Shares the value -1 with pmrc_format_undef and pmrc_wait_forever, so a -1 read from a
        /// message only has meaning together with the field it came from.
        /// </summary>
        public const int pmrc_not_used = -1;
        public const int pmrc_message_type = 16384;
    }
}
