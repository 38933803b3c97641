/*
 * Describes an empty response on port 1, level 19 and descriptor 0, paired by Id and Label with
 * SetRuntimeDataEventRateRequest2. Neither Write nor Read touches the stream; Read only sets Kind
 * to Loaded, or to Faulted with a rethrow if that assignment throws.
 */
using System;
namespace Messages
{
    [Mapping]
    internal class SetRuntimeDataEventRateResponse2: ReadableValue<SetRuntimeDataEventRateResponse2>
    {
        public const byte Id = 1;

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        public override byte Port
        {
            get
            {
                return Id;
            }
        }

        public override string Label
        {
            get
            {
                return "SetRuntimeDataEventRate";
            }
        }

        public override byte Level
        {
            get
            {
                return 19;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)0;
            }
        }

        /// <summary>
        /// The response carries no fields, so nothing is written.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
        }

        public override void Read(System.IO.BinaryReader reader, int maxMessageSize)
        {
            try
            {
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
