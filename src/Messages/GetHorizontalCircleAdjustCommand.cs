/*
 * Request for opcode 29 with no payload: Write leaves the stream untouched and Read only flags the
 * record Loaded. The DoubleValue for the same opcode is carried by
 * GetHorizontalCircleAdjustMessage.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Sequence]
  internal class GetHorizontalCircleAdjustCommand : ValueRecord<GetHorizontalCircleAdjustCommand>
  {
    public const byte OpCode = 29;

    public GetHorizontalCircleAdjustCommand()
    {
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "GetHorizontalCircleAdjust";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
    }

    public override void Read(BinaryReader reader, int dataLength)
    {
      try
      {
        // No bytes are consumed here, whatever dataLength holds.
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
