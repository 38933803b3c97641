/*
 * Carries one NavigationRecord of coefficients on port 3, level 4 and descriptor 4, with the same
 * Id, Label, Level and Descriptor as StoreTemperatureCompensationResponse, which has no body.
 * Write delegates to the record's Write, and Read replaces the field through
 * TypeCodes.ReadInstance; Kind ends as Loaded on success or Faulted before the exception is
 * rethrown.
 */
using System;
namespace Messages
{
    [Sequence]
    internal class StoreTemperatureCompensationRequest: ValueRecord<StoreTemperatureCompensationRequest>
    {
        private NavigationRecord coefficients;

        public const byte Id = 3;

        /// <summary>
        /// A new empty NavigationRecord keeps Write from meeting a null field on a fresh request.
        /// </summary>
        public StoreTemperatureCompensationRequest()
                => this.coefficients = new NavigationRecord();

        /// <summary>
        /// Keeps the caller's record reference as given, with no null check.
        /// </summary>
        public StoreTemperatureCompensationRequest(NavigationRecord coefficients) => this.coefficients = coefficients;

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
        /// The request body is exactly the coefficients record; nothing else is written here.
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
                // rethrow.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
