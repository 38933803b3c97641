namespace Messages {
using System;
using System.IO;
using Brimeto.Types;
/// <summary>
///Record of three byte values.
///</summary>
[Data()]
internal class TripleBlock : SerializableValue {

	/// <summary>
	/// Field order fixes the wire order of the three bytes.
	/// </summary>
	private ByteValue _first;
	private ByteValue _second;
	private ByteValue _third;

	/// <summary>
	///Defines type identifier
	///</summary>
	public const ushort TripleBlockTypeId = 3590;

	/// <summary>
    /// Default constructor
    /// </summary>
	public TripleBlock() {
		// All three bytes start filled, so a default block can be compared and written at once.
		this._first = new ByteValue();
		this._second = new ByteValue();
		this._third = new ByteValue();
	}

	/// <summary>
    /// Constructor witho initialization of data fields
    /// </summary>
	public TripleBlock(ByteValue first, ByteValue second, ByteValue third) {
		// Bytes are stored as given with no null check, so a null argument surfaces in Equals or
		// Write.
		this._first = first;
		this._second = second;
		this._third = third;
	}

	/// <summary>
	///First value     
	///</summary>
	public ByteValue First {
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
	public ByteValue Second {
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
	public ByteValue Third {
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
			return TripleBlock.TripleBlockTypeId;
		}
	}

	/// <summary>
    /// Overrides default implementation of hashcode
    /// </summary>
	public override int GetHashCode() {
		// Equal blocks always share this hash, whatever their bytes.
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
		if (o.GetType() != typeof(TripleBlock)) {
			return base.Equals(o);
		}
		TripleBlock data = ((TripleBlock)(o));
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
	public static bool operator ==(TripleBlock a, TripleBlock b) {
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
	public static bool operator !=(TripleBlock a, TripleBlock b) {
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
			// Read order must match the order Write emits the bytes in.
			TypeCodes.ReadInstance<ByteValue>(reader, out _first);
			TypeCodes.ReadInstance<ByteValue>(reader, out _second);
			TypeCodes.ReadInstance<ByteValue>(reader, out _third);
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
