#pragma warning disable CS1591

namespace Messages
{
  using System;
	using System.ComponentModel;


	/// <summary>
	/// Same leading fields as IssueWriteTransfers, but the fourth field is a BlobValue named index
	/// rather than a UInt32 trailer, so the two layouts are not interchangeable.
	/// </summary>
	[Element]
  internal class ReadTransfer: ValueKindTwo<ReadTransfer>
  {
		private UInt32Value sources;
		private UInt32Value targets;
		private UInt32Value checksums;
		private BlobValue index;

    public ReadTransfer()
    {
      this.sources = new UInt32Value();
      this.targets = new UInt32Value();
      this.checksums = new UInt32Value();
      this.index = new BlobValue();
    }

		public ReadTransfer(UInt32Value sources, UInt32Value targets, UInt32Value checksums, BlobValue index)
    {
      this.sources = sources;
      this.targets = targets;
      this.checksums = checksums;
      this.index = index;
    }

		public UInt32Value Sources { get{ return this.sources; } set{this.sources = value;}}
		public UInt32Value Targets { get{ return this.targets; } set{this.targets = value;}}
		public UInt32Value Checksums { get{ return this.checksums; } set{this.checksums = value;}}
		public BlobValue Index { get{ return this.index; } set{this.index = value;}}

#region Template
		public override Byte Port {get {return ReadMessageId;}}
		[DefaultValue(false)]
		public override Boolean IsDefault{get{return false;}}
		public override String Label {get {return "ReadTransfer";}}
		public override Byte Level {get {return 8;}}
		/// <summary>
		/// Id 3 is unique among these messages.
		/// </summary>
		public const Byte ReadMessageId = 3;
#endregion

    #region Write
    public override void Write(System.IO.BinaryWriter __strm)
    {
      try
      {
				this.sources.Write(__strm);
				this.targets.Write(__strm);
				this.checksums.Write(__strm);
				this.index.Write(__strm);		}
      catch(Exception)
      {
        throw;
      }
    }
    #endregion

    #region Read
    /// <summary>
    /// Order must match Write: three UInt32Value fields, then the blob. The blob is last, so its
    /// length cannot shift the offsets of the fields before it.
    /// </summary>
    public override void Read(System.IO.BinaryReader __strm, int cbNextSPMessageLength)
    {
      try
      {
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.sources);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.targets);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.checksums);
				TypeCodes.ReadInto<BlobValue>(__strm, out this.index);
				// Set only after the blob has been read in full; on exception Kind is Faulted and
				// the exception propagates.
				this.Kind = PacketKind.Loaded;		}
      catch(Exception)
      {
        this.Kind = PacketKind.Faulted;
        throw;
      }
    }
    #endregion
	}
}
