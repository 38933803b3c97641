/*
 * Defines three binary-serializable value records: a group of six doubles, a profile made of
 * sizes, doubles, two enum-like values and one nested six-double group, and a span made of an
 * enum-like value, a byte and two Layout values. Each record writes its fields to a BinaryWriter
 * in a fixed order and reads them back from a BinaryReader in that same order, so the field
 * sequence is the stream format. Profile embeds a SextetRecord and hands that part of the stream
 * to it, and Span does the same with its two Layout values. Read marks each instance Loaded on
 * success, or Faulted on any exception before rethrowing it. Equality compares every field, while
 * the hash code is a constant.
 */
using System;
using System.IO;
using System.Resources;

namespace Messages;

/// <summary>
/// Holds six DoubleValue fields and gives them no further meaning here; Profile uses one of these
/// records as its Distortion field.
/// </summary>
[global::Brimeto.Types.Data]
internal class SextetRecord : SerializableValue
{
	/// <summary>
	/// TypeId returns this identifier; the three classes here use 6923, 6924 and 6925, so changing
	/// one could make it clash with another type's id.
	/// </summary>
	public const ushort ClassId = 6923;

	private DoubleValue _first;

	private DoubleValue _second;

	private DoubleValue _third;

	private DoubleValue _fourth;

	private DoubleValue _fifth;

	private DoubleValue _sixth;

	public override ushort TypeId => ClassId;

	/// <summary>
	/// Gives every field a new DoubleValue of 0.0, so Equals and Write, which call methods on each
	/// field, find a value in every slot.
	/// </summary>
	public SextetRecord()
    {
        this._first = new DoubleValue(0.0);
        this._second = new DoubleValue(0.0);
        this._third = new DoubleValue(0.0);
        this._fourth = new DoubleValue(0.0);
        this._fifth = new DoubleValue(0.0);
        this._sixth = new DoubleValue(0.0);
    }

	/// <summary>
	/// Stores the arguments as given, with no null checks.
	/// </summary>
	public SextetRecord(DoubleValue first, DoubleValue second, DoubleValue third, DoubleValue fourth, DoubleValue fifth, DoubleValue sixth)
	{
		_first = first;
		_second = second;
		_third = third;
		_fourth = fourth;
		_fifth = fifth;
		_sixth = sixth;
	}

	public DoubleValue First
	{
		get
		{
			return _first;
		}
		set
		{
			_first = value;
		}
	}

	public DoubleValue Second
	{
		get
		{
			return _second;
		}
		set
		{
			_second = value;
		}
	}

	public DoubleValue Third
	{
		get
		{
			return _third;
		}
		set
		{
			_third = value;
		}
	}

	public DoubleValue Fourth
	{
		get
		{
			return _fourth;
		}
		set
		{
			_fourth = value;
		}
	}

	public DoubleValue Fifth
	{
		get
		{
			return _fifth;
		}
		set
		{
			_fifth = value;
		}
	}

	public DoubleValue Sixth
	{
		get
		{
			return _sixth;
		}
		set
		{
			_sixth = value;
		}
	}

	/// <summary>
	/// Every instance returns the same value, so any two records that Equals calls equal also share
	/// a hash code.
	/// </summary>
	public override int GetHashCode()
    {
        return 0;
	}

