/*
 * Carries one SlotPair as message 3594 with a reported PayloadSize of 8, mirroring
 * NotificationPacket under a different id. Write serializes the pair, and Read restores it through
 * TypeCodes.ReadInto, setting Kind to Loaded, or to Faulted before rethrowing if the read throws.
 */
using System;
using System.IO;

namespace Messages
{
	[Root]
	internal class SecondaryNotificationPacket : BinaryRecord
	{

		#region Field Declarations

		private SlotPair secondaryNotice;


		public const ushort SecondaryNotificationMessageId = 3594;

		#endregion

		#region Constructors

		public SecondaryNotificationPacket()
		{
			// A fresh SlotPair rather than null gives Write and Equals an object to call on for a
			// default-built packet.
			this.secondaryNotice = new SlotPair();

		}

		public SecondaryNotificationPacket(SlotPair secondaryNotice)
		{
			this.secondaryNotice = secondaryNotice;
		}

		#endregion

		#region Class Properties

		public SlotPair SecondaryNotice
		{
			get
			{
				return this.secondaryNotice;
			}
			set
			{
				this.secondaryNotice = value;
			}
		}

		public override ushort WireId
		{
			get
			{
				return SecondaryNotificationMessageId;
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
			return 0;
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;

			// Exact type check: a NotificationPacket with the same pair is not equal here, since
			// its type differs and it falls to base.Equals.
			if (obj.GetType() == typeof(SecondaryNotificationPacket))
			{

				SecondaryNotificationPacket other = (SecondaryNotificationPacket)obj;
				if (this.secondaryNotice.Equals(other.secondaryNotice) == false) return false;

				return true;
			}
			else
				return base.Equals(obj);
		}
		public static bool operator ==(SecondaryNotificationPacket left, SecondaryNotificationPacket right)
		{
			if ((object)left == null && (object)right == null)
				return true;
			if ((object)left == null)
				return false;
			// Right may be null; Equals returns false in that case.
			return left.Equals(right); ;
		}
		public static bool operator !=(SecondaryNotificationPacket left, SecondaryNotificationPacket right)
		{
			return !(left == right);
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				this.secondaryNotice.Write(writer);
			}
			catch (Exception ex)
			{
				// The bare throw keeps the original stack trace.
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<SlotPair>(reader, out this.secondaryNotice);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception ex)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}

		#endregion

	}
}
