using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Stop response on port 217 with no payload; it only acknowledges.
    /// </summary>
    [Mapping]
    class StopResponse : ReadableValue<StopResponse>
    {
        public const byte TypeCode = 217;

        #region XnpStream_Stop Members

        public override byte Port
        {
            get { return TypeCode; }
        }

        public override string Label
        {
            get { return "Stop"; }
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
        /// Nothing is written because the response has no fields.
        /// </summary>
        public override void Write(System.IO.BinaryWriter writer)
        {

        }

        /// <summary>
        /// Parses the raw data from the passed BinaryReader and sets
        /// properties of the message.
        /// </summary>
        /// <param name="reader">The BinaryReader to get data from.</param>
        /// <param name="version">The version indicated when the message was received.</param>
        public override void Read(System.IO.BinaryReader reader, int version)
        {
            // No bytes are consumed; the message always ends Loaded.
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
