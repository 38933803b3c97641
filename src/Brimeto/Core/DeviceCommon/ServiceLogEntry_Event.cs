/*
 * Describes the ServiceLogEntry event, Func_Id 0x02 on interface 2. Its payload is a
 * ServiceLogHeader followed by a TBlob of entry data. ToBinaryStream asks the header to write
 * itself and then the blob, so the header's serialized form decides where the blob starts. Both
 * parts come either from the empty constructor or from the full one.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Core.DeviceCommon
{
    [DeviceEvent]
    class ServiceLogEntry_Event : DeviceEventFromServer<ServiceLogEntry_Event>
    {
        //----------------------------------------------------Fields-------------------------------------------------------
        private ServiceLogHeader fServiceEventHeader;
        /// <summary>
        /// Entry data written after the header; its position in the stream therefore depends on how
        /// much the header writes.
        /// </summary>
        private TBlob fServiceEventData;

        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0x02;
        #endregion 
        #region ================================================ Properties ================================================

        /// <summary>
        /// Pass-through. Replacing the header replaces everything ToBinaryStream writes ahead of
        /// the data blob.
        /// </summary>
        public ServiceLogHeader ServiceEventHeader
        {
            get { return fServiceEventHeader; }
            set { fServiceEventHeader = value; }
        }

        /// <summary>
        /// Pass-through with no size check; the blob is written exactly as TBlob.ToBinaryStream
        /// produces it.
        /// </summary>
        public TBlob ServiceEventData
        {
            get { return fServiceEventData; }
            set { fServiceEventData = value; }
        }
        #endregion 
        #region ================================================ Func_Id Property ================================================
        /// <summary>
        /// ID for event
        /// </summary>
        public override byte Func_Id
        {
            get
            {
                // Id 0x02 sits next to BounceExpired_Event's 0x01 on the same interface 2.
                return ServiceLogEntry_Event.Id;
            }
        }
        #endregion
        #region ================================================ IsInternal Property ================================================
        /// <summary>
        /// Indicates if event is internal.
        /// </summary>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }
        #endregion
        #region ================================================ Func_Name Property ================================================
        /// <summary>
        /// Name of event
        /// </summary>
        public override string Func_Name
        {
            get
            {
                // Name string reported for this event.
                return "ServiceLogEntry";
            }
        }
        #endregion        
        #region ================================================ Func_InterfaceId Property ================================================
        /// <summary>
        /// Name of Interface Id
        /// </summary>
        public override byte Func_InterfaceId
        {
            get
            {
                return 2;
            }
        }
        #endregion
        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for ServiceLogEntry_Event
        /// </summary>
        public ServiceLogEntry_Event()
            : base()
        {
            // Both parts start as parameterless-constructed instances, so the event can be written
            // straight away.
            this.fServiceEventHeader = new ServiceLogHeader();
            this.fServiceEventData = new TBlob();
        }
        #endregion 
        #region ================================================ Full Constructor ================================================
        /// <summary>
        /// Constructor for ServiceLogEntry_Event
        /// </summary>
        public ServiceLogEntry_Event( ServiceLogHeader serviceEventHeader, TBlob serviceEventData)
            : base()
        {
            // Stores both arguments as given, with no checks.
            this.fServiceEventHeader = serviceEventHeader;
            this.fServiceEventData = serviceEventData;
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Serialization Methods ================================================
        /// <summary>
        /// Serializes ServiceLogEntry_Event to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // Header first, then data. Whatever reads this event has to follow the same order.
                fServiceEventHeader.ToBinaryStream(writer);
                fServiceEventData.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // Rethrows the exception unchanged, keeping its stack trace.
                throw;
            }
        }
        #endregion 
    }
}
