/*
 * Describes a request with no payload on port 4, level 4 and descriptor 4, matching the Id, Label,
 * Level and Descriptor of GetTemperatureCompensationResponse, which carries the coefficients back.
 * Write emits nothing and Read consumes nothing beyond setting Kind to Loaded, or Faulted with a
 * rethrow if that fails.
 */
using System;
namespace Messages
{
    [Sequence]
    internal class GetTemperatureCompensationRequest: ValueRecord<GetTemperatureCompensationRequest>
    {
        public const byte Id = 4;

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
                return "GetTemperatureCompensationCoefficients";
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
        /// Only the port, level and descriptor identify this request; it has no body.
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
