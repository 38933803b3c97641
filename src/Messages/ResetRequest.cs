/*
 * Describes a reset request with no payload on port 2, level 19 and descriptor 0, sharing Id and
 * Label with ResetResponse. Write emits nothing and Read consumes nothing; Read only sets Kind to
 * Loaded, or to Faulted with a rethrow if that assignment throws.
 */
using System;
namespace Messages
{
    [Sequence]
    internal class ResetRequest: ValueRecord<ResetRequest>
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
                return "Reset";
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
        /// No fields exist, so the request body is zero bytes long.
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
