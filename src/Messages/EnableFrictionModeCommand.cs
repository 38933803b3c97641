/*
 * Carries one BoolValue as the whole payload of opcode 5. Write puts the flag on the stream and
 * Read takes it back through TypeCodes.ReadInstance, so the two must stay in step for the bytes to
 * round-trip.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Sequence]
  internal class EnableFrictionModeCommand : ValueRecord<EnableFrictionModeCommand>
  {
    private BoolValue friction;
    public const byte OpCode = 5;

    public EnableFrictionModeCommand()
    {
      // A fresh BoolValue lets a default-constructed command be written before Friction is set.
      this.friction = new BoolValue();
    }

    public EnableFrictionModeCommand(BoolValue mode)
    {
      this.friction = mode;
    }

    public BoolValue Friction
    {
      get
      {
        return this.friction;
      }
      set
      {
        this.friction = value;
      }
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "EnableFrictionMode";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.friction.Write(writer);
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
        TypeCodes.ReadInstance<BoolValue>(reader, out this.friction);
        // Kind becomes Loaded only after the flag is read; any exception marks the record Faulted
        // before it is rethrown.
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
