/*
 * Carries one SlotPair as message 3600 and reports a PayloadSize of 8, unlike the single-field
 * packets that report 1. Write serializes the pair, Read restores it through TypeCodes.ReadInto,
 * and Kind records whether that read succeeded or threw. SecondaryNotificationPacket has the same
 * shape under id 3594.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class NotificationPacket : BinaryRecord
	{

		#region Field Declarations

		private SlotPair notice;


		public const ushort NotificationMessageId = 3600;

		#endregion

		#region Constructors

		public NotificationPacket()
		{
			this.notice = new SlotPair();

		}

		public NotificationPacket(SlotPair notice)
		{
			this.notice = notice;
		}

		#endregion

		#region Class Properties

		public SlotPair Notice
		{
			get
			{
				return this.notice;
			}
			set
			{
				this.notice = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return NotificationMessageId;
			}
		}

		public override ushort PayloadSize
		{
			get
			{
				return 8;
			}
		}

		public override byte Version
		{
			get
			{
				return 14;
			}
		}

		#endregion

		#region Methods

		public override int GetHashCode()
		{
			// A constant 0 keeps the hash consistent with Equals even after Notice is reassigned.
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// Only an exact NotificationPacket is compared by its notice; any other type,
			// including a SecondaryNotificationPacket holding the same pair, goes to base.Equals.
			if (obj.GetType() == typeof(NotificationPacket))
			{

				NotificationPacket other = (NotificationPacket)obj;
				if (this.notice.Equals(other.notice) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(NotificationPacket left, NotificationPacket right)
		{
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			return left.Equals(right); ;
		}
		public static bool operator !=(NotificationPacket left, NotificationPacket right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
		{
			this.notice.Write(writer);

		}
		catch (Exception ex)
		{
			throw;
		}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<SlotPair>(reader, out this.notice);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception ex)
			{
				// The packet is marked Faulted before the exception propagates, so callers that
				// catch it can still inspect Kind.
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion

	}
}
