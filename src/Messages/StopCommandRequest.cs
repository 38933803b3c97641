/*
 * Defines the StopCommand request, which carries no payload: Write emits nothing, and Read
 * consumes nothing and only marks the message Loaded. It shares TypeCode 216, Label, Level and
 * Descriptor with StopCommandResponse.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    class StopCommandRequest : ValueRecord<StopCommandRequest>
    {
        public const byte TypeCode = 216;

        #region XnpMessage Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "StopCommand"; }
        }

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)10;
            }
        }

        /// <summary>
        /// Emits no bytes, matching Read. A field added here must also be read there at the same
        /// position, or the two sides disagree on the body length.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
                Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                Kind = PacketKind.Faulted;
                throw;
            }

        }


        #endregion
    }
}