	/// <summary>
	/// Compares fields in declaration order and stops at the first mismatch; for example, two
	/// records that differ only in Sixth pass five checks and fail on the sixth.
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		// Only an exact type match takes this branch; an object of a derived type is judged by
		// base.Equals instead.
		if (obj.GetType() == typeof(SextetRecord))
		{
			SextetRecord other = (SextetRecord)obj;
			if (!_first.Equals(other._first))
			{
				return false;
			}
			if (!_second.Equals(other._second))
			{
				return false;
			}
			if (!_third.Equals(other._third))
			{
				return false;
			}
			if (!_fourth.Equals(other._fourth))
			{
				return false;
			}
			if (!_fifth.Equals(other._fifth))
			{
				return false;
			}
			if (!_sixth.Equals(other._sixth))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	/// <summary>
	/// Two nulls are equal, and a null left with a non-null right is unequal. A non-null left
	/// defers to Equals, which returns false when the right is null.
	/// </summary>
	public static bool operator ==(SextetRecord left, SextetRecord right)
	{
		if ((object)left == null && (object)right == null)
		{
			return true;
		}
		if ((object)left == null)
		{
			return false;
		}
		return left.Equals(right);
	}

	public static bool operator !=(SextetRecord left, SextetRecord right)
	{
		return !(left == right);
	}

	/// <summary>
	/// Writes the six values in declaration order; Read must take them in the same order, or every
	/// later field shifts.
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
		try
		{
			_first.Write(writer);
			_second.Write(writer);
			_third.Write(writer);
			_fourth.Write(writer);
			_fifth.Write(writer);
			_sixth.Write(writer);
		}
		catch (global::System.Exception)
		{
			throw;
		}
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// Reads in exactly the order Write emits: First through Sixth.
			TypeCodes.ReadInto<DoubleValue>(reader, out _first);
			TypeCodes.ReadInto<DoubleValue>(reader, out _second);
			TypeCodes.ReadInto<DoubleValue>(reader, out _third);
			TypeCodes.ReadInto<DoubleValue>(reader, out _fourth);
			TypeCodes.ReadInto<DoubleValue>(reader, out _fifth);
			TypeCodes.ReadInto<DoubleValue>(reader, out _sixth);
			// Kind becomes Loaded only after all six reads finish; any exception sets Faulted
			// instead and is rethrown, so the caller still sees the failure.
			this.Kind = PacketKind.Loaded;
		}
		catch (global::System.Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}
/// <summary>
/// Groups a TransferMode value, two sizes, several doubles, an EnabledState value and a nested
/// SextetRecord into one serializable record.
/// </summary>
[global::Brimeto.Types.Data]
internal class Profile : SerializableValue
{
	public const ushort ClassId = 6924;

	private TransferMode _cameraId;

	private UInt32Value _widthInPixels;

	private UInt32Value _heightInPixels;

	private DoubleValue _principalPointColumn;

	private DoubleValue _principalPointRow;

	private DoubleValue _principalDistance;

	private SextetRecord _distortion;

	private DoubleValue _pixelSize;

	private EnabledState _lens;

	private DoubleValue _angularMagnification;

	public override ushort TypeId => ClassId;

	/// <summary>
	/// The default principal point column 1296.0 and row 972.0 are exactly half of the default
	/// width 2592 and height 1944.
	/// </summary>
	public Profile()
    {
        this._cameraId = TransferMode.Idle;
        this._widthInPixels = new UInt32Value(2592u);
        this._heightInPixels = new UInt32Value(1944u);
        this._principalPointColumn = new DoubleValue(1296.0);
        this._principalPointRow = new DoubleValue(972.0);
        this._principalDistance = new DoubleValue();
        // Distortion starts as a default SextetRecord, so all six of its values are 0.0.
        this._distortion = new SextetRecord();
        this._pixelSize = new DoubleValue(1.4E-06);
        this._lens = EnabledState.Disabled;
        this._angularMagnification = new DoubleValue(1.0);
    }

	public Profile(TransferMode cameraId, UInt32Value widthInPixels, UInt32Value heightInPixels, DoubleValue principalPointColumn, DoubleValue principalPointRow, DoubleValue principalDistance, SextetRecord distortion, DoubleValue pixelSize, EnabledState lens, DoubleValue angularMagnification)
	{
		_cameraId = cameraId;
		_widthInPixels = widthInPixels;
		_heightInPixels = heightInPixels;
		_principalPointColumn = principalPointColumn;
		_principalPointRow = principalPointRow;
		_principalDistance = principalDistance;
		_distortion = distortion;
		_pixelSize = pixelSize;
		_lens = lens;
		_angularMagnification = angularMagnification;
	}

	public TransferMode CameraId
	{
		get
		{
			return _cameraId;
		}
		set
		{
			_cameraId = value;
		}
	}

	public UInt32Value WidthInPixels
	{
		get
		{
			return _widthInPixels;
		}
		set
		{
			_widthInPixels = value;
		}
	}

