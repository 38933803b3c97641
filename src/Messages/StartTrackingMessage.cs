/*
 * Defines the message with Id 3 carrying two enums in order: a TrackingModeKind mode, then a
 * TierKind target. Write emits both with SerializableObject.WriteEnum, and Read takes them back in
 * the same order before setting Kind. StopTrackingMessage uses Id 4 with no payload, and
 * StartTrackingStub shares Id 3 without one.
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
	[Sequence]
	internal class StartTrackingMessage : ValueRecord<StartTrackingMessage>
	{
		/// <summary>
		/// Written and read first; set to the enum's zero value by default.
		/// </summary>
		private TrackingModeKind mode;

		/// <summary>
		/// Second value on the wire; set to TierKind.None by the parameterless constructor rather
		/// than left at the enum's zero value.
		/// </summary>
		private TierKind target;

		public const byte Id = 3;

		public TrackingModeKind Mode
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

		public TierKind Target
		{
			get
			{
				return this.target;
			}
			set
			{
				this.target = value;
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
				return Id;
			}
		}

		public override string Label
		{
			get
			{
				return "StartTracking";
			}
		}

		public override byte Level
		{
			get
			{
				return 48;
			}
		}

		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}

		public StartTrackingMessage()
		{
			this.mode = default(TrackingModeKind);
			this.target = TierKind.None;
		}

		public StartTrackingMessage(TrackingModeKind mode, TierKind target)
		{
			this.mode = mode;
			this.target = target;
		}

		/// <summary>
		/// The mode precedes the target. Reversing these lines without changing Read would make
		/// each side read the other enum's bytes.
		/// </summary>
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<TrackingModeKind>(this.mode, writer);
				SerializableObject.WriteEnum<TierKind>(this.target, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// If reading the target throws, the new mode is already stored when Kind is set to Faulted
		/// and the exception propagates.
		/// </summary>
		public override void Read(BinaryReader reader, int size)
		{
			try
			{
				this.mode = (TrackingModeKind)SerializableObject.ReadEnum<TrackingModeKind>(reader);
				this.target = (TierKind)SerializableObject.ReadEnum<TierKind>(reader);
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
