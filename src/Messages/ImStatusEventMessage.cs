/*
 * Defines an event message carrying three values in a fixed order: a FlagKind status, an
 * Int16Value detail and a UInt16Value flag set. Unlike the Sequence records in this folder, it
 * derives from ValueKindTwo, carries the Element attribute and does not override Descriptor. Its
 * Id 9 is the same number used by ChangeFaceMessage.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using TorvaDor.Core;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.TotalStation;
using TorvaDor.Interfaces.Vision;

namespace Messages
{
	[Element]
	internal class ImStatusEventMessage : ValueKindTwo<ImStatusEventMessage>
	{
		/// <summary>
		/// First value on the wire, written through the enum helpers rather than a value type's own
		/// Write.
		/// </summary>
		private FlagKind status;

		private Int16Value details;

		private UInt16Value flags;

		public const byte Id = 9;

		public FlagKind Status
		{
			get
			{
				return this.status;
			}
			set
			{
				this.status = value;
			}
		}

		public Int16Value Details
		{
			get
			{
				return this.details;
			}
			set
			{
				this.details = value;
			}
		}

		public UInt16Value Flags
		{
			get
			{
				return this.flags;
			}
			set
			{
				this.flags = value;
			}
		}

		public override byte Port
		{
			get
			{
				return Id;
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
				return "ImStatusEvent";
			}
		}

		public override byte Level
		{
			get
			{
				return 48;
			}
		}

		/// <summary>
		/// The parameterless form gives a cleared status and freshly constructed numeric values, so
		/// every field has something to write.
		/// </summary>
		public ImStatusEventMessage()
		{
			this.status = FlagKind.Cleared;
			this.details = new Int16Value();
			this.flags = new UInt16Value();
		}

		public ImStatusEventMessage(FlagKind status, Int16Value details, UInt16Value flags)
		{
			this.status = status;
			this.details = details;
			this.flags = flags;
		}

		/// <summary>
		/// Order is status, details, flags, and Read takes them back in the same order. Swapping
		/// two lines here without changing Read would shift every following field on the wire.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<FlagKind>(this.status, writer);
				this.details.Write(writer);
				this.flags.Write(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Each read stores straight into its field through out. If reading flags fails, status and
		/// details already hold the new values when Kind is set to Faulted and the exception
		/// propagates.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				this.status = (FlagKind)SerializableObject.ReadEnum<FlagKind>(reader);
				TypeCodes.ReadInstance<Int16Value>(reader, out this.details);
				TypeCodes.ReadInstance<UInt16Value>(reader, out this.flags);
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
