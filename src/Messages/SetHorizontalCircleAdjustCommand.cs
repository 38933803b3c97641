/*
 * Sends one DoubleValue under opcode 28. Write and Read handle that single value, and Read flags
 * the record Loaded, or Faulted before rethrowing on failure. GetHorizontalCircleAdjustMessage
 * carries a DoubleValue of the same shape under opcode 29.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Sequence]
  internal class SetHorizontalCircleAdjustCommand : ValueRecord<SetHorizontalCircleAdjustCommand>
  {
    private DoubleValue adjustment;
    public const byte OpCode = 28;

    public SetHorizontalCircleAdjustCommand()
    {
      // A fresh DoubleValue lets a default command be written before Adjustment is set.
      this.adjustment = new DoubleValue();
    }

    public SetHorizontalCircleAdjustCommand(DoubleValue requestValue)
    {
      this.adjustment = requestValue;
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

    public override string Label => "SetHorizontalCircleAdjust";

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
        // The out argument replaces the stored instance; dataLength is not consulted.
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
