/*
 * Carries one message, type id 64, with ten fields: four enum values (one CapabilitySet and three
 * ReturnType), a 16-bit value, three ASCII strings, a list of 16-bit values and a DeviceInstance.
 * Write and Read walk the fields in the same fixed order. Enums go through
 * SerializableObject.WriteEnum and ReadEnum, while every other field uses its own Write method or
 * TypeCodes.ReadInstance. Because the two sequences must match exactly, adding or moving a field
 * means editing the constructor, Equals, Write and Read together. Kind reports whether the most
 * recent Read completed or threw.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class WorkspaceState : SerializableValue
    {
        /// <summary>
        /// Unlike the other fields, m_key and the three ReturnType fields are enums. They are
        /// written through WriteEnum rather than through a Write method of their own.
        /// </summary>
        private CapabilitySet m_key;
        private UInt16Value m_options;
        private ReturnType m_start;
        private ReturnType m_end;
        private ReturnType m_limit;
        private AsciiStringValue m_primary;
        private AsciiStringValue m_secondary;
        private AsciiStringValue m_tertiary;
        private ItemList<UInt16Value> m_items;
        private DeviceInstance m_metadata;

        public const ushort ClassId = 64;

        /// <summary>
        /// The enum fields start at None, and every reference field gets an empty instance, so a
        /// fresh object can be written or compared at once.
        /// </summary>
        public WorkspaceState()
        {
            this.m_key = CapabilitySet.None;
            this.m_options = new UInt16Value();
            this.m_start = ReturnType.None;
            this.m_end = ReturnType.None;
            this.m_limit = ReturnType.None;
            this.m_primary = new AsciiStringValue();
            this.m_secondary = new AsciiStringValue();
            this.m_tertiary = new AsciiStringValue();
            this.m_items = new ItemList<UInt16Value>();
            this.m_metadata = new DeviceInstance();
        }

        /// <summary>
        /// Keeps the given references without copying them. Any null passed here stays in the field
        /// until a setter or Read replaces it.
        /// </summary>
        public WorkspaceState(CapabilitySet key, UInt16Value options, ReturnType start, ReturnType end, ReturnType limit, AsciiStringValue primary, AsciiStringValue secondary, AsciiStringValue tertiary, ItemList<UInt16Value> items, DeviceInstance metadata)
        {
            this.m_key = key;
            this.m_options = options;
            this.m_start = start;
            this.m_end = end;
            this.m_limit = limit;
            this.m_primary = primary;
            this.m_secondary = secondary;
            this.m_tertiary = tertiary;
            this.m_items = items;
            this.m_metadata = metadata;
        }

        public CapabilitySet Key
        {
            get { return this.m_key; }
            set { this.m_key = value; }
        }

        public UInt16Value Options
        {
            get { return this.m_options; }
            set { this.m_options = value; }
        }

        public ReturnType Start
        {
            get { return this.m_start; }
            set { this.m_start = value; }
        }

        public ReturnType End
        {
            get { return this.m_end; }
            set { this.m_end = value; }
        }

        public ReturnType Limit
        {
            get { return this.m_limit; }
            set { this.m_limit = value; }
        }

        public AsciiStringValue Primary
        {
            get { return this.m_primary; }
            set { this.m_primary = value; }
        }

        public AsciiStringValue Secondary
        {
            get { return this.m_secondary; }
            set { this.m_secondary = value; }
        }

        public AsciiStringValue Tertiary
        {
            get { return this.m_tertiary; }
            set { this.m_tertiary = value; }
        }

        /// <summary>
        /// Casts between a UInt16Value array and the ItemList held in m_items, using the list
        /// type's conversion operators.
        /// </summary>
        public UInt16Value[] Items
        {
            get { return (UInt16Value[])this.m_items; }
            set { this.m_items = (ItemList<UInt16Value>)value; }
        }

        public DeviceInstance Metadata
        {
            get { return this.m_metadata; }
            set { this.m_metadata = value; }
        }

        public override ushort TypeId
        {
            get { return ClassId; }
        }

        /// <summary>
        /// Every instance hashes to zero, so hashed collections rely entirely on Equals, and
        /// mutating a field never moves an object to a different hash code.
        /// </summary>
        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object a)
        {
            if (a == null)
            {
                return false;
            }
            // Only an exact WorkspaceState type is compared field by field; any other type goes to
            // base.Equals.
            if (a.GetType() == typeof(WorkspaceState))
            {
                WorkspaceState other = (WorkspaceState)a;
                // The enum fields are compared with Equals, so they match only when both hold the
                // same enum value. The list uses IsEqualTo rather than Equals.
                if (!this.m_key.Equals(other.m_key)
                    || !this.m_options.Equals(other.m_options)
                    || !this.m_start.Equals(other.m_start)
                    || !this.m_end.Equals(other.m_end)
                    || !this.m_limit.Equals(other.m_limit)
                    || !this.m_primary.Equals(other.m_primary)
                    || !this.m_secondary.Equals(other.m_secondary)
                    || !this.m_tertiary.Equals(other.m_tertiary)
                    || !this.m_items.IsEqualTo(other.m_items)
                    || !this.m_metadata.Equals(other.m_metadata))
                {
                    return false;
                }
                return true;
            }
            return base.Equals(a);
        }

        public static bool operator ==(WorkspaceState a, WorkspaceState b)
        {
            // Both sides are checked by reference against null first, which avoids a null
            // dereference when calling Equals.
            if ((object)a == null)
            {
                return (object)b == null;
            }
            return a.Equals(b);
        }

        public static bool operator !=(WorkspaceState a, WorkspaceState b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Field order: key, options, start, end, limit, the three strings, items, then metadata.
        /// Read expects exactly this sequence.
        /// </summary>
        public override void Write(BinaryWriter writer)
        {
            SerializableObject.WriteEnum<CapabilitySet>(this.m_key, writer);
            this.m_options.Write(writer);
            SerializableObject.WriteEnum<ReturnType>(this.m_start, writer);
            SerializableObject.WriteEnum<ReturnType>(this.m_end, writer);
            SerializableObject.WriteEnum<ReturnType>(this.m_limit, writer);
            this.m_primary.Write(writer);
            this.m_secondary.Write(writer);
            this.m_tertiary.Write(writer);
            this.m_items.Write(writer);
            this.m_metadata.Write(writer);
        }

        public override void Read(BinaryReader reader, int nVersion)
        {
            try
            {
                // ReadEnum's result is cast back to CapabilitySet; the three ReturnType reads
                // below follow the same pattern in the same order as Write.
                this.m_key = (CapabilitySet)SerializableObject.ReadEnum<CapabilitySet>(reader);
                TypeCodes.ReadInstance<UInt16Value>(reader, out this.m_options);
                this.m_start = (ReturnType)SerializableObject.ReadEnum<ReturnType>(reader);
                this.m_end = (ReturnType)SerializableObject.ReadEnum<ReturnType>(reader);
                this.m_limit = (ReturnType)SerializableObject.ReadEnum<ReturnType>(reader);
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.m_primary);
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.m_secondary);
                TypeCodes.ReadInstance<AsciiStringValue>(reader, out this.m_tertiary);
                // The list is read as a whole ItemList instance, in the same position where Write
                // emitted m_items.
                TypeCodes.ReadInstance<ItemList<UInt16Value>>(reader, out this.m_items);
                TypeCodes.ReadInstance<DeviceInstance>(reader, out this.m_metadata);
                // Set only after metadata, the last field, has been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (Exception)
            {
                // Any exception during the reads marks the object Faulted and is rethrown
                // unchanged, so the caller still sees the original failure.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
    }
}
