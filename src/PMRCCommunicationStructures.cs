using System;
using System.Collections.Generic;
using DRAVEVIO.Robotics;
using DRAVEVIO.Robotics.Controllers;
using DRAVEVIO.Robotics.Controllers.RapidDomain;

namespace DRAVEVIO.Robotics.Processes.PickMaster
{
    #region PMRC classes for UINotifyEventParam1 parameter
    /// <summary>
    /// Class that corresponds to PMRC_EVENT_PROJECT_STATE_PARAM_1.
    /// </summary>
    /// <remarks>
    /// Type PMRC_NOTIFY_STATE = PMRC_NOTIFY_BIT_PROJECT_STATE.<br />
    /// Result of this notification is sent to Rapid environment as notify.<br />
    /// System internal. Do not touch by Application.<br />
    /// </remarks>
    public class PMRC_EVENT_PROJECT_STATE_PARAM_1
        : PMStructBase, ICloneable
    {
        #region Private

        /// <summary> This specifies the size of object as it exists in the RAPID and in network byte order </summary>
        private const int PMRC_EVENT_PROJECT_STATE_PARAM_1Size = 116;

        /// <summary>
        /// The name lives in its own object and is merged into m_Data only by Pack. It is replaced,
        /// not updated, by UnPack, so references kept from before an UnPack go stale.
        /// </summary>
        private PMRC_STRING m_project_name = new PMRC_STRING();
        #endregion
        #region Conversion constants

        /// <summary> This defines the offset in the underlying data for the member variable ct_time </summary>
        private const int ct_timeOffset = 0;
        /// <summary> This contains the length of the data for the member variable ct_time </summary>
        private const int ct_timeLength = 8;

        /// <summary> This defines the offset in the underlying data for the member variable project_name </summary>
        private const int project_nameOffset = 8;
        /// <summary> This contains the length of the data for the member variable project_name </summary>
        private const int project_nameLength = 100;

        /// <summary> This defines the offset in the underlying data for the member variable proj_state </summary>
        private const int proj_stateOffset = 108;
        /// <summary> This contains the length of the data for the member variable proj_state </summary>
        private const int proj_stateLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable pc_mode </summary>
        private const int pc_modeOffset = 112;
        /// <summary> This contains the length of the data for the member variable pc_mode </summary>
        private const int pc_modeLength = 4;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_PROJECT_STATE_PARAM_1 class.
        /// </summary>
        public PMRC_EVENT_PROJECT_STATE_PARAM_1()
            : base(PMRC_EVENT_PROJECT_STATE_PARAM_1Size)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_PROJECT_STATE_PARAM_1 class.
        /// </summary>
        /// <param name="Data">The byte array containing the data to populate the PMRC_EVENT_PROJECT_STATE_PARAM_1.</param>
        public PMRC_EVENT_PROJECT_STATE_PARAM_1(byte[] Data)
            : base(Data, PMRC_EVENT_PROJECT_STATE_PARAM_1Size)
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The size is fixed by the layout: ct_time 8 + project_name 100 + proj_state 4 + pc_mode 4
        /// = 116. UnPack accepts only this exact length.
        /// </summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_EVENT_PROJECT_STATE_PARAM_1Size;
            }
        }

        /// <summary>
        /// The getter and setter read and write m_Data directly at offset 0, so the value is in
        /// whatever byte order the buffer currently holds. During Pack with network order
        /// requested, that is network order until Pack restores it.
        /// </summary>
        public long ct_time
        {
            get { return this.GetInt64(ct_timeOffset); }
            set { this.SetInt64(value, ct_timeOffset); }
        }

        /// <summary>
        /// This property returns the live nested object, so changes made through it reach m_Data
        /// only on the next Pack. After an UnPack this property returns a different object.
        /// </summary>
        public PMRC_STRING project_name
        {
            get { return m_project_name; }
        }

        /// <summary>
        /// Any Int32 read from the buffer is cast to the enum, including numbers that have no named
        /// member.
        /// </summary>
        public PMRC_PROJECT_STATE proj_state
        {
            get { return (PMRC_PROJECT_STATE)this.GetInt32(proj_stateOffset); }
            set { this.SetInt32((int)value, proj_stateOffset); }
        }

        /// <summary>
        /// The flag occupies 4 bytes at offset 112, although a bool is written through SetBoolean.
        /// </summary>
        public bool pc_mode
        {
            get { return this.GetBoolean(pc_modeOffset); }
            set { this.SetBoolean(value, pc_modeOffset); }
        }


        #endregion

        #region Private methods
        /// <summary>
        /// Internal method for changing the endian format on the object
        /// </summary>
        /// <param name="bHostToNetwork">Specifies whether we're sending the data, or receiveing it.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            // The 8-byte time value is swapped as a whole long, matching ct_timeLength.
            ct_time = EndianSwap(ct_time, bHostToNetwork);
            // The string converts its own contents. The outer record converts only the numeric
            // fields it stores directly.
            project_name.EndianSwap(bHostToNetwork);
            // The enum is handled through its Int32 value so that the swap works on all 4 bytes of
            // the proj_state field.
            proj_state = (PMRC_PROJECT_STATE)EndianSwap((int)proj_state, bHostToNetwork);
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>
        /// Copy of the PMRC_EVENT_PROJECT_STATE_PARAM_1
        /// </returns>
        public object Clone()
        {
            // The copy is made by packing to a fresh byte array and building a new object from it,
            // so the copy shares neither m_Data nor the nested name object with the original.
            return new PMRC_EVENT_PROJECT_STATE_PARAM_1(this.Pack());
        }

        #region casts

        /// <summary>
        /// Converts an array of bytes to a PMRC_EVENT_PROJECT_STATE_PARAM_1 object.
        /// </summary>
        /// <param name="Data">
        /// An array of bytes. Must have as many elements as a PMRC_EVENT_PROJECT_STATE_PARAM_1 object.
        /// </param>
        /// <returns>A new PMRC_EVENT_PROJECT_STATE_PARAM_1 object</returns>
        /// <remarks>Explicit conversion.</remarks>
        public static explicit operator PMRC_EVENT_PROJECT_STATE_PARAM_1(byte[] Data) 
        {
            // The array must hold exactly the 116-byte record. The conversion only forwards to the
            // byte-array constructor and adds no checks of its own.
            return new PMRC_EVENT_PROJECT_STATE_PARAM_1(Data);
        }

        /// <summary>
        /// Converts a PMRC_EVENT_PROJECT_STATE_PARAM_1 object to an array of bytes.
        /// </summary>
        /// <param name="l_PMRC_EVENT_PROJECT_STATE_PARAM_1">
        /// The PMRC_EVENT_PROJECT_STATE_PARAM_1 object to convert
        /// </param>
        /// <returns>An array of bytes</returns>
        public static explicit operator byte[](PMRC_EVENT_PROJECT_STATE_PARAM_1 l_PMRC_EVENT_PROJECT_STATE_PARAM_1)
        {
            // This is equivalent to calling Pack() on the object, and the result is a new array,
            // not the internal buffer.
            return l_PMRC_EVENT_PROJECT_STATE_PARAM_1.Pack();
        }

        #endregion
        /// <summary>
        /// Implements the Pack method
        /// </summary>
        /// <remarks>
        /// Implemented from the PMStructBaseClass.
        /// </remarks>
        /// <param name="bRequestNetworkByteOrder">
        /// Flag specifying whether a conversion from host to network byte order should be performed.
        /// </param>
        /// <returns>
        /// Clone of internal Data buffer containing the information to send to the RAPID side.
        /// </returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // This swaps the fields in place into network order, including the nested
                // project_name, so that the bytes copied and cloned next are already converted.
                EndianSwap(true);
            }

            // Copy the array into our local member array
            Buffer.BlockCopy(m_project_name.Pack(), 0, m_Data, project_nameOffset, project_nameLength); 

            // Clone it and return the clone
            byte[] clonedData = (byte[])m_Data.Clone();

            // This converts the object back to host order after the snapshot. Without it the
            // properties would return byte-swapped values after any network-order Pack.
            if (bRequestNetworkByteOrder)
            {
                //if we were to change byteorder, change back to original
                EndianSwap(false);
            }
            return clonedData;
        }

        /// <summary>
        /// Implements the UnPack method
        /// </summary>
        /// <remarks>
        /// Implemented from the PMStructBaseClass.
        /// </remarks>
        /// <param name="Data">The system buffer containing the object to unpack</param>
        /// <param name="bIsNetworkByteOrder">
        /// Flag whether endian conversion should be performed.
        /// </param>
        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // Make sure the data fits in our local data array
            if (Data.Length != (int)ObjectSize)
            {
                // The record is exactly 116 bytes: 8 + 100 + 4 + 4. Any other length is rejected
                // before m_Data is touched, so a failed call leaves the previous contents intact.
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }

            // Copy the source array as is to our local array
            Data.CopyTo(m_Data, 0);
            // The name is rebuilt from bytes 8..107 of the raw copy. This happens before the swap,
            // so the following EndianSwap(false) converts it through project_name.
            m_project_name = new PMRC_STRING(this.GetByteArray(project_nameOffset, project_nameLength));

            // Change endianess if the data comes from the network,
            // i.e. in Network byteorder
            if (bIsNetworkByteOrder)
            {
                // The swap comes after the nested string is created, because EndianSwap calls
                // project_name.EndianSwap. Swapping earlier would convert the old string object
                // and not the new one.
                EndianSwap(false);
            }
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Class that corresponds to PMRC_EVENT_CONTEXT_STATE_PARAM_1.
    /// </summary>
    /// <remarks>
    /// Type Bit = PMRC_NOTIFY_BIT_CONTEXT_STATE<br />
    /// Result of this notification is sent to Rapid environment as notify.<br />
    /// System internal. Do not touch by Application.<br />
    /// </remarks>
    public class PMRC_EVENT_CONTEXT_STATE_PARAM_1
        : PMStructBase, ICloneable
    {
        #region Private

        /// <summary> This specifies the size of object as it exists in the RAPID and in network byte order </summary>
        private const int PMRC_EVENT_CONTEXT_STATE_PARAM_1Size = 30;

        #endregion
        #region Conversion constants

        /// <summary> This defines the offset in the underlying data for the member variable ct_time </summary>
        private const int ct_timeOffset = 0;
        /// <summary> This contains the length of the data for the member variable ct_time </summary>
        private const int ct_timeLength = 8;

        /// <summary> This defines the offset in the underlying data for the member variable context_index </summary>
        private const int context_indexOffset = 8;
        /// <summary> This contains the length of the data for the member variable context_index </summary>
        private const int context_indexLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable user_data </summary>
        private const int user_dataOffset = 10;
        /// <summary> This contains the length of the data for the member variable user_data </summary>
        private const int user_dataLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable context_state </summary>
        private const int context_stateOffset = 14;
        /// <summary> This contains the length of the data for the member variable context_state </summary>
        private const int context_stateLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable job_state </summary>
        private const int job_stateOffset = 18;
        /// <summary> This contains the length of the data for the member variable job_state </summary>
        private const int job_stateLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable master_batch_id </summary>
        private const int master_batch_idOffset = 22;
        /// <summary> This contains the length of the data for the member variable master_batch_id </summary>
        private const int master_batch_idLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable send_always </summary>
        private const int send_alwaysOffset = 26;
        /// <summary> This contains the length of the data for the member variable send_always </summary>
        private const int send_alwaysLength = 4;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_CONTEXT_STATE_PARAM_1 class.
        /// </summary>
        public PMRC_EVENT_CONTEXT_STATE_PARAM_1()
            : base(PMRC_EVENT_CONTEXT_STATE_PARAM_1Size)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_CONTEXT_STATE_PARAM_1 class.
        /// </summary>
        /// <param name="Data">The byte array containing the data to populate the PMRC_EVENT_CONTEXT_STATE_PARAM_1.</param>
        public PMRC_EVENT_CONTEXT_STATE_PARAM_1(byte[] Data)
            : base(Data, PMRC_EVENT_CONTEXT_STATE_PARAM_1Size)
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The size is fixed by the layout: 8 + 2 + 4 + 4 + 4 + 4 + 4 = 30, with send_always as the
        /// last field at offset 26. UnPack rejects any other length.
        /// </summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_EVENT_CONTEXT_STATE_PARAM_1Size;
            }
        }

        public long ct_time
        {
            get { return this.GetInt64(ct_timeOffset); }
            set { this.SetInt64(value, ct_timeOffset); }
        }

        /// <summary>
        /// This value occupies 2 bytes at offset 8. Values outside the Int16 range cannot be
        /// stored.
        /// </summary>
        public Int16 context_index
        {
            get { return this.GetInt16(context_indexOffset); }
            set { this.SetInt16(value, context_indexOffset); }
        }

        public Int32 user_data
        {
            get { return this.GetInt32(user_dataOffset); }
            set { this.SetInt32(value, user_dataOffset); }
        }

        /// <summary>
        /// Any Int32 stored at offset 14 is returned cast to the enum, whether or not it names a
        /// defined member.
        /// </summary>
        public PMRC_CONTEXT_STATE context_state
        {
            get { return (PMRC_CONTEXT_STATE)this.GetInt32(context_stateOffset); }
            set { this.SetInt32((Int32)value, context_stateOffset); }
        }

        public PMRC_JOB_STATE job_state
        {
            get { return (PMRC_JOB_STATE)this.GetInt32(job_stateOffset); }
            set { this.SetInt32((Int32)value, job_stateOffset); }
        }

        public Int32 master_batch_id
        {
            get { return this.GetInt32(master_batch_idOffset); }
            set { this.SetInt32(value, master_batch_idOffset); }
        }

        public bool send_always
        {
            get { return this.GetBoolean(send_alwaysOffset); }
            set { this.SetBoolean(value, send_alwaysOffset); }
        }


        #endregion

        #region Private methods
        /// <summary>
        /// Internal method for changing the endian format on the object
        /// </summary>
        /// <param name="bHostToNetwork">Specifies whether we're sending the data, or receiveing it.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            ct_time = EndianSwap(ct_time, bHostToNetwork);
            // context_index occupies only 2 bytes (offsets 8..9), so it must be swapped as Int16.
            // user_data begins at offset 10.
            context_index = EndianSwap(context_index, bHostToNetwork);
            user_data = EndianSwap(user_data, bHostToNetwork);
            // Enum fields pass through Int32 because the stored field is 4 bytes. The cast back
            // restores the enum type after the byte order changes.
            context_state = (PMRC_CONTEXT_STATE)EndianSwap((Int32)context_state, bHostToNetwork);
            job_state = (PMRC_JOB_STATE)EndianSwap((Int32)job_state, bHostToNetwork);
            master_batch_id = EndianSwap(master_batch_id, bHostToNetwork);
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>
        /// Copy of the PMRC_EVENT_CONTEXT_STATE_PARAM_1
        /// </returns>
        public object Clone()
        {
            // The copy is built from a packed byte snapshot, so later changes to either object do
            // not show in the other.
            return new PMRC_EVENT_CONTEXT_STATE_PARAM_1(this.Pack());
        }

        #region casts

        /// <summary>
        /// Converts an array of bytes to a PMRC_EVENT_CONTEXT_STATE_PARAM_1 object.
        /// </summary>
        /// <param name="Data">
        /// An array of bytes. Must have as many elements as a PMRC_EVENT_CONTEXT_STATE_PARAM_1 object.
        /// </param>
        /// <returns>A new PMRC_EVENT_CONTEXT_STATE_PARAM_1 object</returns>
        /// <remarks>Explicit conversion.</remarks>
        public static explicit operator PMRC_EVENT_CONTEXT_STATE_PARAM_1(byte[] Data) 
        {
            // The array must be the full 30-byte record: 8 + 2 + 4 + 4 + 4 + 4 + 4.
            return new PMRC_EVENT_CONTEXT_STATE_PARAM_1(Data);
        }

        /// <summary>
        /// Converts a PMRC_EVENT_CONTEXT_STATE_PARAM_1 object to an array of bytes.
        /// </summary>
        /// <param name="l_PMRC_EVENT_CONTEXT_STATE_PARAM_1">
        /// The PMRC_EVENT_CONTEXT_STATE_PARAM_1 object to convert
        /// </param>
        /// <returns>An array of bytes</returns>
        public static explicit operator byte[](PMRC_EVENT_CONTEXT_STATE_PARAM_1 l_PMRC_EVENT_CONTEXT_STATE_PARAM_1)
        {
            // This returns a packed copy, so changing the array afterwards does not affect the
            // object.
            return l_PMRC_EVENT_CONTEXT_STATE_PARAM_1.Pack();
        }

        #endregion
        #endregion
    }
    #region PMRC classes for UserDefineResultData parameter

    /// <summary>
    /// Class that corresponds to PMRC_QUEUE_RECOVER_DATA.
    /// </summary>
    /// <remarks>
    /// Part of type PMRC_EVENT_RECOVER_DATA_PARAM_1<br />
    /// System internal. Do not touch by Application.<br />
    /// </remarks>
    public class PMRC_QUEUE_RECOVER_DATA
        : PMStructBase, ICloneable
    {
        #region Private

        /// <summary> This specifies the size of object as it exists in the RAPID and in network byte order </summary>
        private const int PMRC_QUEUE_RECOVER_DATASize = 152;

        private PMRC_STRING m_tgtqueue_name = new PMRC_STRING();
        #endregion
        #region Conversion constants

        /// <summary> This defines the offset in the underlying data for the member variable tgtqueue_name </summary>
        private const int tgtqueue_nameOffset = 0;
        /// <summary> This contains the length of the data for the member variable tgtqueue_name </summary>
        private const int tgtqueue_nameLength = 100;

        /// <summary> This defines the offset in the underlying data for the member variable queue_index </summary>
        private const int queue_indexOffset = 100;
        /// <summary> This contains the length of the data for the member variable queue_index </summary>
        private const int queue_indexLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable queue_state </summary>
        private const int queue_stateOffset = 102;
        /// <summary> This contains the length of the data for the member variable queue_state </summary>
        private const int queue_stateLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable target_state </summary>
        private const int target_stateOffset = 106;
        /// <summary> This contains the length of the data for the member variable target_state </summary>
        private const int target_stateLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable scene_number </summary>
        private const int scene_numberOffset = 110;
        /// <summary> This contains the length of the data for the member variable scene_number </summary>
        private const int scene_numberLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable layer_number </summary>
        private const int layer_numberOffset = 114;
        /// <summary> This contains the length of the data for the member variable layer_number </summary>
        private const int layer_numberLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable operation_number </summary>
        private const int operation_numberOffset = 118;
        /// <summary> This contains the length of the data for the member variable operation_number </summary>
        private const int operation_numberLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable target_number </summary>
        private const int target_numberOffset = 122;
        /// <summary> This contains the length of the data for the member variable target_number </summary>
        private const int target_numberLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable operations_in_batch </summary>
        private const int operations_in_batchOffset = 126;
        /// <summary> This contains the length of the data for the member variable operations_in_batch </summary>
        private const int operations_in_batchLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable batch_id </summary>
        private const int batch_idOffset = 128;
        /// <summary> This contains the length of the data for the member variable batch_id </summary>
        private const int batch_idLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable format_id </summary>
        private const int format_idOffset = 132;
        /// <summary> This contains the length of the data for the member variable format_id </summary>
        private const int format_idLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable product_id </summary>
        private const int product_idOffset = 136;
        /// <summary> This contains the length of the data for the member variable product_id </summary>
        private const int product_idLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable op_type </summary>
        private const int op_typeOffset = 140;
        /// <summary> This contains the length of the data for the member variable op_type </summary>
        private const int op_typeLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable rem_products_in_layer </summary>
        private const int rem_products_in_layerOffset = 144;
        /// <summary> This contains the length of the data for the member variable rem_products_in_layer </summary>
        private const int rem_products_in_layerLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable rem_products_in_tool </summary>
        private const int rem_products_in_toolOffset = 146;
        /// <summary> This contains the length of the data for the member variable rem_products_in_tool </summary>
        private const int rem_products_in_toolLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable master </summary>
        private const int masterOffset = 148;
        /// <summary> This contains the length of the data for the member variable master </summary>
        private const int masterLength = 4;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the PMRC_QUEUE_RECOVER_DATA class.
        /// </summary>
        public PMRC_QUEUE_RECOVER_DATA()
            : base(PMRC_QUEUE_RECOVER_DATASize)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PMRC_QUEUE_RECOVER_DATA class.
        /// </summary>
        /// <param name="Data">The byte array containing the data to populate the PMRC_QUEUE_RECOVER_DATA.</param>
        public PMRC_QUEUE_RECOVER_DATA(byte[] Data)
            : base(Data, PMRC_QUEUE_RECOVER_DATASize)
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The size is fixed by the layout: the name takes 100 bytes, then fields follow at 2- or
        /// 4-byte widths up to master at 148..151, giving 152. The outer recover record also uses
        /// this value as the stride between slaves.
        /// </summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_QUEUE_RECOVER_DATASize;
            }
        }

        /// <summary>
        /// This property returns the live name object. Its bytes reach offset 0 of m_Data only when
        /// Pack runs, and UnPack replaces the object.
        /// </summary>
        public PMRC_STRING tgtqueue_name
        {
            get { return m_tgtqueue_name; }
        }

        public Int16 queue_index
        {
            get { return this.GetInt16(queue_indexOffset); }
            set { this.SetInt16(value, queue_indexOffset); }
        }

        public PMRC_TGTQUEUE_STATE queue_state
        {
            get { return (PMRC_TGTQUEUE_STATE)this.GetInt32(queue_stateOffset); }
            set { this.SetInt32((Int32)value, queue_stateOffset); }
        }

        public PMRC_TARGET_STATE target_state
        {
            get { return (PMRC_TARGET_STATE)this.GetInt32(target_stateOffset); }
            set { this.SetInt32((Int32)value, target_stateOffset); }
        }

        /// <summary>
        /// The field is unsigned and 4 bytes wide at offset 110, right after target_state.
        /// </summary>
        public uint scene_number
        {
            get { return this.GetUInt32(scene_numberOffset); }
            set { this.SetUInt32(value, scene_numberOffset); }
        }

        public Int32 layer_number
        {
            get { return this.GetInt32(layer_numberOffset); }
            set { this.SetInt32(value, layer_numberOffset); }
        }

        public Int32 operation_number
        {
            get { return this.GetInt32(operation_numberOffset); }
            set { this.SetInt32(value, operation_numberOffset); }
        }

        public Int32 target_number
        {
            get { return this.GetInt32(target_numberOffset); }
            set { this.SetInt32(value, target_numberOffset); }
        }

        public Int16 operations_in_batch
        {
            get { return this.GetInt16(operations_in_batchOffset); }
            set { this.SetInt16(value, operations_in_batchOffset); }
        }

        public Int32 batch_id
        {
            get { return this.GetInt32(batch_idOffset); }
            set { this.SetInt32(value, batch_idOffset); }
        }

        public Int32 format_id
        {
            get { return this.GetInt32(format_idOffset); }
            set { this.SetInt32(value, format_idOffset); }
        }

        public Int32 product_id
        {
            get { return this.GetInt32(product_idOffset); }
            set { this.SetInt32(value, product_idOffset); }
        }

        public PMRC_OPERATION_TYPE op_type
        {
            get { return (PMRC_OPERATION_TYPE)this.GetInt32(op_typeOffset); }
            set { this.SetInt32((Int32)value, op_typeOffset); }
        }

        public Int16 rem_products_in_layer
        {
            get { return this.GetInt16(rem_products_in_layerOffset); }
            set { this.SetInt16(value, rem_products_in_layerOffset); }
        }

        public Int16 rem_products_in_tool
        {
            get { return this.GetInt16(rem_products_in_toolOffset); }
            set { this.SetInt16(value, rem_products_in_toolOffset); }
        }

        /// <summary>
        /// The flag is stored in the last 4 bytes (148..151) of the record.
        /// </summary>
        public bool master
        {
            get { return this.GetBoolean(masterOffset); }
            set { this.SetBoolean(value, masterOffset); }
        }

        /// <summary>
        /// Internal method for changing the endian format on the object
        /// </summary>
        /// <param name="bHostToNetwork">Specifies whether we're sending the data, or receiveing it.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            // The name object converts itself. The remaining lines convert the directly stored 2-
            // and 4-byte fields, each at its own width.
            tgtqueue_name.EndianSwap(bHostToNetwork);
            queue_index = EndianSwap(queue_index, bHostToNetwork);
            queue_state = (PMRC_TGTQUEUE_STATE)EndianSwap((Int32)queue_state, bHostToNetwork);
            target_state = (PMRC_TARGET_STATE)EndianSwap((Int32)target_state, bHostToNetwork);
            // The unsigned value passes through Int32 for the swap and back. With the default
            // unchecked conversion the 32-bit pattern is kept, so values above int.MaxValue
            // convert as well.
            scene_number = (UInt32)EndianSwap((Int32)scene_number, bHostToNetwork);
            layer_number = EndianSwap(layer_number, bHostToNetwork);
            operation_number = EndianSwap(operation_number, bHostToNetwork);
            target_number = EndianSwap(target_number, bHostToNetwork);
            // This Int16 field is swapped as 2 bytes, matching operations_in_batchLength. Widening
            // it to 4 bytes would spill into batch_id at offset 128.
            operations_in_batch = EndianSwap(operations_in_batch, bHostToNetwork);
            batch_id = EndianSwap(batch_id, bHostToNetwork);
            format_id = EndianSwap(format_id, bHostToNetwork);
            product_id = EndianSwap(product_id, bHostToNetwork);
            op_type = (PMRC_OPERATION_TYPE)EndianSwap((Int32)op_type, bHostToNetwork);
            rem_products_in_layer = EndianSwap(rem_products_in_layer, bHostToNetwork);
            rem_products_in_tool = EndianSwap(rem_products_in_tool, bHostToNetwork);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>
        /// Copy of the PMRC_QUEUE_RECOVER_DATA
        /// </returns>
        public object Clone()
        {
            // The copy goes through the packed bytes, so it gets its own buffer and its own name
            // object.
            return new PMRC_QUEUE_RECOVER_DATA(this.Pack());
        }

        #region casts

        /// <summary>
        /// Converts an array of bytes to a PMRC_QUEUE_RECOVER_DATA object.
        /// </summary>
        /// <param name="Data">
        /// An array of bytes. Must have as many elements as a PMRC_QUEUE_RECOVER_DATA object.
        /// </param>
        /// <returns>A new PMRC_QUEUE_RECOVER_DATA object</returns>
        /// <remarks>Explicit conversion.</remarks>
        public static explicit operator PMRC_QUEUE_RECOVER_DATA(byte[] Data) 
        {
            // The array must be the full 152-byte queue record.
            return new PMRC_QUEUE_RECOVER_DATA(Data);
        }

        /// <summary>
        /// Converts a PMRC_QUEUE_RECOVER_DATA object to an array of bytes.
        /// </summary>
        /// <param name="l_PMRC_QUEUE_RECOVER_DATA">
        /// The PMRC_QUEUE_RECOVER_DATA object to convert
        /// </param>
        /// <returns>An array of bytes</returns>
        public static explicit operator byte[](PMRC_QUEUE_RECOVER_DATA l_PMRC_QUEUE_RECOVER_DATA)
        {
            // This returns a packed copy that includes the current queue name.
            return l_PMRC_QUEUE_RECOVER_DATA.Pack();
        }

        #endregion
        /// <summary>
        /// Implements the Pack method
        /// </summary>
        /// <remarks>
        /// Implemented from the PMStructBaseClass.
        /// </remarks>
        /// <param name="bRequestNetworkByteOrder">
        /// Flag specifying whether a conversion from host to network byte order should be performed.
        /// </param>
        /// <returns>
        /// Clone of internal Data buffer containing the information to send to the RAPID side.
        /// </returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            // The scalar fields and the nested name are swapped in place to network order. The
            // block copy and clone that follow therefore capture network order.
            if (bRequestNetworkByteOrder)
            {
                EndianSwap(true);
            }

            // Copy the array into our local member array
            Buffer.BlockCopy(m_tgtqueue_name.Pack(), 0, m_Data, tgtqueue_nameOffset, tgtqueue_nameLength); 

            // Clone it and return the clone
            byte[] clonedData = (byte[])m_Data.Clone();

            // Host order is restored after cloning, so reading the properties afterwards gives
            // normal values.
            if (bRequestNetworkByteOrder)
            {
                //if we were to change byteorder, change back to original
                EndianSwap(false);
            }
            return clonedData;
        }

        /// <summary>
        /// Implements the UnPack method
        /// </summary>
        /// <remarks>
        /// Implemented from the PMStructBaseClass.
        /// </remarks>
        /// <param name="Data">The system buffer containing the object to unpack</param>
        /// <param name="bIsNetworkByteOrder">
        /// Flag whether endian conversion should be performed.
        /// </param>
        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // Make sure the data fits in our local data array
            if (Data.Length != (int)ObjectSize)
            {
                // The record must be exactly 152 bytes. When this type is nested, the outer record
                // passes slices of that length: 152 bytes at offset 12 for the master, then one
                // slice per slave.
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }

            // Copy the source array as is to our local array
            Data.CopyTo(m_Data, 0);
            // The name is taken from bytes 0..99 before any swap, so the EndianSwap(false) below
            // converts the freshly created string object.
            m_tgtqueue_name = new PMRC_STRING(this.GetByteArray(tgtqueue_nameOffset, tgtqueue_nameLength));

            // Change endianess if the data comes from the network,
            // i.e. in Network byteorder
            if (bIsNetworkByteOrder)
            {
                // The swap runs last, because it reaches into tgtqueue_name and has to act on the
                // name object just created.
                EndianSwap(false);
            }
        }
        #endregion
    }
    #endregion

    /// <summary>
    /// Class that corresponds to PMRC_EVENT_RECOVER_DATA_PARAM_1.
    /// </summary>
    /// <remarks>
    /// Type PMRC_NOTIFY_STATE = PMRC_NOTIFY_BIT_RECOVER_DATA.<br />
    /// Sent as response to a order.<br />
    /// System internal. Do not touch by Application.<br />
    /// </remarks>
    public class PMRC_EVENT_RECOVER_DATA_PARAM_1
        : PMStructBase, ICloneable
    {
        #region Private

        /// <summary> This specifies the size of object as it exists in the RAPID and in network byte order </summary>
        private const int PMRC_EVENT_RECOVER_DATA_PARAM_1Size = 3966;


        /// <summary>
        /// The master is a nested record owned by this object. Its bytes are copied into m_Data
        /// only when Pack runs, so edits made through the master property stay out of m_Data until
        /// then.
        /// </summary>
        private PMRC_QUEUE_RECOVER_DATA m_master = new PMRC_QUEUE_RECOVER_DATA();
        /// <summary>
        /// The array length is fixed at slavesElements (25), which matches the 3800-byte slaves
        /// block: 25 * 152.
        /// </summary>
        private PMRC_QUEUE_RECOVER_DATA[] m_slaves = new PMRC_QUEUE_RECOVER_DATA[slavesElements];
        #endregion
        #region Conversion constants

        /// <summary> This defines the offset in the underlying data for the member variable ct_time </summary>
        private const int ct_timeOffset = 0;
        /// <summary> This contains the length of the data for the member variable ct_time </summary>
        private const int ct_timeLength = 8;

        /// <summary> This defines the offset in the underlying data for the member variable context_index </summary>
        private const int context_indexOffset = 8;
        /// <summary> This contains the length of the data for the member variable context_index </summary>
        private const int context_indexLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable current_slave_index </summary>
        private const int current_slave_indexOffset = 10;
        /// <summary> This contains the length of the data for the member variable current_slave_index </summary>
        private const int current_slave_indexLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable master </summary>
        private const int masterOffset = 12;
        /// <summary> This contains the length of the data for the member variable master </summary>
        private const int masterLength = 152;

        /// <summary> This defines the offset in the underlying data for the member variable slaves </summary>
        private const int slavesOffset = 164;
        /// <summary> This contains the length of the data for the member variable slaves </summary>
        private const int slavesLength = 3800;
        /// <summary> This contains the number of elements in the array member variable slaves </summary>
        private const int slavesElements = 25;

        /// <summary> This defines the offset in the underlying data for the member variable products_in_tool </summary>
        private const int products_in_toolOffset = 3964;
        /// <summary> This contains the length of the data for the member variable products_in_tool </summary>
        private const int products_in_toolLength = 2;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_RECOVER_DATA_PARAM_1 class.
        /// </summary>
        public PMRC_EVENT_RECOVER_DATA_PARAM_1()
            : base(PMRC_EVENT_RECOVER_DATA_PARAM_1Size)
        {
            // Every one of the 25 slots must hold an object. EndianSwap and Pack walk all
            // slavesElements entries without null checks, and an empty slot would throw there.
            for (int i = 0; i < slavesElements; ++i)
            {
                m_slaves[i] = new PMRC_QUEUE_RECOVER_DATA();
            }
        }

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_RECOVER_DATA_PARAM_1 class.
        /// </summary>
        /// <param name="Data">The byte array containing the data to populate the PMRC_EVENT_RECOVER_DATA_PARAM_1.</param>
        public PMRC_EVENT_RECOVER_DATA_PARAM_1(byte[] Data)
            : base(Data, PMRC_EVENT_RECOVER_DATA_PARAM_1Size)
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The size is fixed by the layout: 12 bytes of header, a 152-byte master, 25 slaves of 152
        /// bytes (3800), and a 2-byte products_in_tool at 3964, giving 3966.
        /// </summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_EVENT_RECOVER_DATA_PARAM_1Size;
            }
        }

        public long ct_time
        {
            get { return this.GetInt64(ct_timeOffset); }
            set { this.SetInt64(value, ct_timeOffset); }
        }

        public Int16 context_index
        {
            get { return this.GetInt16(context_indexOffset); }
            set { this.SetInt16(value, context_indexOffset); }
        }

        public Int16 current_slave_index
        {
            get { return this.GetInt16(current_slave_indexOffset); }
            set { this.SetInt16(value, current_slave_indexOffset); }
        }

        /// <summary>
        /// This property returns the live nested master. Its bytes are merged into offset 12 only
        /// by Pack, and UnPack replaces the object.
        /// </summary>
        public PMRC_QUEUE_RECOVER_DATA master
        {
            get { return m_master; }
        }

        /// <summary>
        /// This property returns the live array of 25 slaves. UnPack replaces the whole array, so
        /// references held from earlier go stale.
        /// </summary>
        public PMRC_QUEUE_RECOVER_DATA[] slaves
        {
            get { return m_slaves; }
        }

        /// <summary>
        /// products_in_tool is the last field, 2 bytes at offset 3964, right after the 25th slave.
        /// </summary>
        public Int16 products_in_tool
        {
            get { return this.GetInt16(products_in_toolOffset); }
            set { this.SetInt16(value, products_in_toolOffset); }
        }


        #endregion

        #region Private methods
        /// <summary>
        /// Internal method for changing the endian format on the object
        /// </summary>
        /// <param name="bHostToNetwork">Specifies whether we're sending the data, or receiveing it.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            ct_time = EndianSwap(ct_time, bHostToNetwork);
            context_index = EndianSwap(context_index, bHostToNetwork);
            current_slave_index = EndianSwap(current_slave_index, bHostToNetwork);
            // Nested records convert their own fields, so the order of fields inside each slave is
            // kept by PMRC_QUEUE_RECOVER_DATA.EndianSwap and not by this method.
            master.EndianSwap(bHostToNetwork);
            // The loop covers all 25 slots, regardless of current_slave_index, so slaves that are
            // not in use are converted as well.
            for (int i = 0; i < slavesElements; ++i)
            {
                slaves[i].EndianSwap(bHostToNetwork);
            }
            products_in_tool = EndianSwap(products_in_tool, bHostToNetwork);
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>
        /// Copy of the PMRC_EVENT_RECOVER_DATA_PARAM_1
        /// </returns>
        public object Clone()
        {
            // Packing first gathers the master and all 25 slaves into one 3966-byte array, and the
            // copy is built from that. The nested records are therefore duplicated and not shared.
            return new PMRC_EVENT_RECOVER_DATA_PARAM_1(this.Pack());
        }

        #region casts

        /// <summary>
        /// Converts an array of bytes to a PMRC_EVENT_RECOVER_DATA_PARAM_1 object.
        /// </summary>
        /// <param name="Data">
        /// An array of bytes. Must have as many elements as a PMRC_EVENT_RECOVER_DATA_PARAM_1 object.
        /// </param>
        /// <returns>A new PMRC_EVENT_RECOVER_DATA_PARAM_1 object</returns>
        /// <remarks>Explicit conversion.</remarks>
        public static explicit operator PMRC_EVENT_RECOVER_DATA_PARAM_1(byte[] Data) 
        {
            // The array must be the full 3966-byte record: 8 + 2 + 2 + 152 + 25 * 152 + 2.
            return new PMRC_EVENT_RECOVER_DATA_PARAM_1(Data);
        }

        /// <summary>
        /// Converts a PMRC_EVENT_RECOVER_DATA_PARAM_1 object to an array of bytes.
        /// </summary>
        /// <param name="l_PMRC_EVENT_RECOVER_DATA_PARAM_1">
        /// The PMRC_EVENT_RECOVER_DATA_PARAM_1 object to convert
        /// </param>
        /// <returns>An array of bytes</returns>
        public static explicit operator byte[](PMRC_EVENT_RECOVER_DATA_PARAM_1 l_PMRC_EVENT_RECOVER_DATA_PARAM_1)
        {
            // This returns a packed copy that includes the master and all 25 slaves.
            return l_PMRC_EVENT_RECOVER_DATA_PARAM_1.Pack();
        }

        #endregion
        /// <summary>
        /// Implements the Pack method
        /// </summary>
        /// <remarks>
        /// Implemented from the PMStructBaseClass.
        /// </remarks>
        /// <param name="bRequestNetworkByteOrder">
        /// Flag specifying whether a conversion from host to network byte order should be performed.
        /// </param>
        /// <returns>
        /// Clone of internal Data buffer containing the information to send to the RAPID side.
        /// </returns>
        public override byte[] Pack(bool bRequestNetworkByteOrder)
        {
            if (bRequestNetworkByteOrder)
            {
                // This converts the scalar fields and the nested master and slaves to network
                // order before their bytes are gathered into m_Data, so the returned copy is
                // entirely in network order.
                EndianSwap(true);
            }

            // Copy the array into our local member array
            Buffer.BlockCopy(m_master.Pack(), 0, m_Data, masterOffset, masterLength);
            for (int i = 0; i < slavesElements; ++i)
            {
                // Slave i starts at slavesOffset + i * 152, so slave 0 sits at 164 and slave 24 at
                // 164 + 24 * 152 = 3812, ending at 3964 where products_in_tool begins. The stride
                // is taken from each slave's ObjectSize, so a slave size that differs from 152
                // would shift every later slave and overrun the slaves block.
                Buffer.BlockCopy(m_slaves[i].Pack(), 0, m_Data, slavesOffset + i * m_slaves[i].ObjectSize, m_slaves[i].ObjectSize);
            }

            // Clone it and return the clone
            byte[] clonedData = (byte[])m_Data.Clone();

            // This restores host order in the object after the snapshot, so the properties read
            // correctly after a network-order Pack. Skipping it would leave every multi-byte field
            // swapped in memory.
            if (bRequestNetworkByteOrder)
            {
                //if we were to change byteorder, change back to original
                EndianSwap(false);
            }
            return clonedData;
        }

        /// <summary>
        /// Implements the UnPack method
        /// </summary>
        /// <remarks>
        /// Implemented from the PMStructBaseClass.
        /// </remarks>
        /// <param name="Data">The system buffer containing the object to unpack</param>
        /// <param name="bIsNetworkByteOrder">
        /// Flag whether endian conversion should be performed.
        /// </param>
        public override void UnPack(byte[] Data, bool bIsNetworkByteOrder)
        {
            // Make sure the data fits in our local data array
            if (Data.Length != (int)ObjectSize)
            {
                // The length must match exactly, because shorter data would leave stale bytes from
                // a previous message and longer data would not fit m_Data. Example: 3966 bytes are
                // required here, and 3965 or 3967 bytes are refused.
                throw new ArgumentOutOfRangeException("The Data parameter has the wrong size");
            }

            // Copy the source array as is to our local array
            Data.CopyTo(m_Data, 0);
            // The master block is cut out of the raw copy at bytes 12..163 before any swap, so it
            // starts in the same byte order as the incoming buffer. The later EndianSwap(false)
            // converts it together with the outer fields.
            m_master = new PMRC_QUEUE_RECOVER_DATA(this.GetByteArray(masterOffset, masterLength));
			// The slave array is rebuilt from scratch on every unpack, so references to slaves
			// taken before this call keep pointing at the old objects and do not see the new data.
			m_slaves = new PMRC_QUEUE_RECOVER_DATA[slavesElements];
			for (int i = 0; i < slavesElements; ++i)
			{
				m_slaves[i] = new PMRC_QUEUE_RECOVER_DATA();
				byte[] slaveData = new byte[m_slaves[i].ObjectSize];
				// Slave i is read from the same offsets Pack writes to: 164 + i * 152. Keep this
				// stride in step with the Pack loop, or the slaves will not survive a round trip.
				Buffer.BlockCopy(m_Data, slavesOffset + i * m_slaves[i].ObjectSize, slaveData, 0, m_slaves[i].ObjectSize);
				// Each slave is unpacked in its raw order here. The network-to-host swap for all
				// slaves happens once, through EndianSwap(false) below, so swapping here as well
				// would convert each slave twice.
				m_slaves[i].UnPack(slaveData);
			}

            // Change endianess if the data comes from the network,
            // i.e. in Network byteorder
            if (bIsNetworkByteOrder)
            {
                // The outer swap runs after the nested master and slaves are built, because
                // EndianSwap walks into master and all 25 slaves. If it ran earlier, the nested
                // objects would still hold unswapped bytes.
                EndianSwap(false);
            }
        }
        #endregion
    }
    #region PMRC classes for UserDefineResultData parameter

    /// <summary>
    /// Class that corresponds to PMRC_EVENT_RESTART_RESP_PARAM_1.
    /// </summary>
    /// <remarks>
    /// Main bit = PMRC_NOTIFY_BIT_RESTART_RESP.<br />
    /// System internal. Do not touch by Application.<br />
    /// </remarks>
    public class PMRC_EVENT_RESTART_RESP_PARAM_1
        : PMStructBase, ICloneable
    {
        #region Private

        /// <summary> This specifies the size of object as it exists in the RAPID and in network byte order </summary>
        private const int PMRC_EVENT_RESTART_RESP_PARAM_1Size = 20;

        #endregion
        #region Conversion constants

        /// <summary> This defines the offset in the underlying data for the member variable ct_time </summary>
        private const int ct_timeOffset = 0;
        /// <summary> This contains the length of the data for the member variable ct_time </summary>
        private const int ct_timeLength = 8;

        /// <summary> This defines the offset in the underlying data for the member variable restart_action </summary>
        private const int restart_actionOffset = 8;
        /// <summary> This contains the length of the data for the member variable restart_action </summary>
        private const int restart_actionLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable context_index </summary>
        private const int context_indexOffset = 12;
        /// <summary> This contains the length of the data for the member variable context_index </summary>
        private const int context_indexLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable queue_index </summary>
        private const int queue_indexOffset = 14;
        /// <summary> This contains the length of the data for the member variable queue_index </summary>
        private const int queue_indexLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable status </summary>
        private const int statusOffset = 16;
        /// <summary> This contains the length of the data for the member variable status </summary>
        private const int statusLength = 4;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_RESTART_RESP_PARAM_1 class.
        /// </summary>
        public PMRC_EVENT_RESTART_RESP_PARAM_1()
            : base(PMRC_EVENT_RESTART_RESP_PARAM_1Size)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_RESTART_RESP_PARAM_1 class.
        /// </summary>
        /// <param name="Data">The byte array containing the data to populate the PMRC_EVENT_RESTART_RESP_PARAM_1.</param>
        public PMRC_EVENT_RESTART_RESP_PARAM_1(byte[] Data)
            : base(Data, PMRC_EVENT_RESTART_RESP_PARAM_1Size)
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The size is fixed by the layout: 8 + 4 + 2 + 2 + 4 = 20 bytes, with status at 16..19.
        /// </summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_EVENT_RESTART_RESP_PARAM_1Size;
            }
        }

        public long ct_time
        {
            get { return this.GetInt64(ct_timeOffset); }
            set { this.SetInt64(value, ct_timeOffset); }
        }

        public PMRC_RESTART_ACTION restart_action
        {
            get { return (PMRC_RESTART_ACTION)this.GetInt32(restart_actionOffset); }
            set { this.SetInt32((Int32)value, restart_actionOffset); }
        }

        public Int16 context_index
        {
            get { return this.GetInt16(context_indexOffset); }
            set { this.SetInt16(value, context_indexOffset); }
        }

        public Int16 queue_index
        {
            get { return this.GetInt16(queue_indexOffset); }
            set { this.SetInt16(value, queue_indexOffset); }
        }

        /// <summary>
        /// Any Int32 stored at offset 16 is returned cast to the enum, including undefined numbers.
        /// </summary>
        public PMRC_STATUS status
        {
            get { return (PMRC_STATUS)this.GetInt32(statusOffset); }
            set { this.SetInt32((Int32)value, statusOffset); }
        }


        #endregion

        #region Private methods
        /// <summary>
        /// Internal method for changing the endian format on the object
        /// </summary>
        /// <param name="bHostToNetwork">Specifies whether we're sending the data, or receiveing it.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            ct_time = EndianSwap(ct_time, bHostToNetwork);
            // restart_action is stored as a 4-byte integer at offset 8, so it is swapped as Int32
            // and then cast back to the enum.
            restart_action = (PMRC_RESTART_ACTION)EndianSwap((Int32)restart_action, bHostToNetwork);
            // The two index fields are 2 bytes each (offsets 12 and 14), so they use the Int16
            // swap.
            context_index = EndianSwap(context_index, bHostToNetwork);
            queue_index = EndianSwap(queue_index, bHostToNetwork);
            status = (PMRC_STATUS)EndianSwap((Int32)status, bHostToNetwork);
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>
        /// Copy of the PMRC_EVENT_RESTART_RESP_PARAM_1
        /// </returns>
        public object Clone()
        {
            // The copy is built from a packed snapshot of all 20 bytes, so the two objects never
            // share a buffer.
            return new PMRC_EVENT_RESTART_RESP_PARAM_1(this.Pack());
        }

        #region casts

        /// <summary>
        /// Converts an array of bytes to a PMRC_EVENT_RESTART_RESP_PARAM_1 object.
        /// </summary>
        /// <param name="Data">
        /// An array of bytes. Must have as many elements as a PMRC_EVENT_RESTART_RESP_PARAM_1 object.
        /// </param>
        /// <returns>A new PMRC_EVENT_RESTART_RESP_PARAM_1 object</returns>
        /// <remarks>Explicit conversion.</remarks>
        public static explicit operator PMRC_EVENT_RESTART_RESP_PARAM_1(byte[] Data) 
        {
            // The array must be the full 20-byte record: 8 + 4 + 2 + 2 + 4.
            return new PMRC_EVENT_RESTART_RESP_PARAM_1(Data);
        }

        /// <summary>
        /// Converts a PMRC_EVENT_RESTART_RESP_PARAM_1 object to an array of bytes.
        /// </summary>
        /// <param name="l_PMRC_EVENT_RESTART_RESP_PARAM_1">
        /// The PMRC_EVENT_RESTART_RESP_PARAM_1 object to convert
        /// </param>
        /// <returns>An array of bytes</returns>
        public static explicit operator byte[](PMRC_EVENT_RESTART_RESP_PARAM_1 l_PMRC_EVENT_RESTART_RESP_PARAM_1)
        {
            // This returns a packed copy of the 20-byte record.
            return l_PMRC_EVENT_RESTART_RESP_PARAM_1.Pack();
        }

        #endregion
        #endregion
    }
    #endregion
    #region PMRC classes for UserDefineResultData parameter

    /// <summary>
    /// Class that corresponds to PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1.
    /// </summary>
    /// <remarks>
    /// Part of = PMRC_NOTIFY_BIT_CHECK_REDO_LAST_PICK.<br />
    /// Result of this notification is sent to Rapid environment as notify.<br />
    /// System internal. Do not touch by Application.<br />
    /// </remarks>
    public class PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1
        : PMStructBase, ICloneable
    {
        #region Private

        /// <summary> This specifies the size of object as it exists in the RAPID and in network byte order </summary>
        private const int PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1Size = 18;

        #endregion
        #region Conversion constants

        /// <summary> This defines the offset in the underlying data for the member variable ct_time </summary>
        private const int ct_timeOffset = 0;
        /// <summary> This contains the length of the data for the member variable ct_time </summary>
        private const int ct_timeLength = 8;

        /// <summary> This defines the offset in the underlying data for the member variable context_index </summary>
        private const int context_indexOffset = 8;
        /// <summary> This contains the length of the data for the member variable context_index </summary>
        private const int context_indexLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable queue_index1 </summary>
        private const int queue_index1Offset = 10;
        /// <summary> This contains the length of the data for the member variable queue_index1 </summary>
        private const int queue_index1Length = 2;

        /// <summary> This defines the offset in the underlying data for the member variable queue_index2 </summary>
        private const int queue_index2Offset = 12;
        /// <summary> This contains the length of the data for the member variable queue_index2 </summary>
        private const int queue_index2Length = 2;

        /// <summary> This defines the offset in the underlying data for the member variable allowed </summary>
        private const int allowedOffset = 14;
        /// <summary> This contains the length of the data for the member variable allowed </summary>
        private const int allowedLength = 4;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 class.
        /// </summary>
        public PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1()
            : base(PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1Size)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 class.
        /// </summary>
        /// <param name="Data">The byte array containing the data to populate the PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1.</param>
        public PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1(byte[] Data)
            : base(Data, PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1Size)
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The size is fixed by the layout: 8 + 2 + 2 + 2 + 4 = 18 bytes, with allowed at 14..17.
        /// </summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1Size;
            }
        }

        public long ct_time
        {
            get { return this.GetInt64(ct_timeOffset); }
            set { this.SetInt64(value, ct_timeOffset); }
        }

        public Int16 context_index
        {
            get { return this.GetInt16(context_indexOffset); }
            set { this.SetInt16(value, context_indexOffset); }
        }

        public Int16 queue_index1
        {
            get { return this.GetInt16(queue_index1Offset); }
            set { this.SetInt16(value, queue_index1Offset); }
        }

        public Int16 queue_index2
        {
            get { return this.GetInt16(queue_index2Offset); }
            set { this.SetInt16(value, queue_index2Offset); }
        }

        /// <summary>
        /// allowed is kept as a raw Int32, not a bool, at offset 14.
        /// </summary>
        public Int32 allowed
        {
            get { return this.GetInt32(allowedOffset); }
            set { this.SetInt32(value, allowedOffset); }
        }


        #endregion

        #region Private methods
        /// <summary>
        /// Internal method for changing the endian format on the object
        /// </summary>
        /// <param name="bHostToNetwork">Specifies whether we're sending the data, or receiveing it.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            ct_time = EndianSwap(ct_time, bHostToNetwork);
            context_index = EndianSwap(context_index, bHostToNetwork);
            // queue_index1 and queue_index2 are adjacent 2-byte fields at offsets 10 and 12. Each
            // is swapped on its own, so a 4-byte swap across them would exchange their contents.
            queue_index1 = EndianSwap(queue_index1, bHostToNetwork);
            queue_index2 = EndianSwap(queue_index2, bHostToNetwork);
            // allowed is a plain 4-byte integer at offset 14, ending exactly at the 18-byte record
            // size.
            allowed = EndianSwap(allowed, bHostToNetwork);
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>
        /// Copy of the PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1
        /// </returns>
        public object Clone()
        {
            // The copy is built from a packed 18-byte snapshot and is independent of this object
            // afterwards.
            return new PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1(this.Pack());
        }

        #region casts

        /// <summary>
        /// Converts an array of bytes to a PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 object.
        /// </summary>
        /// <param name="Data">
        /// An array of bytes. Must have as many elements as a PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 object.
        /// </param>
        /// <returns>A new PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 object</returns>
        /// <remarks>Explicit conversion.</remarks>
        public static explicit operator PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1(byte[] Data) 
        {
            // The array must be the full 18-byte record: 8 + 2 + 2 + 2 + 4.
            return new PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1(Data);
        }

        /// <summary>
        /// Converts a PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 object to an array of bytes.
        /// </summary>
        /// <param name="l_PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1">
        /// The PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 object to convert
        /// </param>
        /// <returns>An array of bytes</returns>
        public static explicit operator byte[](PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1 l_PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1)
        {
            // This returns a packed copy of the 18-byte record.
            return l_PMRC_EVENT_CHECK_REDO_LAST_PICK_PARAM_1.Pack();
        }

        #endregion
        #endregion
    }
    #endregion
    #region PMRC classes for UserDefineResultData parameter

    /// <summary>
    /// Class that corresponds to PMRC_EVENT_TGTQUEUE_STATE_PARAM_1.
    /// </summary>
    /// <remarks>
    /// Main bit = PMRC_NOTIFY_BIT_TGTQUEUE_STATE.<br />
    /// Result of this notification is sent to Rapid environment as notify.<br />
    /// System internal. Do not touch by Application.<br />
    /// </remarks>
    public class PMRC_EVENT_TGTQUEUE_STATE_PARAM_1
        : PMStructBase, ICloneable
    {
        #region Private

        /// <summary> This specifies the size of object as it exists in the RAPID and in network byte order </summary>
        private const int PMRC_EVENT_TGTQUEUE_STATE_PARAM_1Size = 14;

        #endregion
        #region Conversion constants

        /// <summary> This defines the offset in the underlying data for the member variable ct_time </summary>
        private const int ct_timeOffset = 0;
        /// <summary> This contains the length of the data for the member variable ct_time </summary>
        private const int ct_timeLength = 8;

        /// <summary> This defines the offset in the underlying data for the member variable queue_index </summary>
        private const int queue_indexOffset = 8;
        /// <summary> This contains the length of the data for the member variable queue_index </summary>
        private const int queue_indexLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable queue_state </summary>
        private const int queue_stateOffset = 10;
        /// <summary> This contains the length of the data for the member variable queue_state </summary>
        private const int queue_stateLength = 4;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 class.
        /// </summary>
        public PMRC_EVENT_TGTQUEUE_STATE_PARAM_1()
            : base(PMRC_EVENT_TGTQUEUE_STATE_PARAM_1Size)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 class.
        /// </summary>
        /// <param name="Data">The byte array containing the data to populate the PMRC_EVENT_TGTQUEUE_STATE_PARAM_1.</param>
        public PMRC_EVENT_TGTQUEUE_STATE_PARAM_1(byte[] Data)
            : base(Data, PMRC_EVENT_TGTQUEUE_STATE_PARAM_1Size)
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The size is fixed by the layout: 8 + 2 + 4 = 14 bytes, with queue_state at 10..13.
        /// </summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_EVENT_TGTQUEUE_STATE_PARAM_1Size;
            }
        }

        public long ct_time
        {
            get { return this.GetInt64(ct_timeOffset); }
            set { this.SetInt64(value, ct_timeOffset); }
        }

        public Int16 queue_index
        {
            get { return this.GetInt16(queue_indexOffset); }
            set { this.SetInt16(value, queue_indexOffset); }
        }

        public PMRC_TGTQUEUE_STATE queue_state
        {
            get { return (PMRC_TGTQUEUE_STATE)this.GetInt32(queue_stateOffset); }
            set { this.SetInt32((Int32)value, queue_stateOffset); }
        }


        #endregion

        #region Private methods
        /// <summary>
        /// Internal method for changing the endian format on the object
        /// </summary>
        /// <param name="bHostToNetwork">Specifies whether we're sending the data, or receiveing it.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            ct_time = EndianSwap(ct_time, bHostToNetwork);
            queue_index = EndianSwap(queue_index, bHostToNetwork);
            // queue_state is 4 bytes at offset 10, ending at 14, which is the full record size.
            queue_state = (PMRC_TGTQUEUE_STATE)EndianSwap((Int32)queue_state, bHostToNetwork);
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>
        /// Copy of the PMRC_EVENT_TGTQUEUE_STATE_PARAM_1
        /// </returns>
        public object Clone()
        {
            // The copy is built from a packed 14-byte snapshot and is independent of this object
            // afterwards.
            return new PMRC_EVENT_TGTQUEUE_STATE_PARAM_1(this.Pack());
        }

        #region casts

        /// <summary>
        /// Converts an array of bytes to a PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 object.
        /// </summary>
        /// <param name="Data">
        /// An array of bytes. Must have as many elements as a PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 object.
        /// </param>
        /// <returns>A new PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 object</returns>
        /// <remarks>Explicit conversion.</remarks>
        public static explicit operator PMRC_EVENT_TGTQUEUE_STATE_PARAM_1(byte[] Data) 
        {
            // The array must be the full 14-byte record: 8 + 2 + 4.
            return new PMRC_EVENT_TGTQUEUE_STATE_PARAM_1(Data);
        }

        /// <summary>
        /// Converts a PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 object to an array of bytes.
        /// </summary>
        /// <param name="l_PMRC_EVENT_TGTQUEUE_STATE_PARAM_1">
        /// The PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 object to convert
        /// </param>
        /// <returns>An array of bytes</returns>
        public static explicit operator byte[](PMRC_EVENT_TGTQUEUE_STATE_PARAM_1 l_PMRC_EVENT_TGTQUEUE_STATE_PARAM_1)
        {
            // This returns a packed copy of the 14-byte record.
            return l_PMRC_EVENT_TGTQUEUE_STATE_PARAM_1.Pack();
        }

        #endregion
        #endregion
    }
    #endregion
    #region PMRC classes for UserDefineResultData parameter

    /// <summary>
    /// Class that corresponds to PMRC_EVENT_SCENE_DATA_PARAM_1.
    /// </summary>
    /// <remarks>
    /// Type PMRC_NOTIFY_STATE = PMRC_NOTIFY_BIT_SCENE_DATA.<br />
    /// Result of this notification is sent to Rapid environment as notify.<br />
    /// System internal. Do not touch by Application.<br />
    /// </remarks>
    public class PMRC_EVENT_SCENE_DATA_PARAM_1
        : PMStructBase, ICloneable
    {
        #region Private

        /// <summary> This specifies the size of object as it exists in the RAPID and in network byte order </summary>
        private const int PMRC_EVENT_SCENE_DATA_PARAM_1Size = 30;

        #endregion
        #region Conversion constants

        /// <summary> This defines the offset in the underlying data for the member variable ct_time </summary>
        private const int ct_timeOffset = 0;
        /// <summary> This contains the length of the data for the member variable ct_time </summary>
        private const int ct_timeLength = 8;

        /// <summary> This defines the offset in the underlying data for the member variable queue_index </summary>
        private const int queue_indexOffset = 8;
        /// <summary> This contains the length of the data for the member variable queue_index </summary>
        private const int queue_indexLength = 2;

        /// <summary> This defines the offset in the underlying data for the member variable scene_number </summary>
        private const int scene_numberOffset = 10;
        /// <summary> This contains the length of the data for the member variable scene_number </summary>
        private const int scene_numberLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable scene_dist </summary>
        private const int scene_distOffset = 14;
        /// <summary> This contains the length of the data for the member variable scene_dist </summary>
        private const int scene_distLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable batch_id </summary>
        private const int batch_idOffset = 18;
        /// <summary> This contains the length of the data for the member variable batch_id </summary>
        private const int batch_idLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable product_io_value </summary>
        private const int product_io_valueOffset = 22;
        /// <summary> This contains the length of the data for the member variable product_io_value </summary>
        private const int product_io_valueLength = 4;

        /// <summary> This defines the offset in the underlying data for the member variable format_io_value </summary>
        private const int format_io_valueOffset = 26;
        /// <summary> This contains the length of the data for the member variable format_io_value </summary>
        private const int format_io_valueLength = 4;

        #endregion

        #region Construction/Destruction

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_SCENE_DATA_PARAM_1 class.
        /// </summary>
        public PMRC_EVENT_SCENE_DATA_PARAM_1()
            : base(PMRC_EVENT_SCENE_DATA_PARAM_1Size)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PMRC_EVENT_SCENE_DATA_PARAM_1 class.
        /// </summary>
        /// <param name="Data">The byte array containing the data to populate the PMRC_EVENT_SCENE_DATA_PARAM_1.</param>
        public PMRC_EVENT_SCENE_DATA_PARAM_1(byte[] Data)
            : base(Data, PMRC_EVENT_SCENE_DATA_PARAM_1Size)
        {
        }

        #endregion

        #region Public properties

        /// <summary>
        /// The size is fixed by the layout: 8 + 2 + 4 + 4 + 4 + 4 + 4 = 30 bytes, with
        /// format_io_value at 26..29.
        /// </summary>
        public override int ObjectSize
        {
            get
            {
                return PMRC_EVENT_SCENE_DATA_PARAM_1Size;
            }
        }

        public long ct_time
        {
            get { return this.GetInt64(ct_timeOffset); }
            set { this.SetInt64(value, ct_timeOffset); }
        }

        public Int16 queue_index
        {
            get { return this.GetInt16(queue_indexOffset); }
            set { this.SetInt16(value, queue_indexOffset); }
        }

        /// <summary>
        /// The scene number is unsigned, 4 bytes at offset 10.
        /// </summary>
        public uint scene_number
        {
            get { return this.GetUInt32(scene_numberOffset); }
            set { this.SetUInt32(value, scene_numberOffset); }
        }

        /// <summary>
        /// The float is stored as 4 bytes at offset 14, between scene_number and batch_id.
        /// </summary>
        public float scene_dist
        {
            get { return this.GetSingle(scene_distOffset); }
            set { this.SetSingle(value, scene_distOffset); }
        }

        public Int32 batch_id
        {
            get { return this.GetInt32(batch_idOffset); }
            set { this.SetInt32(value, batch_idOffset); }
        }

        public Int32 product_io_value
        {
            get { return this.GetInt32(product_io_valueOffset); }
            set { this.SetInt32(value, product_io_valueOffset); }
        }

        public Int32 format_io_value
        {
            get { return this.GetInt32(format_io_valueOffset); }
            set { this.SetInt32(value, format_io_valueOffset); }
        }


        #endregion

        #region Private methods
        /// <summary>
        /// Internal method for changing the endian format on the object
        /// </summary>
        /// <param name="bHostToNetwork">Specifies whether we're sending the data, or receiveing it.</param>
        internal override void EndianSwap(bool bHostToNetwork)
        {
            ct_time = EndianSwap(ct_time, bHostToNetwork);
            // queue_index is 2 bytes at offset 8, so it is swapped as Int16. A 4-byte swap here
            // would mix in the first bytes of scene_number.
            queue_index = EndianSwap(queue_index, bHostToNetwork);
            // The unsigned scene number passes through Int32 only to reuse the 4-byte swap. Under
            // default unchecked conversion the bit pattern is preserved for values of 2^31 and
            // above.
            scene_number = (UInt32)EndianSwap((Int32)scene_number, bHostToNetwork);
            batch_id = EndianSwap(batch_id, bHostToNetwork);
            product_io_value = EndianSwap(product_io_value, bHostToNetwork);
            format_io_value = EndianSwap(format_io_value, bHostToNetwork);
        }
        #endregion
        #region Public methods

        /// <summary>
        /// Creates a copy of this object
        /// </summary>
        /// <returns>
        /// Copy of the PMRC_EVENT_SCENE_DATA_PARAM_1
        /// </returns>
        public object Clone()
        {
            // The copy is built from a packed 30-byte snapshot and is independent of this object
            // afterwards.
            return new PMRC_EVENT_SCENE_DATA_PARAM_1(this.Pack());
        }

        #region casts

        /// <summary>
        /// Converts an array of bytes to a PMRC_EVENT_SCENE_DATA_PARAM_1 object.
        /// </summary>
        /// <param name="Data">
        /// An array of bytes. Must have as many elements as a PMRC_EVENT_SCENE_DATA_PARAM_1 object.
        /// </param>
        /// <returns>A new PMRC_EVENT_SCENE_DATA_PARAM_1 object</returns>
        /// <remarks>Explicit conversion.</remarks>
        public static explicit operator PMRC_EVENT_SCENE_DATA_PARAM_1(byte[] Data) 
        {
            // The array must be the full 30-byte record: 8 + 2 + 4 + 4 + 4 + 4 + 4.
            return new PMRC_EVENT_SCENE_DATA_PARAM_1(Data);
        }

        /// <summary>
        /// Converts a PMRC_EVENT_SCENE_DATA_PARAM_1 object to an array of bytes.
        /// </summary>
        /// <param name="l_PMRC_EVENT_SCENE_DATA_PARAM_1">
        /// The PMRC_EVENT_SCENE_DATA_PARAM_1 object to convert
        /// </param>
        /// <returns>An array of bytes</returns>
        public static explicit operator byte[](PMRC_EVENT_SCENE_DATA_PARAM_1 l_PMRC_EVENT_SCENE_DATA_PARAM_1)
        {
            // This returns a packed copy of the 30-byte record.
            return l_PMRC_EVENT_SCENE_DATA_PARAM_1.Pack();
        }

        #endregion
        #endregion
    }
    #endregion
}
