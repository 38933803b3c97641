/*
 * Holds the fixed header fields of an FI message and writes them to a binary stream in a fixed
 * order: interface id, message type, message id, timeout, command handle, request status, data
 * offset. Equality compares all seven fields, and the == and != operators go through Equals after
 * handling null operands.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.XnpProtocol
{
    [Data]
    internal class FiHeader : DeviceValueType
    {
        /// <summary>
        /// Sets every numeric field to zero, the message type to None and the request status to Ok,
        /// so a default header has no null field and can be compared or serialized right away.
        /// </summary>
        public FiHeader()
        {
            InterfaceId = new TU8(0);
            MessageType = FiMessageType.None;
            MessageId = new TU8(0);
            Timeout = new TU16(0);
            CommandHandle = new TU8(0);
            RequestStatus = RequestStatus.Ok;
            DataOffset = new TU8(0);
        }

        public FiHeader(TU8 interfaceId, FiMessageType messageType, TU8 messageId, TU16 timeout, TU8 commandHandle,
            RequestStatus requestStatus, TU8 dataOffset)
        {
            InterfaceId = interfaceId;
            MessageType = messageType;
            MessageId = messageId;
            Timeout = timeout;
            CommandHandle = commandHandle;
            RequestStatus = requestStatus;
            DataOffset = dataOffset;
        }

        public TU8 InterfaceId { get; set; }
        public FiMessageType MessageType { get; set; }
        public TU8 MessageId { get; set; }
        public TU16 Timeout { get; set; }
        public TU8 CommandHandle { get; set; }
        public RequestStatus RequestStatus { get; set; }
        public TU8 DataOffset { get; set; }

        public override ushort Type_Id
        {
            get { return TypeId; }
        }

        /// <summary>
        ///     Type_Id for this type.
        /// </summary>
        public const ushort TypeId = 44514;

        #region Equals And HashCode

        /// <summary>
        /// Returns the same value for every instance, which keeps it consistent with Equals: any
        /// two headers that compare equal get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return 0;
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null) return false;
            // An object that is not exactly a FiHeader, a subclass instance included, goes to the
            // base class comparison instead of the field checks below.
            if (obj.GetType() != typeof (FiHeader)) return base.Equals(obj);
            FiHeader other = (FiHeader) obj;
            if (!InterfaceId.Equals(other.InterfaceId)) return false;
            if (!MessageType.Equals(other.MessageType)) return false;
            if (!MessageId.Equals(other.MessageId)) return false;
            if (!Timeout.Equals(other.Timeout)) return false;
            if (!CommandHandle.Equals(other.CommandHandle)) return false;
            if (!RequestStatus.Equals(other.RequestStatus)) return false;
            if (!DataOffset.Equals(other.DataOffset)) return false;

            return true;
        }

        public static bool operator ==(FiHeader a, FiHeader b)
        {
            // The casts to object keep this check from calling the operator again. Two nulls are
            // equal and a null left side is unequal; otherwise Equals handles a null right side.
            if (((object) a == null) && ((object) b == null)) return true;
            if ((object) a == null) return false;
            return a.Equals(b);
        }

        public static bool operator !=(FiHeader a, FiHeader b)
        {
            return !(a == b);
        }

        #endregion

        #region Serialization

        /// <summary>
        /// The write order is the wire layout, so a reader must consume the fields in the same
        /// sequence. Enums are written through CalrivoSerializeRoot.WriteEnum, and exceptions reach
        /// the caller unchanged.
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                InterfaceId.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<FiMessageType>(MessageType, writer);
                MessageId.ToBinaryStream(writer);
                Timeout.ToBinaryStream(writer);
                CommandHandle.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<RequestStatus>(RequestStatus, writer);
                DataOffset.ToBinaryStream(writer);
            }
            catch (Exception e)
            {
                throw;
            }
        }

        #endregion
    }
}
