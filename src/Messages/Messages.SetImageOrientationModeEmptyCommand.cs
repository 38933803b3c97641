/*
 * Represents the payload-less form of the port-20 SetImageOrientationMode message: its Read never
 * touches the reader and only marks the packet Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    /// <summary>
    /// Field-less twin of SetImageOrientationModeCommand on id 20; Write sends nothing.
    /// </summary>
    [MappingAttribute]
    internal class SetImageOrientationModeEmptyCommand : ReadableValue<SetImageOrientationModeEmptyCommand>
    {
        public const byte CommandId = 20; //14H

        [DefaultValue(false)]
        public override bool IsDefault { get { return false; } }

        public override byte Port { get { return CommandId; } }

        public override string Label { get { return "SetImageOrientationMode"; } }

        public override byte Level { get { return 27; } }

        /// <summary>
        /// Descriptor 0 and Level 27 match the field-carrying variant.
        /// </summary>
        public override UInt16Value Descriptor { get { return ((UInt16Value)0); } }

        public override void Write(BinaryWriter writer)
        {
        }

        /// <summary>
        /// This method leaves the reader position unchanged whatever length says.
        /// </summary>
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Always Loaded, since no bytes are consumed.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
