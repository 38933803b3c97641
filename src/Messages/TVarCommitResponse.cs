/*
 * Defines the empty reply to a TVarCommit request, sharing type code 231 with it. Write emits no
 * bytes and Read only marks the message Loaded.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
	[Mapping()]
	internal class TVarCommitResponse : ReadableValue<TVarCommitResponse>
	{
		public const byte TypeCode = 231;

		public TVarCommitResponse() 
		{ }
	
		[DefaultValue(false)]
		public override bool IsDefault { get { return false; } }
		/// <summary>
		/// Port comes from TypeCode, so both directions of this exchange report 231.
		/// </summary>
		public override byte Port { get { return TypeCode; } }
		public override string Label { get { return "TVarCommit"; } }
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
				this.Kind = PacketKind.Loaded;
			}
			catch(Exception) { this.Kind = PacketKind.Faulted; throw; }
		}
	}
}
