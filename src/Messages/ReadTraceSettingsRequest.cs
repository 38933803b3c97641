/*
 * Defines the ReadTraceSettings request, which has no payload: Write emits no bytes, and Read
 * consumes none and only marks the message Loaded. It shares TypeCode 220, Label, Level and
 * Descriptor with ReadTraceSettingsResponse, which carries the settings list back.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    class ReadTraceSettingsRequest : ValueRecord<ReadTraceSettingsRequest>
    {
        public const byte TypeCode = 220;

        #region XnpMessage Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "ReadTraceSettings"; }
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
                return (UInt16Value)2;
            }
        }

        /// <summary>
        /// Nothing is written, which matches Read reading nothing; a field added here needs a
        /// matching read in Read at the same position.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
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
