/*
 * Defines a message with no payload that identifies itself by port code 1, level 1 and the label
 * "MaintenanceServiceNeeded". Write emits nothing and Read consumes nothing, so receiving it only
 * sets Kind to Loaded.
 */
using System;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Element]
    internal class MaintenanceServiceNeeded : ValueKindTwo<MaintenanceServiceNeeded>
    {
        /// <summary>
        /// Port returns this code, which is the only identifying value the message carries.
        /// </summary>
        public const byte MaintenanceNeededCode = 1;
        public MaintenanceServiceNeeded()
        {
        }
        public override byte Port
        {
            get
            {
                return MaintenanceNeededCode;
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
                return "MaintenanceServiceNeeded";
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
                // No bytes are consumed, so the reader's position is unchanged after a successful
                // read.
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
