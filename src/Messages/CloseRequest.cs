#pragma warning disable CS1591

namespace Messages
{
  using System;
	using System.ComponentModel;


	/// <summary>
	/// Request that closes a session. It matches OpenRequest except that it has no mode field.
	/// </summary>
	[Sequence]
  internal class CloseRequest: ValueRecord<CloseRequest>
  {
		private PairMode status;
		private AsciiStringValue primary;
		private AsciiStringValue secondary;
		private UInt32Value tag;
		private UInt32Value extra;

    public CloseRequest()
    {
      this.status = default(PairMode);
      this.primary = new AsciiStringValue();
      this.secondary = new AsciiStringValue();
      this.tag = new UInt32Value();
      this.extra = new UInt32Value();
    }

		public CloseRequest(PairMode status, AsciiStringValue primary, AsciiStringValue secondary, UInt32Value tag, UInt32Value extra)
    {
      this.status = status;
      this.primary = primary;
      this.secondary = secondary;
      this.tag = tag;
      this.extra = extra;
    }

		public PairMode Status { get{ return this.status; } set{this.status = value;}}
		public AsciiStringValue Primary { get{ return this.primary; } set{this.primary = value;}}
		public AsciiStringValue Secondary { get{ return this.secondary; } set{this.secondary = value;}}
		public UInt32Value Tag { get{ return this.tag; } set{this.tag = value;}}
		public UInt32Value Extra { get{ return this.extra; } set{this.extra = value;}}

#region Template
		public override Byte Port {get {return CloseRequestId;}}
		[DefaultValue(false)]
		public override Boolean IsDefault{get{return false;}}
		public override String Label {get {return "Close";}}
		public override Byte Level {get {return 8;}}
		public override UInt16Value Descriptor {get {return (UInt16Value)0; }}

		/// <summary>
		/// Value 2 also belongs to CloseResponse and IssueWriteTransfers; dispatch on the id alone
		/// is ambiguous.
		/// </summary>
		public const Byte CloseRequestId = 2;
#endregion

    #region Write
    public override void Write(System.IO.BinaryWriter __strm)
    {
      try
      {
				SerializableObject.WriteObject<PairMode>(this.status, __strm);
				this.primary.Write(__strm);
				this.secondary.Write(__strm);
				this.tag.Write(__strm);
				this.extra.Write(__strm);		}
      catch(Exception)
      {
        throw;
      }
    }
    #endregion

    #region Read
    /// <summary>
    /// Order must match Write: status, primary, secondary, tag, extra. Inserting a mode read as in
    /// OpenRequest would shift tag and extra.
    /// </summary>
    public override void Read(System.IO.BinaryReader __strm, int cbNextSPMessageLength)
    {
      try
      {
				this.status = (PairMode)SerializableObject.ReadObject<PairMode>(__strm);
				TypeCodes.ReadInto<AsciiStringValue>(__strm, out this.primary);
				TypeCodes.ReadInto<AsciiStringValue>(__strm, out this.secondary);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.tag);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.extra);
				// Loaded only after every field parses; otherwise Faulted and rethrown.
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
