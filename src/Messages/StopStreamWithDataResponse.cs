/*
 * Defines the StopStreamWithData reply, which has no body: Write emits no bytes and Read only
 * marks the message Loaded. It is identified by TypeCode 212 and its Label, both shared with
 * StopStreamWithDataRequest, together with its Level and Descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Mapping]
    class StopStreamWithDataResponse : ReadableValue<StopStreamWithDataResponse>
    {
        public const byte TypeCode = 212;

        public StopStreamWithDataResponse() { }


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
            get { return "StopStreamWithData"; }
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

        /// <summary>
        /// No bytes are written, which keeps it consistent with Read consuming none; adding a field
        /// means changing both methods.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
                // Kind is the only state Read changes; there is no payload, so nothing is taken
                // from the reader.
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
