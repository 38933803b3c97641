/*
 * Describes the FocusAbs exchange without carrying data: Write emits nothing, and Read reads
 * nothing and only marks the instance Loaded. It reports the same Port, Label, Level and
 * Descriptor values as FocusAbsMessage.
 */
namespace Messages
{
	using System;
	using System.IO;
	using System.ComponentModel;

	[Mapping()]
	internal class FocusAbsDescriptor : ReadableValue<FocusAbsDescriptor>
	{
		public const byte Code = 1;

		public override byte Port
		{
			get
			{
				return Code;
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

		public override string Label
		{
			get
			{
				return "FocusAbs";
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
		}

		/// <summary>
		/// Nothing is read from r, so the stream position is left where the caller had it.
		/// </summary>
		public override void Read(BinaryReader r, int dataRemaining)
		{
			try
			{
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
