/*
 * Request for opcode 30 with no payload: Write adds nothing and Read takes nothing, so it differs
 * from StopBubbleTiltCommand, opcode 31, only in Port and Label.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Sequence]
  internal class StartBubbleTiltCommand : ValueRecord<StartBubbleTiltCommand>
  {
    public const byte OpCode = 30;

    public StartBubbleTiltCommand()
    {
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "StartBubbleTilt";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
    }

    public override void Read(BinaryReader reader, int dataLength)
    {
      try
      {
        // Marked Loaded without touching the reader.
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
