/*
 * Defines three fixed-layout binary records that follow one pattern: typed fields behind plain
 * properties, a constant wire id, payload size and version, and a Write/Read pair that emits and
 * consumes the fields in one fixed order. Two records carry DoubleValue fields. The third carries
 * a HeaderInfo followed by four ByteValue fields. Read gets each field back purely by its
 * position, so it must see bytes in exactly the order the matching Write produced them. Read
 * records success or failure in the inherited Kind before any exception leaves, while Write only
 * passes exceptions on.
 */
using System;
using System.IO;
namespace Messages
{
	[Root]
	internal class TripleRecord2: BinaryRecord
	{
		private DoubleValue first;
		private DoubleValue second;
		private DoubleValue third;

		/// <summary>
		/// Starts every field with a fresh DoubleValue, so Write and Equals have non-null values to
		/// call on a default-built record.
		/// </summary>
		public TripleRecord2() : base()
		{
			first = new DoubleValue();
			second = new DoubleValue();
			third = new DoubleValue();
		}

		/// <summary>
		/// Stores the given references as they are. A null argument is kept, and Equals or Write
		/// then throws NullReferenceException when it reaches that field. The base class runs its
		/// parameterless constructor implicitly.
		/// </summary>
		public TripleRecord2(DoubleValue aFirst, DoubleValue aSecond, DoubleValue aThird)
		{
			first = aFirst;
			second = aSecond;
			third = aThird;
		}

		public DoubleValue First
		{
			get
			{
				return first;
			}
			set
			{
				first = value;
			}
		}
		public DoubleValue Second
		{
			get
			{
				return second;
			}
			set
			{
				second = value;
			}
		}
		public DoubleValue Third
		{
			get
			{
				return third;
			}
			set
			{
				third = value;
			}
		}

		/// <summary>
		/// These constants identify the record on the wire. Each class has its own WireId (5635
		/// here, 5637 and 5640 for the others), and all three report version 22.
		/// </summary>
		public override ushort WireId
		{
		   get
		   {
				return 5635;
		   }
		}
		public override ushort PayloadSize
		{
		   get
		   {
				return 1;
		   }
		}
		public override byte Version
		{
			get
			{
				return 22;
			}
		}
		/// <summary>
		/// Returns the same value for every instance, which stays consistent with the field-based
		/// Equals whatever the fields hold. Records used as dictionary keys therefore all share one
		/// hash bucket.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			if(obj == null)
			return(false);
			// The exact-type test sends subclasses and other types to base.Equals, so only objects
			// whose runtime type is exactly TripleRecord2 reach the field-by-field comparison.
			if(obj.GetType() != typeof(TripleRecord2))
			return base.Equals(obj);

			TripleRecord2 temp = (TripleRecord2)obj;
			// Fields are compared in declaration order, and the first mismatch returns false.
			if(!this.first.Equals(temp.first)){return(false);}
			if(!this.second.Equals(temp.second)){return(false);}
			if(!this.third.Equals(temp.third)){return(false);}
			return(true);
		}
		public static bool operator ==(TripleRecord2 a,
			TripleRecord2 b)
		{
			// Casting to object compares references directly, so these null checks do not call
			// this operator again. Two nulls are equal, and exactly one null is unequal.
			if(((object)a == null) && ((object)b == null))
				return true;
			if(((object)a == null) || ((object)b == null))
				return false;
			return a.Equals(b);
		}

