/*
 * Holds a registration command on port 100 at level 1 made of a 16-bit identity, an ASCII
 * capabilities string and a requested AccessLevel. It derives from ValueRecord and also overrides
 * Descriptor, which returns a fixed value of 2 as a UInt16Value. Write emits identity,
 * capabilities and mode in that order, and Read consumes them in the same order before marking the
 * message Loaded.
 */
using System;
using Brimeto.Types;
using System.ComponentModel;
using System.IO;

namespace Messages
{
    [Sequence]
    internal class RegisterClient : ValueRecord<RegisterClient>
    {
        private UInt16Value identity;
        private AsciiStringValue capabilities;
        private AccessLevel mode;
        public const byte RegisterClientCode = 100;
        /// <summary>
        /// Starts with newly constructed identity and capabilities values, so Write has fields to
        /// emit before any property is set.
        /// </summary>
        public RegisterClient()
        {
            this.identity = new UInt16Value();
            this.capabilities = new AsciiStringValue();
            // A new command requests AccessLevel.Locked until a mode is set.
            this.mode = AccessLevel.Locked;
        }
        public RegisterClient(UInt16Value identity, AsciiStringValue capabilities, AccessLevel mode)
        {
            this.identity = identity;
            this.capabilities = capabilities;
            this.mode = mode;
        }
        public UInt16Value Identity
        {
            get
            {
                return this.identity;
            }
            set
            {
                this.identity = value;
            }
        }
        public AsciiStringValue Capabilities
        {
            get
            {
                return this.capabilities;
            }
            set
            {
                this.capabilities = value;
            }
        }
        public AccessLevel Mode
        {
            get
            {
                return this.mode;
            }
            set
            {
                this.mode = value;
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
        public override byte Port
        {
            get
            {
                return RegisterClientCode;
            }
        }
        public override string Label
        {
            get
            {
                return "RegisterClient";
            }
        }
        public override byte Level
        {
            get
            {
                return 1;
            }
        }
        public override UInt16Value Descriptor
        {
            get
            {
                // The descriptor is a constant converted to UInt16Value and does not depend on any
                // field.
                return (UInt16Value)2;
            }
        }
        public override void Write(BinaryWriter writer)
        {
            try
            {
                this.identity.Write(writer);
                this.capabilities.Write(writer);
                // The mode enum is written through WriteEnum. Read recovers it with ReadEnum, cast
                // back to AccessLevel, at the same position.
                SerializableObject.WriteEnum<AccessLevel>(this.mode, writer);
            }
            catch (Exception)
            {
                throw;
            }
        }
        public override void Read(BinaryReader reader, int length)
        {
            try
            {
                TypeCodes.ReadInstance(reader, out this.identity);
                TypeCodes.ReadInstance(reader, out this.capabilities);
                this.mode = (AccessLevel)SerializableObject.ReadEnum<AccessLevel>(reader);
                // Kind becomes Loaded only after all three fields are read. An exception at any
                // step marks it Faulted and is rethrown.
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
