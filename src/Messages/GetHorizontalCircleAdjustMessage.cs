/*
 * Holds the single DoubleValue carried under opcode 29. Write and Read handle that one value, and
 * Read marks the message Loaded on success or Faulted before rethrowing any failure.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Mapping]
  internal class GetHorizontalCircleAdjustMessage : ReadableValue<GetHorizontalCircleAdjustMessage>
  {
    private DoubleValue adjustment;
    public const byte OpCode = 29;

    public GetHorizontalCircleAdjustMessage()
    {
      // Starts as a new DoubleValue so a default-constructed message can still be written.
      this.adjustment = new DoubleValue();
    }

    public GetHorizontalCircleAdjustMessage(DoubleValue args)
    {
      this.adjustment = args;
    }

    public DoubleValue Adjustment
    {
      get
      {
        return this.adjustment;
      }
      set
      {
        this.adjustment = value;
      }
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "GetHorizontalCircleAdjust";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.adjustment.Write(writer);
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
        // ReadInstance fills the field through out, replacing whatever the constructor or setter
        // put there; dataLength is not checked against what it consumes.
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.adjustment);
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
