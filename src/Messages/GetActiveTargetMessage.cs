/*
 * Reply for opcode 23 carrying a single TrackKind value, the active target. It is written and read
 * as one enum through SerializableObject. Read sets Kind to Loaded once the enum is read, or to
 * Faulted before rethrowing.
 */
using System;
using System.IO;

namespace Messages
{
	[Mapping]
	internal class GetActiveTargetMessage : ReadableValue<GetActiveTargetMessage>
	{
		private TrackKind activeTarget;

		public const byte OpCode = 23;

		public TrackKind ActiveTarget
		{
			get
			{
				return activeTarget;
			}
			set
			{
				activeTarget = value;
			}
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsDefault => false;

		public override byte Port => OpCode;

		/// <summary>
		/// Label uses the same spelling as GetActiveTargetParams, so the pair reports identical
		/// text.
		/// </summary>
		public override string Label => "GetActivetarget";

		public override byte Level => 14;

		public override UInt16Value Descriptor => (UInt16Value)0;

		public GetActiveTargetMessage()
		{
			// The default instance starts at TrackKind.Track2 rather than default(TrackKind), so a
			// reply that has not been read reports that value.
			activeTarget = TrackKind.Track2;
		}

		public GetActiveTargetMessage(TrackKind activeTarget)
		{
			this.activeTarget = activeTarget;
		}

		public override void Write(BinaryWriter writer)
		{
			try
			{
				// This enum is the only field on the wire, so the reply's payload is just this one
				// value.
				SerializableObject.WriteEnum<TrackKind>(activeTarget, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				activeTarget = (TrackKind)SerializableObject.ReadEnum<TrackKind>(reader);
				Kind = PacketKind.Loaded;
			}
			catch (Exception)
			{
				Kind = PacketKind.Faulted;
				throw;
			}
		}
	}
}
