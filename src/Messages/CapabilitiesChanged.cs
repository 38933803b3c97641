/*
 * Defines a message with no payload that identifies itself by port code 113, level 1 and the label
 * "CapabilitiesChanged". Write emits no bytes and Read consumes none, so reading only marks the
 * instance Loaded.
 */
using System;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Element]
    internal class CapabilitiesChanged : ValueKindTwo<CapabilitiesChanged>
    {
        /// <summary>
        /// The port code of this message; Port returns it.
        /// </summary>
        public const byte CapabilitiesChangedCode = 113;
        public CapabilitiesChanged()
        {
        }
        public override byte Port
        {
            get
            {
                return CapabilitiesChangedCode;
            }
        }
        [DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }
        public override string Label
        {
            get
            {
                return "CapabilitiesChanged";
            }
        }
        public override byte Level
        {
            get
            {
                return 1;
            }
        }
        public override void Write(BinaryWriter writer)
        {
        }
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                // Nothing is taken from the reader. The try block only records Kind, and the catch
                // would set Faulted before rethrowing.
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
