using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  /// <summary>
  /// Request for opcode 27 with no payload; the data comes back in GetSurveyInstrumentDataMessage.
  /// </summary>
  [Sequence]
  internal class GetSurveyInstrumentDataCommand : ValueRecord<GetSurveyInstrumentDataCommand>
  {
    public const byte OpCode = 27;

    public GetSurveyInstrumentDataCommand()
    {
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "GetSurveyInstrumentData";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    /// <summary>
    /// The request has no body, so nothing is written.
    /// </summary>
    public override void Write(BinaryWriter writer)
    {
    }

    /// <summary>
    /// Nothing is read; the packet is marked Loaded, and Faulted if that fails.
    /// </summary>
    public override void Read(BinaryReader reader, int dataLength)
    {
      try
      {
        this.Kind = PacketKind.Loaded;
      }
      catch (Exception ex)
      {
        this.Kind = PacketKind.Faulted;
        throw;
      }
    }
  }
}
