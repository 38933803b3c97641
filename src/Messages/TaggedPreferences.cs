/*
 * Unlike the sibling messages, the tag is written and read through the generic SerializableObject
 * helpers rather than by a method on the field itself. Write and Read keep the same order, tag
 * then preferences. Read sets Kind to Loaded on success, or to Faulted before rethrowing.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    /// <summary>
    /// Type 3597: a BackgroundTaskId tag followed by a preferences byte.
    /// </summary>
    [Data]
    internal class TaggedPreferences : SerializableValue
    {
		public const ushort TaggedPreferencesId = 3597;

		private BackgroundTaskId tag;

		private ByteValue preferences;

		public TaggedPreferences()
		{
			this.tag = 0u;
			this.preferences = new ByteValue();
		}

		/// <summary>
		/// The tag is taken as given. Preferences must be non-null, because Equals and Write call
		/// into it.
		/// </summary>
		public TaggedPreferences(BackgroundTaskId tag, ByteValue preferences)
		{
			this.tag = tag;
			this.preferences = preferences;
		}

		public BackgroundTaskId Tag
		{
			get
			{
				return this.tag;
			}
			set
			{
				this.tag = value;
			}
		}

		public ByteValue Preferences
		{
			get
			{
				return this.preferences;
			}
			set
			{
				this.preferences = value;
			}
		}

		public override ushort TypeId
		{
			get
			{
				return TaggedPreferencesId;
			}
		}

		/// <summary>
		/// A constant 0 keeps hash codes consistent with Equals for every instance.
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
			if (obj.GetType() == typeof(TaggedPreferences))
			{
				TaggedPreferences other = (TaggedPreferences)obj;
				// The tag is compared first, then preferences, and either mismatch returns false.
				if (!this.tag.Equals(other.tag))
				{
					return false;
				}
				if (!this.preferences.Equals(other.preferences))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(TaggedPreferences a, TaggedPreferences b)
		{
			if ((object)a == null)
			{
				if ((object)b == null)
				{
					return true;
				}
			}
			if ((object)a == null)
			{
				return false;
			}
			return a.Equals(b);
		}

		public static bool operator !=(TaggedPreferences a, TaggedPreferences b)
		{
			return !(a == b);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteObject<BackgroundTaskId>(this.tag, writer);
				this.preferences.Write(writer);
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
				// The result of ReadObject is cast back to BackgroundTaskId. This read must
				// consume exactly what WriteObject produced, or the preferences value that follows
				// will be misread.
				this.tag = (BackgroundTaskId)SerializableObject.ReadObject<BackgroundTaskId>(reader);
				TypeCodes.ReadInto<ByteValue>(reader, out this.preferences);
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
