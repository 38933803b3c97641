/*
 * Defines the StopTracking command and response, both with ID 4, Level 14 and Descriptor 0, and
 * neither carrying a payload. Each Write emits no bytes. Each Read only sets Kind to Loaded, and
 * sets it to Faulted before rethrowing if that throws.
 */
using System;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class StopTrackingCommand : ValueRecord<StopTrackingCommand>
    {
        // Message ID
        public const byte IdValue = 4;

        /// <summary>
        /// There are no fields to initialize, so construction leaves only base state.
        /// </summary>
        public StopTrackingCommand()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            // The command and response report the same Port, Label and Descriptor. They differ
            // only in base type and attribute.
            get { return IdValue; }
        }

        public override String Label
        {
            get { return "StopTracking"; }
        }

        public override byte Level
        {
            get { return 14; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int fieldLength)
        {
            try
            {
                // Nothing is read from the reader before the instance is marked Loaded.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // The catch sets Faulted and rethrows, the same handling as the messages that do
                // read fields.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }

    [Mapping]
    internal class StopTrackingResponse : ReadableValue<StopTrackingResponse>
    {
        // Message ID
        public const byte IdValue = 4;

        public StopTrackingResponse()
        {
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override byte Port
        {
            get { return IdValue; }
        }

        public override String Label
        {
            get { return "StopTracking"; }
        }

        public override byte Level
        {
            get { return 14; }
        }

        public override UInt16Value Descriptor
        {
            get { return (UInt16Value)0; }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int fieldLength)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
