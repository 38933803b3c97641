/*
 * Carries one FocusMode2 enum value, exposed as FocusMode, under Port 5. The enum goes through
 * SerializableObject.WriteEnum and ReadEnum rather than a Write method on the field, so those
 * helpers set its encoding.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Sequence()]
	internal class SetFocusModeMessage : ValueRecord<SetFocusModeMessage>
	{
		private FocusMode2 m_Mode;
		public const byte Code = 5;

		/// <summary>
		/// default(FocusMode2) is the enum's zero value, which serves as the initial mode.
		/// </summary>
		public SetFocusModeMessage()
		{
			this.m_Mode = default(FocusMode2);
		}

		public SetFocusModeMessage(FocusMode2 mode)
		{
			this.m_Mode = mode;
		}

		public FocusMode2 FocusMode
		{
			get
			{
				return this.m_Mode;
			}
			set
			{
				this.m_Mode = value;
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
				return "SetFocusMode";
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
				SerializableObject.WriteEnum<FocusMode2>(this.m_Mode, w);
			}
			catch (Exception )
			{
				throw;
			}
		}

		/// <summary>
		/// Kind is set to Loaded only after the mode has been assigned.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
				this.m_Mode = ((FocusMode2)(SerializableObject.ReadEnum<FocusMode2>(r)));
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
