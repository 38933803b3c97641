/*
 * Pairs with the opcode 5 command but has an empty payload. Write emits nothing, and Read consumes
 * no bytes and only marks the message Loaded, so dataLength is ignored.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Mapping]
  internal class EnableFrictionModeMessage : ReadableValue<EnableFrictionModeMessage>
  {
    public const byte OpCode = 5;

    public EnableFrictionModeMessage()
    {
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "EnableFrictionMode";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
    }

    public override void Read(BinaryReader reader, int dataLength)
    {
      try
      {
        // No bytes are taken, so the message counts as Loaded whatever dataLength says.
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
