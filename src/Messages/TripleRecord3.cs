namespace Messages {
using System;
using System.IO;
using Brimeto.Types;
/// <summary>
///Record of three single precision values.
///</summary>
[Data()]
internal class TripleRecord3 : SerializableValue {

	/// <summary>
	/// Field order fixes the wire order of the three values.
	/// </summary>
	private SingleValue _first;
	private SingleValue _second;
	private SingleValue _third;

	/// <summary>
	///Defines type identifier
	///</summary>
	public const ushort TripleTypeId = 3589;

	/// <summary>
    /// Default constructor
    /// </summary>
	public TripleRecord3() {
		// All three values start filled, so a default record can be compared and written at once.
		this._first = new SingleValue();
		this._second = new SingleValue();
		this._third = new SingleValue();
	}

	/// <summary>
    /// Constructor witho initialization of data fields
    /// </summary>
	public TripleRecord3(SingleValue first, SingleValue second, SingleValue third) {
		// Values are stored as given with no null check, so a null argument surfaces in Equals or
		// Write.
		this._first = first;
		this._second = second;
		this._third = third;
	}

	/// <summary>
	///First value     
	///</summary>
	public SingleValue First {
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
	public SingleValue Second {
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
	public SingleValue Third {
		get {
			return this._third;
		}
		set {
			this._third = value;
		}
	}

	/// <summary>
    /// Gets type identifier
    /// </summary>
	public override ushort TypeId {
		get {
			return TripleRecord3.TripleTypeId;
		}
	}

	/// <summary>
    /// Overrides default implementation of hashcode
    /// </summary>
	public override int GetHashCode() {
		// Equal records always share this hash, whatever their values.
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
		// The exact type check sends subclasses to the base comparison instead of this field
		// comparison.
		if (o.GetType() != typeof(TripleRecord3)) {
			return base.Equals(o);
		}
		TripleRecord3 data = ((TripleRecord3)(o));
		// Comparison stops at the first differing value, in field order.
		if ((!this._first.Equals(data._first) ? false : true) == false) {
			return false;
		}
		if ((!this._second.Equals(data._second) ? false : true) == false) {
			return false;
		}
		if ((!this._third.Equals(data._third) ? false : true) == false) {
			return false;
		}
		return true;
	}

	/// <summary>
    /// Overloaded Equals operator
    /// </summary>
	/// <returns>boolean - true if objects are equal</returns>
	public static bool operator ==(TripleRecord3 a, TripleRecord3 b) {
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
	public static bool operator !=(TripleRecord3 a, TripleRecord3 b) {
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
			// Read order must match the order Write emits the values in.
			TypeCodes.ReadInstance<SingleValue>(reader, out _first);
			TypeCodes.ReadInstance<SingleValue>(reader, out _second);
			TypeCodes.ReadInstance<SingleValue>(reader, out _third);
			// Loaded marks a complete read; a failure part way sets Faulted and rethrows.
			Kind = PacketKind.Loaded;
		}
		catch (Exception e) {
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
}
