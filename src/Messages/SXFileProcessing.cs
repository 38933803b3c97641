/*
 * Defines message records that write their fields to a BinaryWriter in a fixed order and read them
 * back in that same order. On a successful read each record sets Kind to Loaded, and on any
 * failure it sets Kind to Faulted and rethrows. The two shutter strategy types share port 8, label
 * and level: one carries a mode and three byte fields, and the other has an empty payload.
 * StatusRecord and TimeRecord are BinaryRecords identified by a wire id, and RangeRecord,
 * CorrectionRecord and NavigationRecord are SerializableValues identified by a type id. Their
 * Equals and == compare field by field.
 */
using System;

namespace Messages
{
	/// <summary>
	/// Payload is the mode followed by open time, close time and pulse. Write and Read must keep
	/// this exact field order, or a round trip shifts every later field.
	/// </summary>
	[Sequence]
	internal class ShutterStrategyCommand : ValueRecord<ShutterStrategyCommand>
	{
		/// <summary>
		/// Port returns this value. ShutterStrategyDefault declares the same 8 and the same Label,
		/// so the two types are told apart only by their payload.
		/// </summary>
		public const byte StrategyId = 8;

		private ClassKind m_mode;
		private ByteValue m_openTime;
		private ByteValue m_closeTime;
		private ByteValue m_pulse;

		/// <summary>
		/// Defaults are default(ClassKind) for the mode, 150 for open time, 90 for close time, and
		/// whatever the parameterless ByteValue constructor yields for pulse.
		/// </summary>
		public ShutterStrategyCommand()
		{
			m_mode      = default(ClassKind);
			m_openTime  = new ByteValue(150);
			m_closeTime = new ByteValue(90);
			m_pulse     = new ByteValue();
		}

		/// <summary>
		/// Stores the given references as they are, with no checks. A null ByteValue is kept and
		/// raises NullReferenceException only when Write reaches it.
		/// </summary>
		public ShutterStrategyCommand(ClassKind mode, ByteValue openTime, ByteValue closeTime, ByteValue pulse)
		{
			m_mode      = mode;
			m_openTime  = openTime;
			m_closeTime = closeTime;
			m_pulse     = pulse;
		}

		public ClassKind Mode
		{
			get { return m_mode; }
			set { m_mode = value; }
		}

		public ByteValue OpenTime
		{
			get { return m_openTime; }
			set { m_openTime = value; }
		}

		public ByteValue CloseTime
		{
			get { return m_closeTime; }
			set { m_closeTime = value; }
		}

		public ByteValue Pulse
		{
			get { return m_pulse; }
			set { m_pulse = value; }
		}

		#region

		/// <summary>
		/// The attribute only annotates the property. The getter returns false for every instance
		/// whatever the attribute says.
		/// </summary>
		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		public override byte   Port  { get { return StrategyId; } }
		public override string Label { get { return "SetShutterStrategy"; } }
		public override byte   Level { get { return 5; } }

		/// <summary>
		/// The descriptor is fixed at 0 for every instance of this command.
		/// </summary>
		public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

