/*
 * Record of five values, three UInt32Value and two SingleValue, that writes them to a BinaryWriter
 * in the order primary, secondary, anchor, offset, tertiary and reads them back in that same
 * order. Read sets Kind to Loaded once all five are read, or to Faulted when any read throws. The
 * parameterless constructor gives every field a zero-valued wrapper, while the other constructor
 * stores the wrappers it is handed. Equality compares all five fields for exact SceneLayout
 * instances, the hash code is constant, and WireId, PayloadSize and Version return fixed values.
 */
namespace Messages {
	using System;
	using System.IO;

	[Root]
	internal class SceneLayout : BinaryRecord {
		private UInt32Value primary;
		private UInt32Value secondary;
		private SingleValue anchor;
		private SingleValue offset;
		private UInt32Value tertiary;

		/// <summary>
		/// Each field gets a non-null zero-valued wrapper, so Write and Equals on a fresh instance
		/// have an object to call into.
		/// </summary>
		public SceneLayout() {
			primary = new UInt32Value(0u);
			this.secondary = new UInt32Value(0u);
			this.anchor = new SingleValue(0f);
			this.offset = new SingleValue(0f);
			this.tertiary = new UInt32Value(0u);
		}

		/// <summary>
		/// Stores the wrappers as passed; a null argument is kept and would throw later when Write
		/// or Equals calls into that field.
		/// </summary>
		public SceneLayout(UInt32Value primary, UInt32Value secondary, SingleValue anchor, SingleValue offset, UInt32Value tertiary) {
			this.primary = primary;
			this.secondary = secondary;
			this.anchor = anchor;
			this.offset = offset;
			this.tertiary = tertiary;
		}

		public UInt32Value Primary {
			get {
				return primary;
			}
			set {
				primary = value;
			}
		}

		public UInt32Value Secondary {
			get {
				return this.secondary;
			}
			set {
				this.secondary = value;
			}
		}

		public SingleValue Anchor {
			get {
				return this.anchor;
			}
			set {
				this.anchor = value;
			}
		}

		public SingleValue Offset {
			get {
				return this.offset;
			}
			set {
				this.offset = value;
			}
		}

		public UInt32Value Tertiary {
			get {
				return this.tertiary;
			}
			set {
				this.tertiary = value;
			}
		}

		public override ushort WireId {
			get {
				return 1283;
			}
		}

		public override ushort PayloadSize {
			get {
				return 1;
			}
		}

		public override byte Version {
			get {
				return 5;
			}
		}

		/// <summary>
		/// A constant hash stays consistent with the field-by-field Equals even though the setters
		/// let every field change.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}

		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			// Only an exact SceneLayout takes the field path; other types, subclasses included,
			// fall back to base.Equals.
			if (obj.GetType() == typeof(SceneLayout)) {
				SceneLayout other = (SceneLayout)obj;
				// Returns false at the first differing field; the order of checks does not change
				// the result.
				if (primary.Equals(other.primary) == false) {
					return false;
				}
				if (this.secondary.Equals(other.secondary) == false) {
					return false;
				}
				if (this.anchor.Equals(other.anchor) == false) {
					return false;
				}
				if (this.offset.Equals(other.offset) == false) {
					return false;
				}
				if (this.tertiary.Equals(other.tertiary) == false) {
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(SceneLayout left, SceneLayout right) {
			// Casting to object avoids calling this operator recursively; null equals only null.
			if ((object)left == null) {
				return (object)right == null;
			}
			return left.Equals(right);
		}

		/// <summary>
		/// Defined as the negation of ==, so the two operators always agree.
		/// </summary>
		public static bool operator !=(SceneLayout left, SceneLayout right) {
			return (left == right) == false;
		}

		/// <summary>
		/// This order is the wire layout and must match Read exactly; swapping anchor and offset on
		/// one side only would exchange their values on a round trip.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				primary.Write(writer);
				this.secondary.Write(writer);
				this.anchor.Write(writer);
				this.offset.Write(writer);
				this.tertiary.Write(writer);
			} catch (Exception) {
				throw;
			}
		}

		public override void Read(BinaryReader reader, int size) {
			try {
				TypeCodes.ReadInstance<UInt32Value>(reader, out primary);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.secondary);
				TypeCodes.ReadInstance<SingleValue>(reader, out this.anchor);
				TypeCodes.ReadInstance<SingleValue>(reader, out this.offset);
				TypeCodes.ReadInstance<UInt32Value>(reader, out this.tertiary);
				// Loaded is set only after all five fields have been read.
				this.Kind = PacketKind.Loaded;
			} catch (Exception) {
				// Faulted is recorded before rethrowing; fields read before the failure keep their
				// new values while later ones keep their old ones.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
