namespace Messages {
using System;
using System.IO;
using Brimeto.Types;
/// <summary>
///Pair of a three-value single precision record and a three-value byte record.
///</summary>
[Data()]
internal class PairRecord9 : SerializableValue {

	/// <summary>
	/// The value triple always precedes the byte triple on the wire.
	/// </summary>
	private TripleRecord3 _first;
	private TripleBlock _second;

	/// <summary>
	///Defines type identifier
	///</summary>
	public const ushort PairTypeId = 3587;

	/// <summary>
    /// Default constructor
    /// </summary>
	public PairRecord9() {
		// Both nested records start filled, so Equals and Write reach their fields without a null
		// check.
		this._first = new TripleRecord3();
		this._second = new TripleBlock();
	}

	/// <summary>
    /// Constructor witho initialization of data fields
    /// </summary>
	public PairRecord9(TripleRecord3 first, TripleBlock second) {
		// Nested records are stored by reference, so later changes to them show up in this pair.
		this._first = first;
		this._second = second;
	}

	/// <summary>
	///TripleRecord3     
	///</summary>
	public TripleRecord3 First {
		get {
			return this._first;
		}
		set {
			this._first = value;
		}
	}

	/// <summary>
	///TripleBlock     
	///</summary>
	public TripleBlock Second {
		get {
			return this._second;
		}
		set {
			this._second = value;
		}
	}

	/// <summary>
    /// Gets type identifier
    /// </summary>
	public override ushort TypeId {
		get {
			return PairRecord9.PairTypeId;
		}
	}

	/// <summary>
    /// Overrides default implementation of hashcode
    /// </summary>
	public override int GetHashCode() {
		// Equal pairs always share this hash.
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
		if (o.GetType() != typeof(PairRecord9)) {
			return base.Equals(o);
		}
		PairRecord9 data = ((PairRecord9)(o));
		// Each nested record compares itself field by field, so equality here means all six values
		// match.
		if ((!this._first.Equals(data._first) ? false : true) == false) {
			return false;
		}
		if ((!this._second.Equals(data._second) ? false : true) == false) {
			return false;
		}
		return true;
	}

	/// <summary>
    /// Overloaded Equals operator
    /// </summary>
	/// <returns>boolean - true if objects are equal</returns>
	public static bool operator ==(PairRecord9 a, PairRecord9 b) {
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
	public static bool operator !=(PairRecord9 a, PairRecord9 b) {
		return !(a == b);
	}

	/// <summary>
    /// Serializes the record's data
    /// </summary>
	public override void Write(BinaryWriter writer) {
		try {
			// Each nested record writes its own fields, so this pair's layout is the two layouts
			// back to back.
			_first.Write(writer);
			_second.Write(writer);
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
			// Read order must match the order Write uses: value triple, then byte triple.
			TypeCodes.ReadInstance<TripleRecord3>(reader, out _first);
			TypeCodes.ReadInstance<TripleBlock>(reader, out _second);
			// Loaded is set only when both nested reads succeed; otherwise Faulted is set and the
			// exception rethrown.
			Kind = PacketKind.Loaded;
		}
		catch (Exception e) {
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
}
