/*
 * Holds the BounceExpired event, Func_Id 0x01 on interface 2. Its payload is two TU32 values:
 * DataChecksum, then PacketNumber. ToBinaryStream writes them in that order and ParseBinaryStream
 * reads them back in the same order, so both methods describe one wire layout and must change
 * together. Parsing sets Parsed to Complete only after both values are read; any exception first
 * sets it to Failed and is then rethrown to the caller. The empty constructor gives both fields
 * fresh TU32 values, while the full constructor stores the ones it is given.
 */
using System;
using System.Linq;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Core.XnpProtocol;

namespace Brimeto.Core.DeviceCommon
{
    // Events

    [Brimeto.Types.DeviceEvent]
    class BounceExpired_Event : DeviceEventFromServer<BounceExpired_Event>
    {
        //----------------------------------------------------Fields-------------------------------------------------------
        private TU32 fDataChecksum;
        /// <summary>
        /// Second payload field. The order of these declarations has no effect on the wire; only
        /// the order of the calls in ToBinaryStream and ParseBinaryStream does.
        /// </summary>
        private TU32 fPacketNumber;

        //-------------------------------------------------Attributes and Properties--------------------------------------------------
        #region ================================================ Attribute Id ================================================
        public const byte Id = 0x01;
        #endregion 
        #region ================================================ Properties ================================================

        /// <summary>
        /// Plain pass-through with no validation, so whatever is assigned here is what the next
        /// ToBinaryStream call writes first.
        /// </summary>
        public TU32 DataChecksum
        {
            get { return fDataChecksum; }
            set { fDataChecksum = value; }
        }

        public TU32 PacketNumber
        {
            get { return fPacketNumber; }
            set { fPacketNumber = value; }
        }
        #endregion 
        #region ================================================ Func_Id Property ================================================
        /// <summary>
        /// ID for event
        /// </summary>
        public override byte Func_Id
        {
            // Returns the class constant Id instead of repeating the literal, so the constant and
            // this property cannot drift apart.
            get
            {
                return BounceExpired_Event.Id;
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
            // Always false. The DefaultValue attribute above is System.ComponentModel metadata and
            // does not affect what this getter returns.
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
                return "BounceExpired";
            }
        }
        #endregion        
        #region ================================================ Func_InterfaceId Property ================================================
        /// <summary>
        /// Name of Interface Id
        /// </summary>
        public override byte Func_InterfaceId
        {
            // Fixed at 2, the same interface number that every other message class in this group
            // reports.
            get
            {
                return 2;
            }
        }
        #endregion
        
        //-------------------------------------------------Constructors--------------------------------------------------
        #region ================================================ Empty Constructor ================================================
        /// <summary>
        /// Constructor for BounceExpired_Event
        /// </summary>
        public BounceExpired_Event()
            : base()
        {
            // Fresh TU32 instances mean the getters and ToBinaryStream have values to use even
            // when nothing has been assigned or parsed yet.
            this.fDataChecksum = new TU32();
            this.fPacketNumber = new TU32();
        }
        #endregion 
        #region ================================================ Full Constructor ================================================
        /// <summary>
        /// Constructor for BounceExpired_Event
        /// </summary>
        public BounceExpired_Event(TU32 dataChecksum, TU32 packetNumber)
            : base()
        {
            // Stores both arguments as given, with no checks.
            this.fDataChecksum = dataChecksum;
            this.fPacketNumber = packetNumber;
        }
        #endregion 

        //-------------------------------------------------Public Methods--------------------------------------------------
        #region ================================================ Serialization Methods ================================================
        /// <summary>
        /// Serializes BounceExpired_Event to BinaryWriter
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The call order is the wire layout: checksum first, packet number second,
                // matching the reads in ParseBinaryStream.
                fDataChecksum.ToBinaryStream(writer);
                fPacketNumber.ToBinaryStream(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        #endregion 

        #region ================================================ Deserialization Methods ================================================

        /// <summary>
        /// Load BounceExpired_Event  from data into class variables
        /// </summary>
        /// <param name="reader">The deserialized data reader to parse</param>
        /// <param name="count">The count of the deserialized data, if needed</param>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // Each UnPack call overwrites its field through the out parameter. If the second
                // call throws, fDataChecksum already holds the newly read value.
                Globals.UnPack<TU32>(reader, out fDataChecksum);
                Globals.UnPack<TU32>(reader, out fPacketNumber);
                // Set only after both fields are read, so Complete means the whole payload was
                // read as laid out.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception ex)
            {
                // Records the failure, then the bare throw rethrows the original exception with
                // its stack trace intact, so a caller sees both the Failed status and the error.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
