/*
 * Defines the StopCommand reply, an empty-bodied message that answers StopCommandRequest with the
 * same TypeCode 216, Label, Level and Descriptor. Write emits no bytes and Read only sets Kind to
 * Loaded.
 */
using System;
using System.IO;

namespace Messages
{
    [Mapping]
    class StopCommandResponse : ReadableValue<StopCommandResponse>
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
        /// Nothing is written, which keeps it consistent with Read consuming no bytes; adding a
        /// field means changing both methods together.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
                // Kind is the only state Read changes, as there is no body to parse.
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
