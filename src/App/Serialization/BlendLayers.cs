/*
 * Holds three Bookmarks values (primary, secondary and tertiary) in a persistable type marked
 * obsolete. Equality compares all three values. Write passes the writer to each field in that
 * fixed order, and Read fills the fields from the reader in the same order. The default
 * constructor builds each field from new Bookmarks(0). Read sets y to Sentinel.b once all three
 * reads succeed, or sets it to Sentinel.d and rethrows if any read throws.
 */
using System;
using System.IO;

namespace App.Serialization
{
	[Persistable]
	[System.Obsolete]
	internal class BlendLayers : SerializableBase
	{
		public BlendLayers() : this(new Bookmarks(0), new Bookmarks(0), new Bookmarks(0))
		{

		}

		public BlendLayers(Bookmarks primary, Bookmarks secondary, Bookmarks tertiary)
		{
			this.primary = primary;
			this.secondary = secondary;
			this.tertiary = tertiary;
		}

		public Bookmarks Primary
		{
			get
			{
				return this.primary;
			}
			set
			{
				this.primary = value;
			}
		}

		public Bookmarks Secondary
		{
			get
			{
				return this.secondary;
			}
			set
			{
				this.secondary = value;
			}
		}

		public Bookmarks Tertiary
		{
			get
			{
				return this.tertiary;
			}
			set
			{
				this.tertiary = value;
			}
		}

		/// <summary>
		/// Code, Revision and Kind are constants shared by every instance. Code is the only one of
		/// the three that differs from OverlayLayers.
		/// </summary>
		public override ushort Code
		{
			get
			{
				return 6950;
			}
		}

		public override ushort Revision
		{
			get
			{
				return 1;
			}
		}

		public override byte Kind
		{
			get
			{
				return 27;
			}
		}

		/// <summary>
		/// Every instance returns 0, so instances that Equals calls equal always share a hash code.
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
			// This is an exact type check, so a subclass or any other type falls back to
			// base.Equals instead of the field comparison.
			if (obj.GetType() != typeof(BlendLayers))
			{
				return base.Equals(obj);
			}
			BlendLayers other = (BlendLayers)obj;
			if (!this.primary.Equals(other.primary))
			{
				return false;
			}
			if (!this.secondary.Equals(other.secondary))
			{
				return false;
			}
			if (!this.tertiary.Equals(other.tertiary))
			{
				return false;
			}
			return true;
		}

		public static bool operator == (BlendLayers left, BlendLayers right)
		{
			// Casting to object avoids calling this operator again. Two nulls are equal, and a
			// null left with a non-null right is not.
			if ((object)left == null)
			{
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator != (BlendLayers left, BlendLayers right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			this.primary.d(writer);
			this.secondary.d(writer);
			this.tertiary.d(writer);
		}

		public override void Read(BinaryReader reader, int version)
		{
			// Each field is passed as an out argument, so a throw partway leaves the fields read
			// before it already replaced.
			try
			{
				ValueCodec.b<Bookmarks>(reader, out this.primary);
				ValueCodec.b<Bookmarks>(reader, out this.secondary);
				ValueCodec.b<Bookmarks>(reader, out this.tertiary);
				this.y = Sentinel.b;
			}
			catch (Exception)
			{
				this.y = Sentinel.d;
				throw;
			}
		}

		private Bookmarks primary;

		private Bookmarks secondary;

		private Bookmarks tertiary;
	}
}
