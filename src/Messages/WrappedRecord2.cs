namespace Messages {
using System;
using System.IO;
using Brimeto.Types;
/// <summary>
///Record wrapping a single unsigned integer value.
///</summary>
[Obsolete()]
[Data()]
internal class WrappedRecord2 : SerializableValue {

	/// <summary>
	/// This single field is the whole payload on the wire.
	/// </summary>
	private UInt32Value _wrapped;

	/// <summary>
	///Defines type identifier
	///</summary>
	public const ushort WrappedTypeId = 3588;

	/// <summary>
    /// Default constructor
    /// </summary>
	public WrappedRecord2() {
		// The field starts filled, so Equals and Write work on a default record.
		this._wrapped = new UInt32Value();
	}

	/// <summary>
    /// Constructor witho initialization of data fields
    /// </summary>
	public WrappedRecord2(UInt32Value wrapped) {
		// The value is stored as given; a null argument makes Equals or Write throw later.
		this._wrapped = wrapped;
	}

	/// <summary>
	///Wrapped value     
	///</summary>
	public UInt32Value Wrapped {
		get {
			return this._wrapped;
		}
		set {
			this._wrapped = value;
		}
	}

	/// <summary>
    /// Gets type identifier
    /// </summary>
	public override ushort TypeId {
		get {
			return WrappedRecord2.WrappedTypeId;
		}
	}

	/// <summary>
    /// Overrides default implementation of hashcode
    /// </summary>
	public override int GetHashCode() {
		// Every instance returns the same hash, so it never conflicts with Equals.
		return 0;
	}

	/// <summary>
    /// Equals operator
    /// </summary>
	/// <returns>boolean - true if objects are equal</returns>
	public override bool Equals(object o) {
		if (o == null) {
			return false;
		}
		// Only an exact WrappedRecord2 is compared by value; other types go to the base
		// comparison.
		if (o.GetType() != typeof(WrappedRecord2)) {
			return base.Equals(o);
		}
		WrappedRecord2 data = ((WrappedRecord2)(o));
		if ((!this._wrapped.Equals(data._wrapped) ? false : true) == false) {
			return false;
		}
		return true;
	}

	/// <summary>
    /// Overloaded Equals operator
    /// </summary>
	/// <returns>boolean - true if objects are equal</returns>
	public static bool operator ==(WrappedRecord2 a, WrappedRecord2 b) {
		if (((object)a == null ) && ((object)b == null )) {
			return true;
		}
		if (((object)a == null )) {
			return false;
		}
		return a.Equals(b);
	}

	/// <summary>
    /// Overloaded Not Equal operator
    /// </summary>
	/// <returns>boolean - true if objects are not equal</returns>
	public static bool operator !=(WrappedRecord2 a, WrappedRecord2 b) {
		return !(a == b);
	}

	/// <summary>
    /// Serializes the record's data
    /// </summary>
	public override void Write(BinaryWriter writer) {
		try {
			_wrapped.Write(writer);
		}
                catch (Exception e) {
			throw;
		}
	}

	/// <summary>
    /// Deserializes the record's data
    /// </summary>
	public override void Read(BinaryReader reader, int length) {
		try {
			TypeCodes.ReadInstance<UInt32Value>(reader, out _wrapped);
			// Loaded is set only after the value is read; on failure Kind becomes Faulted and the
			// exception propagates.
			Kind = PacketKind.Loaded;
		}
		catch (Exception e) {
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
}
