/*
 * Sends controller requests over a write-only device stream. The constructor opens the stream on
 * the configured downlink device. Each request and tune method fills one command structure and
 * hands it to SendMessage, which encodes it, adds a header carrying the process id and writes the
 * bytes. Nothing here reads a reply. Stop closes the stream and must be called last, because every
 * later request then fails inside SendMessage.
 */
using System;
using DRAVEVIO.Robotics.Tps.Resources;
using DRAVEVIO.Robotics.Controllers.IOSystemDomain;
using DRAVEVIO.Robotics.Controllers;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    internal class PmDownlink
    {
        #region private fields

        /// <summary>
        /// Opened once in the constructor and shared by every request; Stop sets it to null.
        /// </summary>
        private DeviceDriverStream    _downlinkStream    = null;
        private string                _downlinkDeviceName;
        /// <summary>
        /// Process id placed in the header of each outgoing message.
        /// </summary>
        private Int32                 _procId;

        #endregion

        #region public constructors

        public  PmDownlink(Int32 ProcId)
        {
            try
            {
                _downlinkDeviceName   = PmOpDef.DownlinkDevice;
                // The stream is opened for writing only; any failure while opening is replaced by
                // the generic constructor exception, so the cause is not passed on.
                _downlinkStream       = new DeviceDriverStream(_downlinkDeviceName, DeviceAccess.Write);
                if(_downlinkStream == null)
                    throw new Exception("Instantiation of downlinkstream failed");
                _procId               = ProcId;
            }
            catch (Exception ex)
            {
              throw new Exception("PickMaster\n" +
                                  "PmDownlink.Constructor failed\n" );
            }
        }

        #endregion

        #region public methods

        public void Stop()
        {
            try
            {
                // The null check turns a second call to Stop into a no-op.
                if (_downlinkStream != null)
                {
                    _downlinkStream.Close();
                    _downlinkStream = null;
                }
            }
            catch (Exception ex)
            {
               throw new Exception("PickMaster\n" +
                                   "PmDownlink.Stop failed\n");
            }
        }
        #region Project Rpcs
        /// <summary>
        /// Asks for the project state; the request carries no index, only a zero time field.
        /// </summary>
        public void RequestProjectState()
        {
            PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1 comm = new PMRC_COMMAND_GET_PROJECT_STATE_PARAM_1();
            comm.ct_time = 0;
            SendMessage(comm);
        }

        public void RequestProjectStart(string CurProjectName)
        {
            PMRC_COMMAND_START_PROJECT_PARAM_1 comm  = new PMRC_COMMAND_START_PROJECT_PARAM_1();
            // The project name goes into the command's nested string field; the request is a plain
            // project start with pc_mode off.
            comm.project_name.@string = CurProjectName;
            comm.ct_time              = 0;
            comm.start_type           = PMRC_PROJECT_START_TYPE.PMRC_START_PROJECT;
            comm.pc_mode              = false;
            SendMessage(comm);
        }
        public void RequestProjectStop()
        {
            PMRC_COMMAND_STOP_PROJECT_PARAM_1 comm = new PMRC_COMMAND_STOP_PROJECT_PARAM_1();
            comm.ct_time = 0;
            // Always requests an immediate stop; this method offers no other stop type.
            comm.stop_type = PMRC_PROJECT_STOP_TYPE.PMRC_STOP_PROJECT_IMMEDIATELY;
            SendMessage(comm);
        }

        public void RequestWorkareaState(Int16 index)
        {
            PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1 comm  = new PMRC_COMMAND_GET_TGTQUEUE_STATE_PARAM_1();
            comm.ct_time     = 0;
            // The caller's index is sent as the target queue index of the request.
            comm.queue_index = index;
            SendMessage(comm);
        }

        public void RequestLastAckData(Int16 index)
        {
            PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1 comm = new PMRC_COMMAND_GET_LAST_ACK_DATA_PARAM_1();
            comm.ct_time = 0;
            comm.queue_index = index;
            SendMessage(comm);
        }

        #endregion

        #region Flow Rpcs

        public void RequestFlowState(Int16 index, Int32 rapidStart)
        {
            PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1 comm = new PMRC_COMMAND_GET_CONTEXT_STATE_PARAM_1();
            comm.context_index = index;
            comm.ct_time = 0;
            // The caller's rapidStart value is sent unchanged as the command's user data, next to
            // the context index.
            comm.user_data = rapidStart;
            SendMessage(comm);
        }

        /// <summary>
        /// Batch id, start layer and start product go straight into the command; no range check is
        /// made here.
        /// </summary>
        public void RequestFlowStart(Int16 index, PMRC_CONTEXT_START_TYPE startType, Int32 batchId, Int32 startLayer, Int32 startProduct)
        {
            PMRC_COMMAND_START_CONTEXT_PARAM_1 comm = new PMRC_COMMAND_START_CONTEXT_PARAM_1();
            comm.context_index = index;
            comm.start_type    = startType;
            comm.batch_id      = batchId;
            comm.start_layer   = startLayer;
            comm.start_product = startProduct;
            comm.ct_time       = 0;
            SendMessage(comm);
        }

        /// <summary>
        /// Sends the caller's queue index in the first slot and a fixed value in the second,
        /// together with the chosen restart action.
        /// </summary>
        public void RequestFlowRestartError(Int16 index, Int16 queue_index, PMRC_RESTART_ACTION restart_action)
        {

            PMRC_COMMAND_RESTART_ERROR_PARAM_1 comm = new PMRC_COMMAND_RESTART_ERROR_PARAM_1();
            comm.context_index = index;
            comm.restart_action = restart_action;
            comm.queue_index1 = queue_index;
            comm.queue_index2 = -1;
            SendMessage(comm);
        }


        /// <summary>
        /// Unlike RequestProjectStop, this method lets the caller choose the stop type.
        /// </summary>
        public void RequestFlowStop(Int16 index, PMRC_CONTEXT_STOP_TYPE stopType)
        {
            PMRC_COMMAND_STOP_CONTEXT_PARAM_1 comm = new PMRC_COMMAND_STOP_CONTEXT_PARAM_1();
            comm.context_index = index;
            comm.stop_type     = stopType;
            comm.ct_time       = 0;
            SendMessage(comm);
        }

        public void RequestFlowStatistics(Int16 index)
        {
            PMRC_COMMAND_GET_CONTEXT_STATISTICS_PARAM_1 comm = new PMRC_COMMAND_GET_CONTEXT_STATISTICS_PARAM_1();
            comm.context_index = index;
            comm.ct_time       = 0;
            SendMessage(comm);
        }

        public void RequestRecoverData(Int16 index)
        {
            PMRC_COMMAND_GET_RECOVER_DATA_PARAM_1 comm = new PMRC_COMMAND_GET_RECOVER_DATA_PARAM_1();
            comm.context_index = index;
            comm.ct_time       = 0;
            SendMessage(comm);
        }

        public void RequestRedoLastPickAllowed(Int16 index)
        {
            PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1 comm = new PMRC_COMMAND_CHECK_REDO_LAST_PICK_PARAM_1();
            comm.context_index = index;
            comm.ct_time = 0;
            SendMessage(comm);
        }

        #endregion

        #region Tune Rpcs

        /// <summary>
        /// Builds the work-area tune command from the project name, id, parameter and new value.
        /// </summary>
        public void SetWorkAreaTune(Int32 index, Single new_tune, string projectName, Int32 id, PMRC_WORK_AREA_TUNE_PARAMETER par)
        {
            PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1 comm = new PMRC_COMMAND_SET_WORK_AREA_TUNE_VALUE_PARAM_1();
            comm.ct_time = 0;
            comm.project_name.@string = projectName;
            comm.id = id;
            comm.parameter = par;
            comm.tune_value = new_tune;
            SendMessage(comm);
        }

        /// <summary>
        /// Works like SetWorkAreaTune but for a product, with a flag that says whether the value
        /// also applies to lower layers.
        /// </summary>
        public void SetProductTune(Int32 index, Single new_tune, string projectName, Int32 id, Boolean apply_to_lower_layers, PMRC_PRODUCT_TUNE_PARAMETER par)
        {
            PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1 comm = new PMRC_COMMAND_SET_PRODUCT_TUNE_VALUE_PARAM_1();
            comm.ct_time = 0;
            comm.project_name.@string = projectName;
            comm.id = id;
            comm.parameter = par;
            comm.tune_value = new_tune;
            comm.apply_to_lower_layers = apply_to_lower_layers;
            SendMessage(comm);
        }

        /// <summary>
        /// Resets every tune value of the named project in one command.
        /// </summary>
        public void ResetTuneValues(string projectName)
        {
            PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1 comm = new PMRC_COMMAND_RESET_ALL_TUNE_VALUES_PARAM_1();
            comm.ct_time = 0;
            comm.project_name.@string = projectName;
            SendMessage(comm);
        }
        #endregion

        #region PMRC message to controller
        /// <summary>
        /// Sends a fixed text message with loopback on, pipe number 2 and both time fields at zero;
        /// it takes no input.
        /// </summary>
        public void WriteStringMessage()
        {
            PMRC_STRING_MESSAGE_PARAM_1 msg = new PMRC_STRING_MESSAGE_PARAM_1();
            msg.client_pipe_no = 2;
            msg.ct_time_from_pmrc = 0;
            msg.ct_time_to_pmrc = 0;
            msg.loopback = true;
            msg.@string = "HEJ";
            SendMessage(msg);
        }

        #endregion

        #endregion

        #region private methods

        /// <summary>
        /// Wraps one request in a one-element array, builds the message body from it, then adds the
        /// downlink header for _procId with the pmrc message type. A request whose built data
        /// exceeds what that header allows is not checked here.
        /// </summary>
        private void SendMessage(PMStructBase req)
        {
            // Failures from encoding, from writing, or from a stream already closed by Stop all
            // surface as one generic exception without the original cause.
            try
            {

                // CreateMessages takes an array, so the single request is wrapped in an array of
                // length 1.
                PMStructBase[] requests = new PMStructBase[1];
                requests[0] = req;
                Byte[] messageData;
                Byte[] downlinkMessage;
                messageData = CommObject.CreateMessages(requests);
                // The header tags the body with the process id and the pmrc message type before
                // the bytes are written.
                downlinkMessage = CommObject.CreateDownLinkMessage(_procId, Constants_pmrc_d.pmrc_message_type, messageData);
                _downlinkStream.Write(downlinkMessage, 0, downlinkMessage.Length);
            }
            catch (Exception ex)
            {
              throw new Exception("PickMaster\n" +
                                  "PmDownlink.SendMessage failed\n");
            }
        }
        #endregion
    }
}
