/*
 * Defines two record types that share the same label, port, level, descriptor and revision.
 * MatchSettings carries an options value and two enum values, and MatchDefaults carries no
 * payload. In MatchSettings, Write puts options, region and mode on the stream in that order, and
 * Read takes them back in the same order. Both Read methods set Kind to Loaded on success, or to
 * Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class MatchSettings : ValueRecord<MatchSettings>
	{
		private UInt32Value options;
		private TransferMode region;
		private SyncMode mode;
		public const byte Revision = 5;

		public MatchSettings()
		{
			// The defaults are a fresh options value, Idle and Manual, so an unset instance still
			// has a value for each field that Write emits.
			this.options = new UInt32Value();
			this.region = TransferMode.Idle;
			this.mode = SyncMode.Manual;
		}

		public MatchSettings(UInt32Value options, TransferMode region, SyncMode mode)
		{
			this.options = options;
			this.region = region;
			this.mode = mode;
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => 5;

		public override string Label => "GetImageMatchingTemplateAngles2";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value) 0;

		public UInt32Value Options
		{
			get
			{
				return this.options;
			}
			set
			{
				this.options = value;
			}
		}

		public TransferMode Region
		{
			get
			{
				return this.region;
			}
			set
			{
				this.region = value;
			}
		}

		public SyncMode Mode
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}

		public override void Write(BinaryWriter writer)
		{
			this.options.Write(writer);
			SerializableObject.WriteObject<TransferMode>(this.region, writer);
			SerializableObject.WriteObject<SyncMode>(this.mode, writer);
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				TypeCodes.ReadInto<UInt32Value>(reader, out this.options);
				// The enums are read through SerializableObject.ReadObject, which mirrors the
				// WriteObject calls in Write, and the result is cast back to the enum type.
				this.region = (TransferMode) SerializableObject.ReadObject<TransferMode>(reader);
				this.mode = (SyncMode) SerializableObject.ReadObject<SyncMode>(reader);
				this.Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				this.Kind = PacketKind.Faulted;
				throw;
			}
		}
	}

	[Mapping]
	internal class MatchDefaults : ReadableValue<MatchDefaults>
	{
		public const byte Revision = 5;

		public MatchDefaults()
		{
		}

		[DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => 5;

		public override string Label => "GetImageMatchingTemplateAngles2";

		public override byte Level => 53;

		public override UInt16Value Descriptor => (UInt16Value) 0;

		/// <summary>
		/// Nothing is written here and Read consumes nothing, so this record's serialized body is
		/// empty.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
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
