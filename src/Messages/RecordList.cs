namespace Messages {
using System;
using System.IO;
using Brimeto.Types;
/// <summary>
///List of PairRecord9 records.
///</summary>
[Data()]
internal class RecordList : SerializableValue {

	/// <summary>
	/// The whole list is the only payload of this record.
	/// </summary>
	private ItemList<PairRecord9> _records;

	/// <summary>
	///Defines type identifier
	///</summary>
	public const ushort ListTypeId = 3591;

	/// <summary>
    /// Default constructor
    /// </summary>
	public RecordList() {
		// A new record starts with an empty list rather than null, so Write and Equals have a list
		// to work on.
		this._records = new ItemList<PairRecord9>();
	}

	/// <summary>
    /// Constructor witho initialization of data fields
    /// </summary>
	public RecordList(ItemList<PairRecord9> records) {
		// The list is stored as given with no null check.
		this._records = records;
	}

	/// <summary>
	///Records of the list, as an array     
	///</summary>
	public PairRecord9[] Records {
		get {
			// The getter and setter convert between the array and the list type on each access.
			return (PairRecord9[])this._records;
		}
		set {
			this._records = (ItemList<PairRecord9>)value;
		}
	}

	/// <summary>
    /// Gets type identifier
    /// </summary>
	public override ushort TypeId {
		get {
			return RecordList.ListTypeId;
		}
	}

	/// <summary>
    /// Overrides default implementation of hashcode
    /// </summary>
	public override int GetHashCode() {
		// Equal lists always share this hash.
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
		// Only an exact RecordList is compared by its list; other types go to the base comparison.
		if (o.GetType() != typeof(RecordList)) {
			return base.Equals(o);
		}
		RecordList data = ((RecordList)(o));
		if ((!this._records.IsEqualTo(data._records) ? false : true) == false) {
			return false;
		}
		return true;
	}

	/// <summary>
    /// Overloaded Equals operator
    /// </summary>
	/// <returns>boolean - true if objects are equal</returns>
	public static bool operator ==(RecordList a, RecordList b) {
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
	public static bool operator !=(RecordList a, RecordList b) {
		return !(a == b);
	}

	/// <summary>
    /// Serializes the record's data
    /// </summary>
	public override void Write(BinaryWriter writer) {
		try {
			_records.Write(writer);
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
			// The read replaces the whole list; Loaded is set only on success, otherwise Faulted
			// and the exception propagates.
			TypeCodes.ReadInstance<ItemList<PairRecord9>>(reader, out _records);
			Kind = PacketKind.Loaded;
		}
		catch (Exception e) {
			Kind = PacketKind.Faulted;
			throw;
		}
	}
}
}
