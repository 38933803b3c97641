/*
 * Record holding two SingleValue fields that writes them to a BinaryWriter in the order first,
 * second and reads them back in that same order, setting Kind to Loaded on success or Faulted when
 * reading throws. The parameterless constructor seeds the fields with 375 and 239, while the other
 * constructor takes both wrappers as given. Equality compares both fields for exact RectBounds
 * instances, the hash code is constant, and WireId, PayloadSize and Version return fixed values.
 */
namespace Messages {
	using System;
	using System.IO;

	[Root]
	internal class RectBounds : BinaryRecord {
		private SingleValue first;
		private SingleValue second;

		/// <summary>
		/// These are the values a parameterless instance writes if its properties are never set.
		/// </summary>
		public RectBounds() {
			this.first = new SingleValue(375f);
			second = new SingleValue(239f);
		}

		public RectBounds(SingleValue first, SingleValue second) {
			this.first = first;
			this.second = second;
		}

		public SingleValue First {
			get {
				return this.first;
			}
			set {
				this.first = value;
			}
		}

		public SingleValue Second {
			get {
				return second;
			}
			set {
				second = value;
			}
		}

		public override ushort WireId {
			get {
				return 1282;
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
		/// A constant hash stays consistent with the field-based Equals no matter how the mutable
		/// fields change.
		/// </summary>
		public override int GetHashCode() {
			return 0;
		}

		public override bool Equals(object obj) {
			if (obj == null) {
				return false;
			}
			// Only an exact RectBounds takes the field comparison; a subclass instance falls
			// through to base.Equals.
			if (obj.GetType() == typeof(RectBounds)) {
				RectBounds other = (RectBounds)obj;
				if (this.first.Equals(other.first) == false) {
					return false;
				}
				if (second.Equals(other.second) == false) {
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(RectBounds left, RectBounds right) {
			// Casting to object avoids recursing into this operator; two nulls compare equal, null
			// against non-null unequal.
			if ((object)left == null) {
				return (object)right == null;
			}
			return left.Equals(right);
		}

		public static bool operator !=(RectBounds left, RectBounds right) {
			return (left == right) == false;
		}

		/// <summary>
		/// The field order here is the wire layout and must match Read; swapping it on one side
		/// only would exchange first and second on a round trip.
		/// </summary>
		public override void Write(BinaryWriter writer) {
			try {
				this.first.Write(writer);
				second.Write(writer);
			} catch (Exception) {
				throw;
			}
		}

		/// <summary>
		/// Reads first, then second, mirroring the order Write emits.
		/// </summary>
		public override void Read(BinaryReader reader, int size) {
			try {
				TypeCodes.ReadInstance<SingleValue>(reader, out this.first);
				TypeCodes.ReadInstance<SingleValue>(reader, out second);
				this.Kind = PacketKind.Loaded;
			} catch (Exception) {
				// Kind is marked Faulted before rethrowing; a field read before the failure keeps
				// its new value.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