		public static bool operator !=(TripleRecord2 a,
			TripleRecord2 b)
		{
			return(!(a == b));
		}
		public override void Write(BinaryWriter writestream)
		{
			try
			{
				// This order is the wire layout: Read expects first, second, third in the same
				// sequence.
				first.Write(writestream);
				second.Write(writestream);
				third.Write(writestream);
			}
			catch (Exception vExecErr) {
				throw;
			}
		}
		public override void Read(BinaryReader readstream, int streamlen)
		{
			try
			{
				// Each out argument overwrites its field as soon as that value is read. If a later
				// read throws, the fields read before it already hold new values while Kind
				// becomes Faulted.
				TypeCodes.ReadInto(readstream, out first);
				TypeCodes.ReadInto(readstream, out second);
				TypeCodes.ReadInto(readstream, out third);
				// Kind reaches Loaded only after all three fields have been read without an
				// exception.
				Kind = PacketKind.Loaded;
			}
			catch (Exception vExecErr) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
	[Root]
	internal class QuintRecord: BinaryRecord
	{
		private DoubleValue first;
		private DoubleValue second;
		private DoubleValue third;
		private DoubleValue fourth;
		private DoubleValue fifth;

		public QuintRecord() : base()
		{
			// Same default scheme as TripleRecord2, extended to five fresh DoubleValue instances.
			first = new DoubleValue();
			second = new DoubleValue();
			third = new DoubleValue();
			fourth = new DoubleValue();
			fifth = new DoubleValue();
		}

		public QuintRecord(DoubleValue aFirst, DoubleValue aSecond, DoubleValue aThird, DoubleValue aFourth, DoubleValue aFifth)
		{
			first = aFirst;
			second = aSecond;
			third = aThird;
			fourth = aFourth;
			fifth = aFifth;
		}

		public DoubleValue First
		{
			get
			{
				return first;
			}
			set
			{
				first = value;
			}
		}
		public DoubleValue Second
		{
			get
			{
				return second;
			}
			set
			{
				second = value;
			}
		}
		public DoubleValue Third
		{
			get
			{
				return third;
			}
			set
			{
				third = value;
			}
		}
		public DoubleValue Fourth
		{
			get
			{
				return fourth;
			}
			set
			{
				fourth = value;
			}
		}
		public DoubleValue Fifth
		{
			get
			{
				return fifth;
			}
			set
			{
				fifth = value;
			}
		}

		public override ushort WireId
		{
		   get
		   {
				return 5637;
		   }
		}
		public override ushort PayloadSize
		{
		   get
		   {
				return 1;
		   }
		}
		public override byte Version
		{
			get
			{
				return 22;
			}
		}
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			if(obj == null)
			return(false);
			if(obj.GetType() != typeof(QuintRecord))
			return base.Equals(obj);

			QuintRecord temp = (QuintRecord)obj;
			if(!this.first.Equals(temp.first)){return(false);}
			if(!this.second.Equals(temp.second)){return(false);}
			if(!this.third.Equals(temp.third)){return(false);}
			if(!this.fourth.Equals(temp.fourth)){return(false);}
			if(!this.fifth.Equals(temp.fifth)){return(false);}
			return(true);
		}
		public static bool operator ==(QuintRecord a,
			QuintRecord b)
		{
			if(((object)a == null) && ((object)b == null))
				return true;
			if(((object)a == null) || ((object)b == null))
				return false;
			return a.Equals(b);
		}

		public static bool operator !=(QuintRecord a,
			QuintRecord b)
		{
			return(!(a == b));
		}
		public override void Write(BinaryWriter writestream)
		{
			try
			{
				// Five values go out back to back, first to fifth, and Read below consumes them in
				// this exact sequence.
				first.Write(writestream);
				second.Write(writestream);
				third.Write(writestream);
				fourth.Write(writestream);
				fifth.Write(writestream);
			}
			catch (Exception vExecErr) {
				throw;
			}
		}
		public override void Read(BinaryReader readstream, int streamlen)
		{
			try
			{
				// As in TripleRecord2, a failure partway through leaves the earlier fields
				// replaced and the later ones unchanged before Kind is set to Faulted.
				TypeCodes.ReadInto(readstream, out first);
				TypeCodes.ReadInto(readstream, out second);
				TypeCodes.ReadInto(readstream, out third);
				TypeCodes.ReadInto(readstream, out fourth);
				TypeCodes.ReadInto(readstream, out fifth);
				Kind = PacketKind.Loaded;
			}
			catch (Exception vExecErr) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
	[Root]
	internal class ConfigRecord: BinaryRecord
	{
		private HeaderInfo header;
		private ByteValue primary;
		private ByteValue secondary;
		private ByteValue tertiary;
		private ByteValue quaternary;

		public ConfigRecord() : base()
		{
			// Defaults to HeaderInfo.Value0, three zero bytes and 15 in the last slot. The
			// constructor taking arguments applies none of these defaults.
			header = HeaderInfo.Value0;
			primary = new ByteValue(0);
			secondary = new ByteValue(0);
			tertiary = new ByteValue(0);
			quaternary = new ByteValue(15);
		}

		public ConfigRecord(HeaderInfo aHeader, ByteValue aPrimary, ByteValue aSecondary, ByteValue aTertiary, ByteValue aQuaternary)
		{
			header = aHeader;
			primary = aPrimary;
			secondary = aSecondary;
			tertiary = aTertiary;
			quaternary = aQuaternary;
		}

		public HeaderInfo Header
		{
			get
			{
				return header;
			}
			set
			{
				header = value;
			}
		}
		public ByteValue Primary
		{
			get
			{
				return primary;
			}
			set
			{
				primary = value;
			}
		}
		public ByteValue Secondary
		{
			get
			{
				return secondary;
			}
			set
			{
				secondary = value;
			}
		}
		public ByteValue Tertiary
		{
			get
			{
				return tertiary;
			}
			set
			{
				tertiary = value;
			}
		}
		public ByteValue Quaternary
		{
			get
			{
				return quaternary;
			}
			set
			{
				quaternary = value;
			}
		}

		public override ushort WireId
		{
		   get
		   {
				return 5640;
		   }
		}
		public override ushort PayloadSize
		{
		   get
		   {
				return 2;
		   }
		}
		public override byte Version
		{
			get
			{
				return 22;
			}
		}
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			if(obj == null)
			return(false);
			if(obj.GetType() != typeof(ConfigRecord))
			return base.Equals(obj);

			ConfigRecord temp = (ConfigRecord)obj;
			// The header is compared first, then the four bytes in declaration order.
			if(!this.header.Equals(temp.header)){return(false);}
			if(!this.primary.Equals(temp.primary)){return(false);}
			if(!this.secondary.Equals(temp.secondary)){return(false);}
			if(!this.tertiary.Equals(temp.tertiary)){return(false);}
			if(!this.quaternary.Equals(temp.quaternary)){return(false);}
			return(true);
		}
		public static bool operator ==(ConfigRecord a,
			ConfigRecord b)
		{
			if(((object)a == null) && ((object)b == null))
				return true;
			if(((object)a == null) || ((object)b == null))
				return false;
			return a.Equals(b);
		}

		public static bool operator !=(ConfigRecord a,
			ConfigRecord b)
		{
			return(!(a == b));
		}
		public override void Write(BinaryWriter writestream)
		{
			try
			{
				// The header goes first through the generic SerializableObject writer, followed by
				// the four bytes. Read mirrors this with ReadObject and then four ByteValue reads.
				SerializableObject.WriteObject<HeaderInfo>(header, writestream);
				primary.Write(writestream);
				secondary.Write(writestream);
				tertiary.Write(writestream);
				quaternary.Write(writestream);
			}
			catch (Exception vExecErr) {
				throw;
			}
		}
		public override void Read(BinaryReader readstream, int streamlen)
		{
			try
			{
				// The ReadObject result is cast to HeaderInfo before it is assigned. If the read
				// or the cast throws, header keeps its previous value and the catch marks the
				// record Faulted before rethrowing.
				header = (HeaderInfo)SerializableObject.ReadObject<HeaderInfo>(readstream);
				TypeCodes.ReadInto(readstream, out primary);
				TypeCodes.ReadInto(readstream, out secondary);
				TypeCodes.ReadInto(readstream, out tertiary);
				TypeCodes.ReadInto(readstream, out quaternary);
				Kind = PacketKind.Loaded;
			}
			catch (Exception vExecErr) {
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
