/*
 * Marked Obsolete, so the compiler warns wherever it is referenced. As the request for opcode 19
 * it has no payload: Write adds nothing, and Read reads nothing before flagging itself Loaded.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [System.Obsolete()]
  [Sequence]
  internal class GetInstrumentLimitsCommand : ValueRecord<GetInstrumentLimitsCommand>
  {
    public const byte OpCode = 19;

    public GetInstrumentLimitsCommand()
    {
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "GetInstrumentLimits";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
    }

    public override void Read(BinaryReader reader, int dataLength)
    {
      try
      {
        // dataLength is ignored; no bytes are taken from the reader.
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