		/// <summary>
		/// The mode goes through the generic SerializableObject helper and the three bytes through
		/// their own Write. The catch rethrows the original exception unchanged, so anything
		/// already written stays in the writer.
		/// </summary>
		public override void Write(System.IO.BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteObject<ClassKind>(m_mode, writer);
				m_openTime.Write(writer);
				m_closeTime.Write(writer);
				m_pulse.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Reads the mode, then open time, close time and pulse, mirroring Write. Kind becomes
		/// Loaded only after all four reads succeed. If a later read throws, fields read before it
		/// keep their new values and Kind becomes Faulted.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int payloadCount)
		{
			try
			{
				m_mode = (ClassKind)SerializableObject.ReadObject<ClassKind>(reader);
				TypeCodes.ReadInto<ByteValue>(reader, out m_openTime);
				TypeCodes.ReadInto<ByteValue>(reader, out m_closeTime);
				TypeCodes.ReadInto<ByteValue>(reader, out m_pulse);

				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion
	}

	/// <summary>
	/// Same port, label and level as ShutterStrategyCommand, but with no fields: Write emits
	/// nothing and Read consumes nothing from the stream.
	/// </summary>
	[Mapping]
	internal class ShutterStrategyDefault : ReadableValue<ShutterStrategyDefault>
	{
		public const byte StrategyId = 8;

		public ShutterStrategyDefault()
		{
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault { get { return false; } }

		#region

		public override byte   Port  { get { return StrategyId; } }
		public override string Label { get { return "SetShutterStrategy"; } }
		public override byte   Level { get { return 5; } }

		public override UInt16Value Descriptor { get { return (UInt16Value)0; } }

		public override void Write(System.IO.BinaryWriter writer)
		{
		}

		/// <summary>
		/// The reader is never touched, so the only work is marking Kind as Loaded. The Faulted
		/// branch runs only if that assignment itself throws.
		/// </summary>
		public override void Read(System.IO.BinaryReader reader, int payloadCount)
		{
			try
			{
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion
	}

	/// <summary>
	/// Carries a single BoolValue under wire id 0x0501, with version 5 and a declared payload size
	/// of 1.
	/// </summary>
	[Root]
	internal class StatusRecord : BinaryRecord
	{
		public const ushort StatusRecordId = 0x0501;

		private BoolValue m_status;

		/// <summary>
		/// The default constructor creates a fresh BoolValue so Write never meets a null field on a
		/// default instance.
		/// </summary>
		public StatusRecord()
		{
			m_status = new BoolValue();
		}

		public StatusRecord(BoolValue status)
		{
			m_status = status;
		}

		public BoolValue Status
		{
			get { return m_status; }
			set { m_status = value; }
		}

		public override ushort WireId { get { return StatusRecordId; } }
		public override ushort PayloadSize { get { return 1; } }
		public override byte Version { get { return 5; } }

		#region Hash Code
		/// <summary>
		/// Returns 0 for every instance. Equal records therefore always share a hash code, but
		/// every instance also lands in the same bucket of a hashed collection.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		#endregion

		#region Equals Function
		/// <summary>
		/// Requires the exact runtime type StatusRecord. Any other type, subclasses included, is
		/// passed to base.Equals. The flag is compared with IsEqualTo rather than Equals.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() != typeof(StatusRecord))
				return base.Equals(obj);
			StatusRecord aCompare = (StatusRecord)obj;

			if (!m_status.IsEqualTo(aCompare.m_status))
				return false;
			return true;
		}

		/// <summary>
		/// Casting to object avoids recursing into this operator. Example: null == null gives true,
		/// null == x gives false, and x == null reaches Equals, which returns false for null.
		/// </summary>
		public static bool operator ==(StatusRecord lhs, StatusRecord rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if ((object)lhs == null)
				return false;
			return lhs.Equals(rhs);
		}

		/// <summary>
		/// Defined as the negation of ==, so the two operators can never disagree.
		/// </summary>
		public static bool operator !=(StatusRecord lhs, StatusRecord rhs)
		{
			return !(lhs == rhs);
		}
		#endregion

		#region Serialization
		#region Send Data
		public override void Write(System.IO.BinaryWriter aWriter)
		{
			try
			{
				m_status.Write(aWriter);
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region Receive Data

		/// <summary>
		/// Replaces m_status through ReadInto, then marks Kind as Loaded. On failure Kind becomes
		/// Faulted and the exception is rethrown.
		/// </summary>
		public override void Read(System.IO.BinaryReader aReader, int aRecordedReceivedLength)
		{
			try
			{
				TypeCodes.ReadInto<BoolValue>(aReader, out m_status);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion

		#endregion
	}

	/// <summary>
	/// Carries a single SingleValue under wire id 0x0504, with version 5 and a declared payload
	/// size of 1.
	/// </summary>
	[Root]
	internal class TimeRecord : BinaryRecord
	{
		public const ushort TimeRecordId = 0x0504;

		private SingleValue m_time;

		public TimeRecord()
		{
			m_time = new SingleValue();
		}

		public TimeRecord(SingleValue time)
		{
			m_time = time;
		}

		public SingleValue Time
		{
			get { return m_time; }
			set { m_time = value; }
		}

		public override ushort WireId { get { return TimeRecordId; } }
		public override ushort PayloadSize { get { return 1; } }
		public override byte Version { get { return 5; } }

		#region Hash Code
		public override int GetHashCode()
		{
			return 0;
		}
		#endregion

		#region Equals Function
		/// <summary>
		/// Same shape as StatusRecord.Equals, but the value is compared with Equals instead of
		/// IsEqualTo.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() != typeof(TimeRecord))
				return base.Equals(obj);
			TimeRecord aCompare = (TimeRecord)obj;

			if (!m_time.Equals(aCompare.m_time))
				return false;
			return true;
		}

		public static bool operator ==(TimeRecord lhs, TimeRecord rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if ((object)lhs == null)
				return false;
			return lhs.Equals(rhs);
		}

		public static bool operator !=(TimeRecord lhs, TimeRecord rhs)
		{
			return !(lhs == rhs);
		}
		#endregion

		#region Serialization
		#region Send Data
		public override void Write(System.IO.BinaryWriter aWriter)
		{
			try
			{
				m_time.Write(aWriter);
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region Receive Data

		/// <summary>
		/// Replaces m_time through ReadInto, then sets Loaded. Any exception sets Faulted and
		/// propagates to the caller.
		/// </summary>
		public override void Read(System.IO.BinaryReader aReader, int aRecordedReceivedLength)
		{
			try
			{
				TypeCodes.ReadInto<SingleValue>(aReader, out m_time);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// Holds a start and an end DoubleValue under type id 0x0401, both 0 by default. Nothing here
	/// requires Start to be at most End.
	/// </summary>
	[Brimeto.Types.Data]
	internal class RangeRecord : SerializableValue
	{
		public const ushort RangeRecordId = 0x0401;

		private DoubleValue m_start;
		private DoubleValue m_end;

		public RangeRecord()
		{
			m_start = new DoubleValue(0d);
			m_end   = new DoubleValue(0d);
		}

		public RangeRecord(DoubleValue start, DoubleValue end)
		{
			m_start = start;
			m_end   = end;
		}

		public DoubleValue Start
		{
			get { return m_start; }
			set { m_start = value; }
		}

		public DoubleValue End
		{
			get { return m_end; }
			set { m_end = value; }
		}

		public override ushort TypeId { get { return RangeRecordId; } }

		#region Hash Code
		public override int GetHashCode()
		{
			return 0;
		}
		#endregion

		#region Equals Function
		/// <summary>
		/// Checks start and then end, and returns false at the first mismatch. Both must match for
		/// the result to be true.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() != typeof(RangeRecord))
				return base.Equals(obj);
			RangeRecord aCompare = (RangeRecord)obj;

			if (!m_start.Equals(aCompare.m_start))
				return false;
			if (!m_end.Equals(aCompare.m_end))
				return false;
			return true;
		}

		public static bool operator ==(RangeRecord lhs, RangeRecord rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if ((object)lhs == null)
				return false;
			return lhs.Equals(rhs);
		}

		public static bool operator !=(RangeRecord lhs, RangeRecord rhs)
		{
			return !(lhs == rhs);
		}
		#endregion

		#region Serialization
		#region Send Data
		/// <summary>
		/// Start is written before end, and Read expects them in that order.
		/// </summary>
		public override void Write(System.IO.BinaryWriter aWriter)
		{
			try
			{
				m_start.Write(aWriter);
				m_end.Write(aWriter);
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region Receive Data

		/// <summary>
		/// Reads start, then end. If end fails after start succeeded, m_start keeps the new value
		/// while Kind is set to Faulted.
		/// </summary>
		public override void Read(System.IO.BinaryReader aReader, int aRecordedReceivedLength)
		{
			try
			{
				TypeCodes.ReadInto<DoubleValue>(aReader, out m_start);
				TypeCodes.ReadInto<DoubleValue>(aReader, out m_end);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// Six DoubleValue fields under type id 0x0402. They are written, read and compared in order
	/// First through Sixth.
	/// </summary>
	[Brimeto.Types.Data]
	internal class CorrectionRecord : SerializableValue
	{
		public const ushort CorrectionRecordId = 0x0402;

		private DoubleValue m_first;
		private DoubleValue m_second;
		private DoubleValue m_third;
		private DoubleValue m_fourth;
		private DoubleValue m_fifth;
		private DoubleValue m_sixth;

		/// <summary>
		/// Default values are 0, 0, 1, 0, 0, 1 for First to Sixth. Third and Sixth are the only
		/// fields that start at 1.
		/// </summary>
		public CorrectionRecord()
		{
			m_first  = new DoubleValue(0d);
			m_second = new DoubleValue(0d);
			m_third  = new DoubleValue(1d);
			m_fourth = new DoubleValue(0d);
			m_fifth  = new DoubleValue(0d);
			m_sixth  = new DoubleValue(1d);
		}

		public CorrectionRecord(DoubleValue first, DoubleValue second, DoubleValue third, DoubleValue fourth, DoubleValue fifth, DoubleValue sixth)
		{
			m_first  = first;
			m_second = second;
			m_third  = third;
			m_fourth = fourth;
			m_fifth  = fifth;
			m_sixth  = sixth;
		}

		public DoubleValue First
		{
			get { return m_first; }
			set { m_first = value; }
		}

		public DoubleValue Second
		{
			get { return m_second; }
			set { m_second = value; }
		}

		public DoubleValue Third
		{
			get { return m_third; }
			set { m_third = value; }
		}

		public DoubleValue Fourth
		{
			get { return m_fourth; }
			set { m_fourth = value; }
		}

		public DoubleValue Fifth
		{
			get { return m_fifth; }
			set { m_fifth = value; }
		}

		public DoubleValue Sixth
		{
			get { return m_sixth; }
			set { m_sixth = value; }
		}

		public override ushort TypeId { get { return CorrectionRecordId; } }

		#region Hash Code
		public override int GetHashCode()
		{
			return 0;
		}
		#endregion

		#region Equals Function
		/// <summary>
		/// Compares the six fields in order and stops at the first difference. Example: records
		/// that differ only in Sixth pass the first five checks and fail on the last.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() != typeof(CorrectionRecord))
				return base.Equals(obj);
			CorrectionRecord aCompare = (CorrectionRecord)obj;

			if (!m_first.Equals(aCompare.m_first))
				return false;
			if (!m_second.Equals(aCompare.m_second))
				return false;
			if (!m_third.Equals(aCompare.m_third))
				return false;
			if (!m_fourth.Equals(aCompare.m_fourth))
				return false;
			if (!m_fifth.Equals(aCompare.m_fifth))
				return false;
			if (!m_sixth.Equals(aCompare.m_sixth))
				return false;
			return true;
		}

		public static bool operator ==(CorrectionRecord lhs, CorrectionRecord rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if ((object)lhs == null)
				return false;
			return lhs.Equals(rhs);
		}

		public static bool operator !=(CorrectionRecord lhs, CorrectionRecord rhs)
		{
			return !(lhs == rhs);
		}
		#endregion

		#region Serialization
		#region Send Data
		public override void Write(System.IO.BinaryWriter aWriter)
		{
			try
			{
				m_first.Write(aWriter);
				m_second.Write(aWriter);
				m_third.Write(aWriter);
				m_fourth.Write(aWriter);
				m_fifth.Write(aWriter);
				m_sixth.Write(aWriter);
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region Receive Data

		/// <summary>
		/// Reads the six doubles in the same order Write emits them. A failure partway leaves the
		/// earlier fields updated and Kind set to Faulted.
		/// </summary>
		public override void Read(System.IO.BinaryReader aReader, int aRecordedReceivedLength)
		{
			try
			{
				TypeCodes.ReadInto<DoubleValue>(aReader, out m_first);
				TypeCodes.ReadInto<DoubleValue>(aReader, out m_second);
				TypeCodes.ReadInto<DoubleValue>(aReader, out m_third);
				TypeCodes.ReadInto<DoubleValue>(aReader, out m_fourth);
				TypeCodes.ReadInto<DoubleValue>(aReader, out m_fifth);
				TypeCodes.ReadInto<DoubleValue>(aReader, out m_sixth);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#endregion
	}

	/// <summary>
	/// Two Int16Value fields followed by two Int32Value fields under type id 0x0403. The byte
	/// layout follows each value type's own Write.
	/// </summary>
	[Brimeto.Types.Data]
	internal class NavigationRecord : SerializableValue
	{
		public const ushort NavigationRecordId = 0x0403;

		private Int16Value m_position;
		private Int16Value m_velocity;
		private Int32Value m_orbit;
		private Int32Value m_clock;

		public NavigationRecord()
		{
			m_position = new Int16Value();
			m_velocity = new Int16Value();
			m_orbit    = new Int32Value();
			m_clock    = new Int32Value();
		}

		public NavigationRecord(Int16Value position, Int16Value velocity, Int32Value orbit, Int32Value clock)
		{
			m_position = position;
			m_velocity = velocity;
			m_orbit    = orbit;
			m_clock    = clock;
		}

		public Int16Value Position
		{
			get { return m_position; }
			set { m_position = value; }
		}

		public Int16Value Velocity
		{
			get { return m_velocity; }
			set { m_velocity = value; }
		}

		public Int32Value Orbit
		{
			get { return m_orbit; }
			set { m_orbit = value; }
		}

		public Int32Value Clock
		{
			get { return m_clock; }
			set { m_clock = value; }
		}

		public override ushort TypeId { get { return NavigationRecordId; } }

		#region Hash Code
		public override int GetHashCode()
		{
			return 0;
		}
		#endregion

		#region Equals Function
		/// <summary>
		/// Field order here matches Write and Read, but equality only needs every field to match,
		/// whatever the order of checks.
		/// </summary>
		public override bool Equals(Object obj)
		{
			if (obj == null)
				return false;

			if (obj.GetType() != typeof(NavigationRecord))
				return base.Equals(obj);
			NavigationRecord aCompare = (NavigationRecord)obj;

			if (!m_position.Equals(aCompare.m_position))
				return false;
			if (!m_velocity.Equals(aCompare.m_velocity))
				return false;
			if (!m_orbit.Equals(aCompare.m_orbit))
				return false;
			if (!m_clock.Equals(aCompare.m_clock))
				return false;
			return true;
		}

		public static bool operator ==(NavigationRecord lhs, NavigationRecord rhs)
		{
			if (((object)lhs == null) && ((object)rhs == null))
				return true;
			if ((object)lhs == null)
				return false;
			return lhs.Equals(rhs);
		}

		public static bool operator !=(NavigationRecord lhs, NavigationRecord rhs)
		{
			return !(lhs == rhs);
		}
		#endregion

		#region Serialization
		#region Send Data
		/// <summary>
		/// Writes position, velocity, orbit and clock in that order. Reordering these lines without
		/// changing Read would misalign the 16-bit and 32-bit fields.
		/// </summary>
		public override void Write(System.IO.BinaryWriter aWriter)
		{
			try
			{
				m_position.Write(aWriter);
				m_velocity.Write(aWriter);
				m_orbit.Write(aWriter);
				m_clock.Write(aWriter);
			}
			catch (Exception)
			{
				throw;
			}
		}
		#endregion

		#region Receive Data

		/// <summary>
		/// Reads position and velocity as Int16Value, then orbit and clock as Int32Value, matching
		/// Write. Kind becomes Loaded only after all four succeed.
		/// </summary>
		public override void Read(System.IO.BinaryReader aReader, int aRecordedReceivedLength)
		{
			try
			{
				TypeCodes.ReadInto<Int16Value>(aReader, out m_position);
				TypeCodes.ReadInto<Int16Value>(aReader, out m_velocity);
				TypeCodes.ReadInto<Int32Value>(aReader, out m_orbit);
				TypeCodes.ReadInto<Int32Value>(aReader, out m_clock);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
		#endregion

		#endregion
	}
}
