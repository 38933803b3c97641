#pragma warning disable CS1591

namespace Messages
{
  using System;
	using System.ComponentModel;


	/// <summary>
	/// Request that opens a session. It shares id 1 and label "Open" with OpenResponse, so
	/// direction, not id, separates them.
	/// </summary>
	[Sequence]
  internal class OpenRequest: ValueRecord<OpenRequest>
  {
		private PairMode status;
		private AsciiStringValue primary;
		private AsciiStringValue secondary;
		private ChoiceKind mode;
		private UInt32Value tag;
		private UInt32Value extra;

    public OpenRequest()
    {
      // Status starts as the default PairMode and mode as ChoiceKind.Default; all other fields
      // start as empty value objects, so Write works on a freshly built request.
      this.status = default(PairMode);
      this.primary = new AsciiStringValue();
      this.secondary = new AsciiStringValue();
      this.mode = ChoiceKind.Choice0;
      this.tag = new UInt32Value();
      this.extra = new UInt32Value();
    }

		public OpenRequest(PairMode status, AsciiStringValue primary, AsciiStringValue secondary, ChoiceKind mode, UInt32Value tag, UInt32Value extra)
    {
      this.status = status;
      this.primary = primary;
      this.secondary = secondary;
      this.mode = mode;
      this.tag = tag;
      this.extra = extra;
    }

		public PairMode Status { get{ return this.status; } set{this.status = value;}}
		public AsciiStringValue Primary { get{ return this.primary; } set{this.primary = value;}}
		public AsciiStringValue Secondary { get{ return this.secondary; } set{this.secondary = value;}}
		public ChoiceKind Mode { get{ return this.mode; } set{this.mode = value;}}
		public UInt32Value Tag { get{ return this.tag; } set{this.tag = value;}}
		public UInt32Value Extra { get{ return this.extra; } set{this.extra = value;}}

#region Template
		public override Byte Port {get {return OpenRequestId;}}
		[DefaultValue(false)]
		public override Boolean IsDefault{get{return false;}}
		public override String Label {get {return "Open";}}
		public override Byte Level {get {return 8;}}
		/// <summary>
		/// Descriptor is fixed at 0 for this message, as it is for the other session messages.
		/// </summary>
		public override UInt16Value Descriptor {get {return (UInt16Value)0; }}

		public const Byte OpenRequestId = 1;
#endregion

    #region Write
    public override void Write(System.IO.BinaryWriter __strm)
    {
      try
      {
				// PairMode and ChoiceKind go through SerializableObject rather than a Write method
				// of their own; Read must use the matching ReadObject at the same position.
				SerializableObject.WriteObject<PairMode>(this.status, __strm);
				this.primary.Write(__strm);
				this.secondary.Write(__strm);
				SerializableObject.WriteObject<ChoiceKind>(this.mode, __strm);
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
    /// Field order: status, primary, secondary, mode, tag, extra. CloseRequest has the same order
    /// minus mode, so code shared between the two must not assume equal offsets after secondary.
    /// </summary>
    public override void Read(System.IO.BinaryReader __strm, int cbNextSPMessageLength)
    {
      try
      {
				this.status = (PairMode)SerializableObject.ReadObject<PairMode>(__strm);
				TypeCodes.ReadInto<AsciiStringValue>(__strm, out this.primary);
				TypeCodes.ReadInto<AsciiStringValue>(__strm, out this.secondary);
				this.mode = (ChoiceKind)SerializableObject.ReadObject<ChoiceKind>(__strm);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.tag);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.extra);
				// Loaded only after all six fields; a failure at any step leaves Faulted and
				// rethrows.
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