	public UInt32Value HeightInPixels
	{
		get
		{
			return _heightInPixels;
		}
		set
		{
			_heightInPixels = value;
		}
	}

	public DoubleValue PrincipalPointColumn
	{
		get
		{
			return _principalPointColumn;
		}
		set
		{
			_principalPointColumn = value;
		}
	}

	public DoubleValue PrincipalPointRow
	{
		get
		{
			return _principalPointRow;
		}
		set
		{
			_principalPointRow = value;
		}
	}

	public DoubleValue PrincipalDistance
	{
		get
		{
			return _principalDistance;
		}
		set
		{
			_principalDistance = value;
		}
	}

	public SextetRecord Distortion
	{
		get
		{
			return _distortion;
		}
		set
		{
			_distortion = value;
		}
	}

	public DoubleValue PixelSize
	{
		get
		{
			return _pixelSize;
		}
		set
		{
			_pixelSize = value;
		}
	}

	public EnabledState Lens
	{
		get
		{
			return _lens;
		}
		set
		{
			_lens = value;
		}
	}

	public DoubleValue AngularMagnification
	{
		get
		{
			return _angularMagnification;
		}
		set
		{
			_angularMagnification = value;
		}
	}

	/// <summary>
	/// Same constant hash as SextetRecord, which stays consistent with Equals below.
	/// </summary>
	public override int GetHashCode()
    {
        return 0;
	}

	/// <summary>
	/// Compares all ten fields in declaration order. The Distortion check uses SextetRecord.Equals,
	/// so two profiles differ if any of the six nested values differ.
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj.GetType() == typeof(Profile))
		{
			Profile other = (Profile)obj;
			if (!_cameraId.Equals(other._cameraId))
			{
				return false;
			}
			if (!_widthInPixels.Equals(other._widthInPixels))
			{
				return false;
			}
			if (!_heightInPixels.Equals(other._heightInPixels))
			{
				return false;
			}
			if (!_principalPointColumn.Equals(other._principalPointColumn))
			{
				return false;
			}
			if (!_principalPointRow.Equals(other._principalPointRow))
			{
				return false;
			}
			if (!_principalDistance.Equals(other._principalDistance))
			{
				return false;
			}
			if (!_distortion.Equals(other._distortion))
			{
				return false;
			}
			if (!_pixelSize.Equals(other._pixelSize))
			{
				return false;
			}
			if (!_lens.Equals(other._lens))
			{
				return false;
			}
			if (!_angularMagnification.Equals(other._angularMagnification))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(Profile left, Profile right)
	{
		if ((object)left == null && (object)right == null)
		{
			return true;
		}
		if ((object)left == null)
		{
			return false;
		}
		return left.Equals(right);
	}

	public static bool operator !=(Profile left, Profile right)
	{
		return !(left == right);
	}

	/// <summary>
	/// Field order here is the stream layout. It writes an enum value through
	/// SerializableObject.WriteObject, then the sizes and doubles, then the nested record inline
	/// through its own Write, then the second enum value and the last double.
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
		try
		{
			SerializableObject.WriteObject<TransferMode>(_cameraId, writer);
			_widthInPixels.Write(writer);
			_heightInPixels.Write(writer);
			_principalPointColumn.Write(writer);
			_principalPointRow.Write(writer);
			_principalDistance.Write(writer);
			_distortion.Write(writer);
			_pixelSize.Write(writer);
			SerializableObject.WriteObject<EnabledState>(_lens, writer);
			_angularMagnification.Write(writer);
		}
		catch (global::System.Exception)
		{
			throw;
		}
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			// The enum fields come back from ReadObject and are cast, while the other fields are
			// filled through TypeCodes.ReadInto; the order mirrors Write step by step.
			_cameraId = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
			TypeCodes.ReadInto<UInt32Value>(reader, out _widthInPixels);
			TypeCodes.ReadInto<UInt32Value>(reader, out _heightInPixels);
			TypeCodes.ReadInto<DoubleValue>(reader, out _principalPointColumn);
			TypeCodes.ReadInto<DoubleValue>(reader, out _principalPointRow);
			TypeCodes.ReadInto<DoubleValue>(reader, out _principalDistance);
			TypeCodes.ReadInto<SextetRecord>(reader, out _distortion);
			TypeCodes.ReadInto<DoubleValue>(reader, out _pixelSize);
			_lens = (EnabledState)SerializableObject.ReadObject<EnabledState>(reader);
			TypeCodes.ReadInto<DoubleValue>(reader, out _angularMagnification);
			// Uses the same Loaded and Faulted rule as SextetRecord.Read: the state changes only
			// after the last field is read, and failures are rethrown.
			this.Kind = PacketKind.Loaded;
		}
		catch (global::System.Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}
/// <summary>
/// Pairs a TransferMode value and a ByteValue flag with start and end Layout values.
/// </summary>
[global::Brimeto.Types.Data]
internal class Span : SerializableValue
{
	public const ushort ClassId = 6925;

