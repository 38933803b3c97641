/*
 * Defines the command under OpCode 9 and the label GetRevision, carrying one RevisionInfo value
 * that starts as RevisionInfo.None. Write encodes it through SerializableObject.WriteEnum, and
 * Read decodes it with ReadEnum and casts the result back to RevisionInfo. Read marks Kind Loaded
 * on success, or Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
	[Sequence]
	internal class GetRevisionCommand : ValueRecord<GetRevisionCommand>
	{
		public const byte OpCode = 9;
		private RevisionInfo revision;
		public GetRevisionCommand()
		{
			this.revision = RevisionInfo.None;
		}
		
		public GetRevisionCommand(RevisionInfo revision)
		{
			this.revision = revision;
		}
		
		public RevisionInfo Revision
		{
			get
			{
				return this.revision;
			}
			set
			{
				this.revision = value;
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
				return OpCode;
			}
		}
		
		public override string Label
		{
			get
			{
				return "GetRevision";
			}
		}
		
		public override byte Level
		{
			get
			{
				return 19;
			}
		}
		
		public override UInt16Value Descriptor
		{
			get
			{
				return (UInt16Value)0;
			}
		}
		
		public override void Write(BinaryWriter writer)
		{
			try
			{
				SerializableObject.WriteEnum<RevisionInfo>(this.revision, writer);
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
				// If ReadEnum throws, revision keeps its previous value and Kind becomes Faulted.
				this.revision = (RevisionInfo)SerializableObject.ReadEnum<RevisionInfo>(reader);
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
