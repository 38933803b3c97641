#pragma warning disable CS1591

namespace Messages
{
  using System;
	using System.ComponentModel;


	/// <summary>
	/// Field order differs from ReadTransfer: the blob comes second, so checksums and trailer sit
	/// after a variable-length field and depend on the blob being read correctly.
	/// </summary>
	[Element]
  internal class WriteTransfer: ValueKindTwo<WriteTransfer>
  {
		private UInt32Value sources;
		private BlobValue index;
		private UInt32Value checksums;
		private UInt32Value trailer;

    public WriteTransfer()
    {
      this.sources = new UInt32Value();
      this.index = new BlobValue();
      this.checksums = new UInt32Value();
      this.trailer = new UInt32Value();
    }

		public WriteTransfer(UInt32Value sources, BlobValue index, UInt32Value checksums, UInt32Value trailer)
    {
      this.sources = sources;
      this.index = index;
      this.checksums = checksums;
      this.trailer = trailer;
    }

		public UInt32Value Sources { get{ return this.sources; } set{this.sources = value;}}
		public BlobValue Index { get{ return this.index; } set{this.index = value;}}
		public UInt32Value Checksums { get{ return this.checksums; } set{this.checksums = value;}}
		public UInt32Value Trailer { get{ return this.trailer; } set{this.trailer = value;}}

#region Template
		public override Byte Port {get {return WriteMessageId;}}
		[DefaultValue(false)]
		public override Boolean IsDefault{get{return false;}}
		public override String Label {get {return "WriteTransfer";}}
		public override Byte Level {get {return 8;}}
		/// <summary>
		/// Id 4 is unique among these messages.
		/// </summary>
		public const Byte WriteMessageId = 4;
#endregion

    #region Write
    public override void Write(System.IO.BinaryWriter __strm)
    {
      try
      {
				this.sources.Write(__strm);
				this.index.Write(__strm);
				this.checksums.Write(__strm);
				this.trailer.Write(__strm);		}
      catch(Exception)
      {
        throw;
      }
    }
    #endregion

    #region Read
    public override void Read(System.IO.BinaryReader __strm, int cbNextSPMessageLength)
    {
      try
      {
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.sources);
				// Must read the blob before checksums; swapping it to match ReadTransfer's order
				// would misalign the last two fields.
				TypeCodes.ReadInto<BlobValue>(__strm, out this.index);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.checksums);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.trailer);
				// Reached only when every field parsed; otherwise Faulted is set and the exception
				// rethrown.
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
