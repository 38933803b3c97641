/*
 * Holds a byte, a 16-bit flags value, a 32-bit stamp and an ExtraPayload enum, and writes them to
 * or reads them from a binary stream. The three value parts write themselves, while the enum goes
 * through the shared WriteEnum and ReadEnum helpers, last in both directions. Read marks the
 * record Loaded only when all four parts are read, and Faulted on any exception, which it
 * rethrows. Equality compares the four parts one after another, and every instance hashes to zero.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class SettingsBundle : SerializableValue
	{
		public const ushort ClassId = 16022;

		private ByteValue name;

		private UInt16Value flags;

		private UInt32Value stamp;

		private ExtraPayload payload;

		public ByteValue Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public UInt16Value Flags
		{
			get
			{
				return flags;
			}
			set
			{
				flags = value;
			}
		}

		public UInt32Value Stamp
		{
			get
			{
				return stamp;
			}
			set
			{
				stamp = value;
			}
		}

		public ExtraPayload Payload
		{
			get
			{
				return payload;
			}
			set
			{
				payload = value;
			}
		}

		public override ushort TypeId => ClassId;

		public SettingsBundle()
		{
			name = new ByteValue();
			flags = new UInt16Value();
			stamp = new UInt32Value();
			// The enum field starts at ExtraPayload.None rather than being left unset.
			payload = ExtraPayload.None;
		}

		public SettingsBundle(ByteValue name, UInt16Value flags, UInt32Value stamp, ExtraPayload payload)
		{
			this.name = name;
			this.flags = flags;
			this.stamp = stamp;
			this.payload = payload;
		}

		/// <summary>
		/// Returning one constant keeps the hash consistent with Equals for any two equal bundles.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if (obj.GetType() == typeof(SettingsBundle))
			{
				SettingsBundle other = (SettingsBundle)obj;
				if (!name.Equals(other.name))
				{
					return false;
				}
				if (!flags.Equals(other.flags))
				{
					return false;
				}
				if (!stamp.Equals(other.stamp))
				{
					return false;
				}
				// The enum compares by value, so two bundles holding the same payload member match
				// here.
				if (!payload.Equals(other.payload))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(SettingsBundle left, SettingsBundle right)
		{
			if (object.Equals(left, null) && object.Equals(right, null))
			{
				return true;
			}
			if (object.Equals(left, null))
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(SettingsBundle left, SettingsBundle right)
		{
			return !(left == right);
		}

		/// <summary>
		/// Field order here defines the byte layout and must mirror the reads in Read.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				name.Write(writer);
				flags.Write(writer);
				stamp.Write(writer);
				SerializableObject.WriteEnum<ExtraPayload>(payload, writer);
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
				TypeCodes.ReadInstance<ByteValue>(reader, out name);
				TypeCodes.ReadInstance<UInt16Value>(reader, out flags);
				TypeCodes.ReadInstance<UInt32Value>(reader, out stamp);
				// ReadEnum's result is cast back to ExtraPayload; Kind is set to Loaded only after
				// this last read succeeds.
				payload = (ExtraPayload)SerializableObject.ReadEnum<ExtraPayload>(reader);
				base.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				base.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
