/*
 * Describes an empty response on port 2, level 4 and descriptor 0, matching StopDataOutputRequest.
 * Neither Write nor Read touches the stream; Read only sets Kind to Loaded, or to Faulted with a
 * rethrow if that assignment throws.
 */
using System;
namespace Messages
{
    [Mapping]
    internal class StopDataOutputResponse: ReadableValue<StopDataOutputResponse>
    {
        public const byte Id = 2;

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
                return "StopDataOutput";
            }
        }

        public override byte Level
        {
            get
            {
                return 4;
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
        /// No fields exist, so nothing is written for this response.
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
