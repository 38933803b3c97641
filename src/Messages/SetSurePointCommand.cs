/*
 * Sends one MarkKind under opcode 26, written with SerializableObject.WriteEnum and read back with
 * ReadEnum. SetSurePointMessage uses the same opcode with no payload.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Sequence]
  internal class SetSurePointCommand : ValueRecord<SetSurePointCommand>
  {
    private MarkKind point;
    public const byte OpCode = 26;

    public SetSurePointCommand()
    {
      // default(MarkKind) is the enum's zero value.
      this.point = default(MarkKind);
    }

    public SetSurePointCommand(MarkKind point)
    {
      this.point = point;
    }

    public MarkKind Point
    {
      get
      {
        return this.point;
      }
      set
      {
        this.point = value;
      }
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "SetSurePoint";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        // Read must use the matching ReadEnum for the bytes to line up.
        SerializableObject.WriteEnum<MarkKind>(point, writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public override void Read(BinaryReader reader, int dataLength)
    {
      try
      {
        // The decoded value is cast to MarkKind. Kind becomes Loaded only after it is stored, and
        // a failed read sets Faulted and rethrows.
        this.point = (MarkKind) SerializableObject.ReadEnum<MarkKind>(reader);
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
