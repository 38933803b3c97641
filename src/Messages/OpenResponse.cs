#pragma warning disable CS1591

namespace Messages
{
  using System;
	using System.ComponentModel;


	/// <summary>
	/// Reply to Open. It uses id 1 and label "Open", the same as OpenRequest.
	/// </summary>
	[Mapping]
  internal class OpenResponse: ReadableValue<OpenResponse>
  {
		private AsciiStringValue descriptor5;
		private UInt32Value payload;
		private UInt32Value signature;

    public OpenResponse()
    {
      this.descriptor5 = new AsciiStringValue();
      this.payload = new UInt32Value();
      this.signature = new UInt32Value();
    }

		public OpenResponse(AsciiStringValue descriptor5, UInt32Value payload, UInt32Value signature)
    {
      this.descriptor5 = descriptor5;
      this.payload = payload;
      this.signature = signature;
    }

		public AsciiStringValue Descriptor5 { get{ return this.descriptor5; } set{this.descriptor5 = value;}}
		public UInt32Value Payload { get{ return this.payload; } set{this.payload = value;}}
		public UInt32Value Signature { get{ return this.signature; } set{this.signature = value;}}

#region Template
		public override Byte Port {get {return OpenResponseId;}}
		[DefaultValue(false)]
		public override Boolean IsDefault{get{return false;}}
		public override String Label {get {return "Open";}}
		public override Byte Level {get {return 8;}}
		public override UInt16Value Descriptor {get {return (UInt16Value)0; }}

		public const Byte OpenResponseId = 1;
#endregion

    #region Write
    public override void Write(System.IO.BinaryWriter __strm)
    {
      try
      {
				this.descriptor5.Write(__strm);
				this.payload.Write(__strm);
				this.signature.Write(__strm);		}
      catch(Exception)
      {
        throw;
      }
    }
    #endregion

    #region Read
    /// <summary>
    /// Layout: descriptor5 string, then payload and signature. The string is variable-length, so
    /// the two UInt32 fields are read only after it has been consumed in full.
    /// </summary>
    public override void Read(System.IO.BinaryReader __strm, int cbNextSPMessageLength)
    {
      try
      {
				TypeCodes.ReadInto<AsciiStringValue>(__strm, out this.descriptor5);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.payload);
				TypeCodes.ReadInto<UInt32Value>(__strm, out this.signature);
				// On any read error Kind is Faulted instead and the exception propagates.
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
