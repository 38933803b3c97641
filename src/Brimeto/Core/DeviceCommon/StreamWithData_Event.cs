/*
 * Describes the StreamWithData event, Func_Id 0xCB on interface 2. Its payload is four TU32
 * values, StreamId, SequenceNumber, SequenceMax and DataChecksum, followed by a TBlob Data.
 * ToBinaryStream writes the five fields in exactly that order, so the blob starts after four fixed
 * TU32 fields. StreamId has the same type as the value StartStreamWithData_Response returns and
 * StopStreamWithData_Request sends. DataChecksum carries the same Mapping attribute as in the two
 * request classes that also have a Data blob.
 */
using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Core.DeviceCommon
{
    /// <summary>
    /// Pairs UsesMapping with the Mapping attribute on DataChecksum, as the request classes with a
    /// Data blob do.
    /// </summary>
    [Brimeto.Types.DeviceEvent]
    [UsesMapping]
    class StreamWithData_Event : DeviceEventFromServer<StreamWithData_Event>
    {
        //----------------------------------------------------Fields-------------------------------------------------------
        private TU32 fStreamId;
        /// <summary>
        /// Second field on the wire, written right after fStreamId.
        /// </summary>
        private TU32 fSequenceNumber;
        /// <summary>
        /// No relation between this and fSequenceNumber is checked here; either can hold any value,
        /// including a sequence number above the maximum.
        /// </summary>
        private TU32 fSequenceMax;
        /// <summary>
        /// Fourth field, written just before the blob.
        /// </summary>
        private TU32 fDataChecksum;
        /// <summary>
        /// Written last, so its length has no effect on where the fixed fields sit.
        /// </summary>
        private TBlob fData;

        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0xCB;
        #endregion 
        #region ================================================ Properties ================================================

        /// <summary>
        /// Pass-through with no validation; zero is stored like any other value.
        /// </summary>
        public TU32 StreamId
        {
            get { return fStreamId; }
            set { fStreamId = value; }
        }

        public TU32 SequenceNumber
        {
            get { return fSequenceNumber; }
            set { fSequenceNumber = value; }
        }

        public TU32 SequenceMax
        {
            get { return fSequenceMax; }
            set { fSequenceMax = value; }
        }

        /// <summary>
        /// The Mapping argument "chk:Data" mentions the Data property by name, so keep the string
        /// in step if Data is renamed.
        /// </summary>
        [Mapping("chk:Data")]
        public TU32 DataChecksum
        {
            get { return fDataChecksum; }
            set { fDataChecksum = value; }
        }

        public TBlob Data
        {
            get { return fData; }
            set { fData = value; }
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
                // 0xCB, an Id used by no other class in this group.
                return StreamWithData_Event.Id;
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
                // Always false, as in the other classes here.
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
                return "StreamWithData";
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
                // Interface 2, the same as every other message alongside it.
                return 2;
            }
        }
        #endregion
        
        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for StreamWithData_Event
        /// </summary>
        public StreamWithData_Event()
            : base()
        {
            // All five fields start as fresh instances, so an event built without arguments can be
            // written immediately.
            this.fStreamId = new TU32();
            this.fSequenceNumber = new TU32();
            this.fSequenceMax = new TU32();
            this.fDataChecksum = new TU32();
            this.fData = new TBlob();
        }
        #endregion 
        #region ================================================ Full Constructor ================================================
        /// <summary>
        /// Constructor for StreamWithData_Event
        /// </summary>
        public StreamWithData_Event(TU32 streamId, TU32 sequenceNumber, TU32 sequenceMax, TU32 dataChecksum, TBlob data)
            : base()
        {
            // Stores all five arguments as given. Nothing here checks sequenceNumber against
            // sequenceMax or computes dataChecksum from data.
            this.fStreamId = streamId;
            this.fSequenceNumber = sequenceNumber;
            this.fSequenceMax = sequenceMax;
            this.fDataChecksum = dataChecksum;
            this.fData = data;
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Serialization Methods ================================================
        /// <summary>
        /// Serializes StreamWithData_Event to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The write order is the wire layout: stream id, sequence number, sequence max,
                // checksum, then data. Any reader of this event must follow the same order.
                fStreamId.ToBinaryStream(writer);
                fSequenceNumber.ToBinaryStream(writer);
                fSequenceMax.ToBinaryStream(writer);
                fDataChecksum.ToBinaryStream(writer);
                // The blob goes last, after the four TU32 values.
                fData.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                // Rethrows the exception unchanged, keeping its original stack trace.
                throw;
            }
        }
        #endregion 
    }
}