	private TransferMode _kind7;

	private ByteValue _flag;

	private Layout _start;

	private Layout _end;

	public override ushort TypeId => ClassId;

	/// <summary>
	/// Flag defaults to 1, Kind7 defaults to TransferMode.Idle, and both Layout values come from
	/// their own default constructors.
	/// </summary>
	public Span()
    {
        this._kind7 = TransferMode.Idle;
        this._flag = new ByteValue(1);
        this._start = new Layout();
        this._end = new Layout();
    }

	public Span(TransferMode kind7, ByteValue flag, Layout start, Layout end)
	{
		_kind7 = kind7;
		_flag = flag;
		_start = start;
		_end = end;
	}

	public TransferMode Kind7
	{
		get
		{
			return _kind7;
		}
		set
		{
			_kind7 = value;
		}
	}

	public ByteValue Flag
	{
		get
		{
			return _flag;
		}
		set
		{
			_flag = value;
		}
	}

	public Layout Start
	{
		get
		{
			return _start;
		}
		set
		{
			_start = value;
		}
	}

	public Layout End
	{
		get
		{
			return _end;
		}
		set
		{
			_end = value;
		}
	}

	public override int GetHashCode()
    {
        return 0;
	}

	/// <summary>
	/// Compares Kind7, Flag, Start and End in that order; whether Start and End match is decided by
	/// Layout.Equals.
	/// </summary>
	public override bool Equals(object obj)
	{
		if (obj == null)
		{
			return false;
		}
		if (obj.GetType() == typeof(Span))
		{
			Span other = (Span)obj;
			if (!_kind7.Equals(other._kind7))
			{
				return false;
			}
			if (!_flag.Equals(other._flag))
			{
				return false;
			}
			if (!_start.Equals(other._start))
			{
				return false;
			}
			if (!_end.Equals(other._end))
			{
				return false;
			}
			return true;
		}
		return base.Equals(obj);
	}

	public static bool operator ==(Span left, Span right)
	{
		if ((object)left == null && (object)right == null)
		{
			return true;
		}
		if ((object)left == null)
		{
			return false;
		}
		return left.Equals(right);
	}

	public static bool operator !=(Span left, Span right)
	{
		return !(left == right);
	}

	/// <summary>
	/// The stream layout is Kind7, Flag, Start, End, and Read below takes the same sequence.
	/// </summary>
	public override void Write(BinaryWriter writer)
	{
		try
		{
			SerializableObject.WriteObject<TransferMode>(_kind7, writer);
			_flag.Write(writer);
			_start.Write(writer);
			_end.Write(writer);
		}
		catch (global::System.Exception)
		{
			throw;
		}
	}

	public override void Read(BinaryReader reader, int length)
	{
		try
		{
			_kind7 = (TransferMode)SerializableObject.ReadObject<TransferMode>(reader);
			TypeCodes.ReadInto<ByteValue>(reader, out _flag);
			TypeCodes.ReadInto<Layout>(reader, out _start);
			TypeCodes.ReadInto<Layout>(reader, out _end);
			// Kind becomes Loaded only after both Layout values are read; an exception sets
			// Faulted and is rethrown.
			this.Kind = PacketKind.Loaded;
		}
		catch (global::System.Exception)
		{
			this.Kind = PacketKind.Faulted;
			throw;
		}
	}
}
