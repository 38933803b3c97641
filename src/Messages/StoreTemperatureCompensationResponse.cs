/*
 * Describes an empty response on port 3, level 4 and descriptor 4, matching
 * StoreTemperatureCompensationRequest in Id, Label, Level and Descriptor. Neither Write nor Read
 * touches the stream; Read only sets Kind to Loaded, or to Faulted with a rethrow if that
 * assignment throws.
 */
using System;
namespace Messages
{
    [Mapping]
    internal class StoreTemperatureCompensationResponse: ReadableValue<StoreTemperatureCompensationResponse>
    {
        public const byte Id = 3;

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
                return "StoreTemperatureCompensationCoefficients";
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
                return (UInt16Value)4;
            }
        }

        /// <summary>
        /// The response has no fields, so nothing is written; only port, level and descriptor
        /// identify it.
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
