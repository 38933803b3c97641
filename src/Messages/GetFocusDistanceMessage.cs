/*
 * Holds one UInt16Value named Position under the GetFocusDistance label. Write emits it and Read
 * restores it, recording Loaded or Faulted in Kind. Port returns Code 4, the same as
 * GetFocusDistanceDescriptor, whose Position is a DoubleValue instead.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Sequence()]
	internal class GetFocusDistanceMessage : ValueRecord<GetFocusDistanceMessage>
	{
		/// <summary>
		/// Despite its name, this field is a UInt16Value. Changing its type changes what Write
		/// emits and what Read expects.
		/// </summary>
		private UInt16Value m_Position;
		public const byte Code = 4;

		public GetFocusDistanceMessage()
		{
			this.m_Position =  new UInt16Value();
		}

		public GetFocusDistanceMessage(UInt16Value position)
		{
			this.m_Position = position;
		}

		public UInt16Value Position
		{
			get
			{
				return this.m_Position;
			}
			set
			{
				this.m_Position = value;
			}
		}

		[DefaultValue(false)]
		public override bool IsDefault
		{
			get
			{
				return false;
			}
		}

		public override byte Port
		{
			get
			{
				return Code;
			}
		}

		public override string Label
		{
			get
			{
				return "GetFocusDistance";
			}
		}

		public override byte Level
		{
			get
			{
				return 22;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return ((UInt16Value)2);
			}
		}

		public override void Write(BinaryWriter w)
		{
			try
			{
				this.m_Position.Write(w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// dataRemaining plays no part, and exactly one value is read.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				TypeCodes.ReadInstance<UInt16Value>(r, out this.m_Position);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception )
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
