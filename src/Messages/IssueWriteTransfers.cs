#pragma warning disable CS1591

namespace Messages
{
  using System;
	using System.ComponentModel;


	/// <summary>
	/// Wire layout is four UInt32Value fields in declaration order: sources, targets, checksums,
	/// trailer. Write and Read must keep the same order or the peer misparses every field after the
	/// first change.
	/// </summary>
	[Element]
  internal class IssueWriteTransfers: ValueKindTwo<IssueWriteTransfers>
  {
		private UInt32Value sources;
		private UInt32Value targets;
		private UInt32Value checksums;
		private UInt32Value trailer;

    public IssueWriteTransfers()
    {
      this.sources = new UInt32Value();
      this.targets = new UInt32Value();
      this.checksums = new UInt32Value();
      this.trailer = new UInt32Value();
    }

		public IssueWriteTransfers(UInt32Value sources, UInt32Value targets, UInt32Value checksums, UInt32Value trailer)
    {
      this.sources = sources;
      this.targets = targets;
      this.checksums = checksums;
      this.trailer = trailer;
    }

		public UInt32Value Sources { get{ return this.sources; } set{this.sources = value;}}
		public UInt32Value Targets { get{ return this.targets; } set{this.targets = value;}}
		public UInt32Value Checksums { get{ return this.checksums; } set{this.checksums = value;}}
		public UInt32Value Trailer { get{ return this.trailer; } set{this.trailer = value;}}

#region Template
		/// <summary>
		/// Id 2 is also the CloseRequest and CloseResponse id, so the id alone does not identify
		/// this message; Label or type must tell them apart.
		/// </summary>
		public override Byte Port {get {return IssueMessageId;}}
		[DefaultValue(false)]
		public override Boolean IsDefault{get{return false;}}
		public override String Label {get {return "IssueWriteTransfers";}}
		public override Byte Level {get {return 8;}}
		public const Byte IssueMessageId = 2;
#endregion

    #region Write
    public override void Write(System.IO.BinaryWriter __strm)
    {
      try
      {
				this.sources.Write(__strm);
				this.targets.Write(__strm);
				this.checksums.Write(__strm);
				this.trailer.Write(__strm);		}
      catch(Exception)
      {
        throw;
      }
    }
    #endregion

    #region Read
    /// <summary>
    /// cbNextSPMessageLength is not used here; each field reads its own width from the stream.
    /// </summary>
    public override void Read(System.IO.BinaryReader __strm, int cbNextSPMessageLength)
    {
      try
      {
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.sources);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.targets);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.checksums);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.trailer);
				// Kind becomes Loaded only after all four fields are read; any failure part way
				// leaves Faulted and rethrows, so partly filled fields must not be trusted.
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
