/*
 * Pairs two ASCII string values as one serializable value with a fixed type id, and two pairs are
 * equal only when both strings are equal. Write emits lowScore then highScore, and Read takes them
 * in that order. Read sets Kind to Loaded, or to Faulted before rethrowing.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
	[Data]
	internal class ScoreRangePair : SerializableValue
	{
		private AsciiStringValue lowScore;
		private AsciiStringValue highScore;
		public const ushort TypeCode = 6915;

		public ScoreRangePair()
		{
			// Both strings start as fresh default values, so a new pair can be written or compared
			// without null fields.
			this.lowScore = new AsciiStringValue();
			this.highScore = new AsciiStringValue();
		}

		public ScoreRangePair(AsciiStringValue lowScore, AsciiStringValue highScore)
		{
			this.lowScore = lowScore;
			this.highScore = highScore;
		}

		public AsciiStringValue LowScore
		{
			get
			{
				return this.lowScore;
			}
			set
			{
				this.lowScore = value;
			}
		}

		public AsciiStringValue HighScore
		{
			get
			{
				return this.highScore;
			}
			set
			{
				this.highScore = value;
			}
		}

		public override ushort TypeId => TypeCode;

		public override int GetHashCode() => 0;

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			// A different runtime type, a subclass included, is compared by base.Equals rather
			// than by the two strings.
			if (obj.GetType() != typeof (ScoreRangePair))
				return base.Equals(obj);
			ScoreRangePair other = (ScoreRangePair) obj;
			return this.lowScore.Equals(other.lowScore)
				&& this.highScore.Equals(other.highScore);
		}

		public static bool operator ==(ScoreRangePair left, ScoreRangePair right)
		{
			// The object cast tests for null by reference. When left is not null, right == null
			// goes to Equals, which returns false.
			if ((object) left == null)
				return (object) right == null;
			return left.Equals(right);
		}

		public static bool operator !=(ScoreRangePair left, ScoreRangePair right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			this.lowScore.Write(writer);
			this.highScore.Write(writer);
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.lowScore);
				TypeCodes.ReadInto<AsciiStringValue>(reader, out this.highScore);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
