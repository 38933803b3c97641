/*
 * Defines the StartStreamWithData reply, whose payload is a single 32-bit value. Write emits the
 * value, and Read restores it through TypeCodes.ReadInto. Read marks the message Loaded on success
 * and Faulted before rethrowing on failure. The reply pairs with StartStreamWithDataRequest
 * through the shared TypeCode 211, Label, Level and Descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    class StartStreamWithDataResponse : ReadableValue<StartStreamWithDataResponse>
    {
        private UInt32Value _data;
        public const byte TypeCode = 211;

        public StartStreamWithDataResponse()
        {
            // A fresh value means a new reply can be written without assigning Data first.
            _data = new UInt32Value();
        }

        public StartStreamWithDataResponse(UInt32Value data)
        {
            _data = data;
        }

        public UInt32Value Data
        {
            get { return _data; }
            set { _data = value; }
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
            get { return "StartStreamWithData"; }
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
                return (UInt16Value)2;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _data.Write(writer);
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
                // Data is the only field, so the whole body is this one value; Kind changes only
                // after it has been read.
                TypeCodes.ReadInto(reader, out _data);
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
