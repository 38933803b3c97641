/*
 * Defines the TraceMaskBitInformation request, which carries one 16-bit mask. Write has the mask
 * serialize itself, and Read restores it through TypeCodes.ReadInto, setting Kind to Loaded on
 * success or to Faulted before rethrowing. TraceMaskBitInformationResponse answers with the same
 * TypeCode 237, Label, Level and Descriptor.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    class TraceMaskBitInformationRequest : ValueRecord<TraceMaskBitInformationRequest>
    {
        /// <summary>
        /// This is the only payload field, held as a 16-bit value unlike the 32-bit fields the
        /// other requests here carry.
        /// </summary>
        private UInt16Value _mask;
        public const byte TypeCode = 237;

        public TraceMaskBitInformationRequest()
        {
            // Starts as a fresh value, so a new request can be written before Mask is set.
            _mask = new UInt16Value();
        }

        public TraceMaskBitInformationRequest(UInt16Value mask) 
        {
            _mask = mask; 
        }

        public UInt16Value Mask
        {
            get { return _mask; }
            set { _mask = value; }
        }

        [global::System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        #region XnpMessage Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "TraceMaskBitInformation"; }
        }

        public override byte Level
        {
            get
            {
                return 2;
            }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
        }

        public override void Write(System.IO.BinaryWriter writer)
        {
            try
            {
                _mask.Write(writer); 
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void Read(System.IO.BinaryReader reader, int version)
        {
            try
            {
                // The mask is the entire body; Kind becomes Loaded only after it has been read.
                TypeCodes.ReadInto(reader, out _mask); 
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
