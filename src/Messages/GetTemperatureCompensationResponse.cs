/*
 * Carries one NavigationRecord of coefficients on port 4, level 4 and descriptor 4, the same
 * values GetTemperatureCompensationRequest reports. Write delegates entirely to the record's own
 * Write, and Read replaces the field through TypeCodes.ReadInstance before marking Kind as Loaded.
 * If the read throws, Kind becomes Faulted and the exception propagates.
 */
using System;
namespace Messages
{
    [Mapping]
    internal class GetTemperatureCompensationResponse: ReadableValue<GetTemperatureCompensationResponse>
    {
        private NavigationRecord coefficients;

        public const byte Id = 4;

        /// <summary>
        /// The parameterless constructor supplies an empty NavigationRecord so Write never meets a
        /// null field on a fresh response.
        /// </summary>
        public GetTemperatureCompensationResponse() => this.coefficients = new NavigationRecord();

        /// <summary>
        /// Keeps the caller's record reference as given, without a null check.
        /// </summary>
        public GetTemperatureCompensationResponse(NavigationRecord coefficients) => this.coefficients = coefficients;

        public NavigationRecord Coefficients
        {
            get
            {
                return this.coefficients;
            }
            set
            {
                this.coefficients = value;
            }
        }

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
        /// The whole response body is the coefficients record; no other bytes are added here.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                this.coefficients.Write(writer);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int maxMessageSize)
        {
            try
            {
                TypeCodes.ReadInstance<NavigationRecord>(reader, out this.coefficients);
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception ex)
            {
                // Faulted marks the coefficients as not loaded from this stream before the
                // exception is rethrown.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
