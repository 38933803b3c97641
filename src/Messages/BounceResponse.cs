/*
 * Defines the Bounce reply: the same 32-bit value and blob as BounceRequest, plus a RequestStatus.
 * Write emits Data, then Trailer, then the status through SerializableObject, and Read consumes
 * them in exactly that order. If any step of Read throws, Kind becomes Faulted and the exception
 * propagates; fields read before the failure keep their new values. The reply shares TypeCode 210,
 * Label, Level and Descriptor with the request.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
    [Mapping]
    class BounceResponse : ReadableValue<BounceResponse>
    {
        private UInt32Value _data;
        private BlobValue _trailer;
        private RequestStatus _status;
        public const byte TypeCode = 210;

        public BounceResponse()
        {
            _data = new UInt32Value();
            _trailer = new BlobValue();
            // A new response starts with status Ok, so a reply built without setting Status
            // reports Ok when written.
            _status = RequestStatus.Ok;
        }

        public BounceResponse(UInt32Value data, BlobValue trailer, RequestStatus status)
        {
            _data = data;
            _trailer = trailer;
            _status = status;
        }

        public UInt32Value Data
        {
            get { return _data; }
            set { _data = value; }
        }
        public BlobValue Trailer
        {
            get { return _trailer; }
            set { _trailer = value; }
        }
        public RequestStatus Status
        {
            get { return _status; }
            set { _status = value; }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        #region XnpMessage Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "Bounce"; }
        }

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)10;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _data.Write(writer);
                _trailer.Write(writer);
                SerializableObject.WriteObject<RequestStatus>(_status, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
                TypeCodes.ReadInto(reader, out _data);
                TypeCodes.ReadInto(reader, out _trailer);
                // ReadObject's result is cast to RequestStatus, and Write uses WriteObject with
                // the same type argument, which keeps the encoding symmetric; the status is last
                // on the stream, so it is read last.
                this._status = (RequestStatus)SerializableObject.ReadObject<RequestStatus>(reader);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }

        #endregion
    }
}
