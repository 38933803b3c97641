/*
 * Defines a reply with three parts: a data-pair record, a 16-bit value and a session info. Write
 * emits them in that order and Read restores them in the same order, so both methods must change
 * together or a round trip misaligns the stream. Port returns type code 234.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	[Mapping()]
	internal class PVarGetResponse : ReadableValue<PVarGetResponse>
	{
		private DataPairRecord config;
		private UInt16Value detail;
		private SessionInfo context;
		
		public const byte TypeCode = 234;

		/// <summary>
		/// Fills every field with a fresh empty instance so Write can run on a newly built message.
		/// </summary>
		public PVarGetResponse() 
		{ 
			this.config = new DataPairRecord();
			this.detail = new UInt16Value();
			this.context = new SessionInfo();
		}

		public PVarGetResponse(DataPairRecord config, UInt16Value detail, SessionInfo context)
		{
			this.config = config;
			this.detail = detail;
			this.context = context;
		}

		public DataPairRecord Config { get { return this.config; } set { this.config = value;} }
		public UInt16Value Detail { get { return this.detail; } set { this.detail = value;} }
		public SessionInfo Context { get { return this.context; } set { this.context = value;} }
	
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }
		public override byte Port { get { return TypeCode; } }
		public override string Label { get { return "PVarGet"; } }
		public override byte Level { get { return 25; } }
		public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
	
		public override void Write(BinaryWriter writer)
		{
			try
			{
				{ this.config.Write(writer); }
				{ this.detail.Write(writer); }
				{ this.context.Write(writer); }
			}
			catch(Exception) { throw; }
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				{ TypeCodes.ReadInstance<DataPairRecord>(reader, out this.config); }
				{ TypeCodes.ReadInstance<UInt16Value>(reader, out this.detail); }
				{ TypeCodes.ReadInstance<SessionInfo>(reader, out this.context); }
				// Reached only when all three reads succeed; a failure partway leaves earlier
				// fields already replaced, marks the message Faulted and rethrows.
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
