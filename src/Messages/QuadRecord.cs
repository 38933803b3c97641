namespace Messages {
using System;
using System.IO;
using Brimeto.Types;
/// <summary>
///Record of four unsigned integer values.
///</summary>
[Data()]
internal class QuadRecord : SerializableValue {

	/// <summary>
	/// Field order matches the wire order used by Write and Read, so reordering fields here without
	/// reordering those methods changes the binary layout.
	/// </summary>
	private UInt32Value _first;
	private UInt32Value _second;
	private UInt32Value _third;
	private UInt32Value _fourth;

	/// <summary>
	///Defines type identifier
	///</summary>
	public const ushort QuadTypeId = 3586;

	/// <summary>
    /// Default constructor
    /// </summary>
	public QuadRecord() {
		// Every field starts with a fresh value, so Equals and Write on a new record never meet a
		// null field.
		this._first = new UInt32Value();
		this._second = new UInt32Value();
		this._third = new UInt32Value();
		this._fourth = new UInt32Value();
	}

	/// <summary>
    /// Constructor witho initialization of data fields
    /// </summary>
	public QuadRecord(UInt32Value first, UInt32Value second, UInt32Value third, UInt32Value fourth) {
		// Arguments are stored as given with no null check, so a null argument makes Equals or
		// Write throw later.
		this._first = first;
		this._second = second;
		this._third = third;
		this._fourth = fourth;
	}

	/// <summary>
	///First value     
	///</summary>
	public UInt32Value First {
		get {
			return this._first;
		}
		set {
			this._first = value;
		}
	}

	/// <summary>
	///Second value     
	///</summary>
	public UInt32Value Second {
		get {
			return this._second;
		}
		set {
			this._second = value;
		}
	}

	/// <summary>
	///Third value     
	///</summary>
	public UInt32Value Third {
		get {
			return this._third;
		}
		set {
			this._third = value;
		}
	}

	/// <summary>
	///Fourth value     
	///</summary>
	public UInt32Value Fourth {
		get {
			return this._fourth;
		}
		set {
			this._fourth = value;
		}
	}

	/// <summary>
    /// Gets type identifier
    /// </summary>
	public override ushort TypeId {
		get {
			return QuadRecord.QuadTypeId;
		}
	}

	/// <summary>
    /// Overrides default implementation of hashcode
    /// </summary>
	public override int GetHashCode() {
		// A constant hash keeps records that compare equal hashing alike even after their settable
		// fields change.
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
		// The test is on the exact type, so a subclass instance is compared by the base class
		// rather than field by field.
		if (o.GetType() != typeof(QuadRecord)) {
			return base.Equals(o);
		}
		QuadRecord data = ((QuadRecord)(o));
		if ((!this._first.Equals(data._first) ? false : true) == false) {
			return false;
		}
		if ((!this._second.Equals(data._second) ? false : true) == false) {
			return false;
		}
		if ((!this._third.Equals(data._third) ? false : true) == false) {
			return false;
		}
		if ((!this._fourth.Equals(data._fourth) ? false : true) == false) {
			return false;
		}
		return true;
	}

	/// <summary>
    /// Overloaded Equals operator
    /// </summary>
	/// <returns>boolean - true if objects are equal</returns>
	public static bool operator ==(QuadRecord a, QuadRecord b) {
		// The casts to object test for null without calling this operator again.
		if (((object)a == null ) && ((object)b == null )) {
			return true;
		}
		if (((object)a == null )) {
			return false;
		}
		// When only b is null, Equals receives null and returns false.
		return a.Equals(b);
	}

	/// <summary>
    /// Overloaded Not Equal operator
    /// </summary>
	/// <returns>boolean - true if objects are not equal</returns>
	public static bool operator !=(QuadRecord a, QuadRecord b) {
		return !(a == b);
	}

	/// <summary>
    /// Serializes the record's data
    /// </summary>
	public override void Write(BinaryWriter writer) {
		try {
			_first.Write(writer);
			_second.Write(writer);
			_third.Write(writer);
			_fourth.Write(writer);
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
			// Fields must be read in the same order Write emits them.
			TypeCodes.ReadInstance<UInt32Value>(reader, out _first);
			TypeCodes.ReadInstance<UInt32Value>(reader, out _second);
			TypeCodes.ReadInstance<UInt32Value>(reader, out _third);
			TypeCodes.ReadInstance<UInt32Value>(reader, out _fourth);
			// Kind becomes Loaded only after all four reads succeed; any failure sets Faulted and
			// rethrows, and fields read before the failure keep their new values.
			Kind = PacketKind.Loaded;
		}
		catch (Exception e) {
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
}
