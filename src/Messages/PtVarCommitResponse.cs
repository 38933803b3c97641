/*
 * Defines the empty reply to a commit request with type code 230. It has no fields, so Write puts
 * nothing on the stream and Read consumes nothing from it.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	[Mapping()]
	internal class PtVarCommitResponse : ReadableValue<PtVarCommitResponse>
	{
		public const byte TypeCode = 230;

		public PtVarCommitResponse() 
		{ }
	
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }
		public override byte Port { get { return TypeCode; } }
		public override string Label { get { return "PtVarCommit"; } }
		public override byte Level { get { return 25; } }
		public override UInt16Value Descriptor { get { return (UInt16Value)2; } }
	
		public override void Write(BinaryWriter writer)
		{
			try
			{
			}
			catch(Exception) { throw; }
		}

		public override void Read(BinaryReader reader, int length)
		{
			try
			{
				// With no body to parse, the reply is marked Loaded as soon as Read is called.
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
