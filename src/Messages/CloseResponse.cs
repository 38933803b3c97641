#pragma warning disable CS1591

namespace Messages
{
  using System;
	using System.ComponentModel;

	/// <summary>
	/// Reply to Close, carrying only one ASCII string. It has id 2 and label "Close", the same as
	/// CloseRequest.
	/// </summary>
	[Mapping]
  internal class CloseResponse: ReadableValue<CloseResponse>
  {
		private AsciiStringValue descriptor6;

    public CloseResponse()
    {
      this.descriptor6 = new AsciiStringValue();
    }

		public CloseResponse(AsciiStringValue descriptor6)
    {
      this.descriptor6 = descriptor6;
    }

		public AsciiStringValue Descriptor6 { get{ return this.descriptor6; } set{this.descriptor6 = value;}}

#region Template
		public override Byte Port {get {return CloseResponseId;}}
		[DefaultValue(false)]
		public override Boolean IsDefault{get{return false;}}
		public override String Label {get {return "Close";}}
		public override Byte Level {get {return 8;}}
		public override UInt16Value Descriptor {get {return (UInt16Value)0; }}

		public const Byte CloseResponseId = 2;
#endregion

    #region Write
    public override void Write(System.IO.BinaryWriter __strm)
    {
      try
      {
				this.descriptor6.Write(__strm);		}
      catch(Exception)
      {
        throw;
      }
    }
    #endregion

    #region Read
    /// <summary>
    /// The single string is the whole body; cbNextSPMessageLength is ignored.
    /// </summary>
    public override void Read(System.IO.BinaryReader __strm, int cbNextSPMessageLength)
    {
      try
      {
				TypeCodes.ReadInto<AsciiStringValue>(__strm, out this.descriptor6);
				// Left as Faulted, and rethrown, if the string read fails.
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
