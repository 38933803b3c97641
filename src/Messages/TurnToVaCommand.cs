/*
 * Sends two DoubleValue fields under opcode 25 in the same layout as TurnToHaCommand. Write emits
 * first and then second, and Read restores them in that order, setting Kind to Loaded, or on
 * failure to Faulted before rethrowing.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Sequence]
  internal class TurnToVaCommand : ValueRecord<TurnToVaCommand>
  {
    private DoubleValue first;
    private DoubleValue second;
    public const byte OpCode = 25;

    public TurnToVaCommand()
    {
      this.first = new DoubleValue();
      this.second = new DoubleValue();
    }

    public TurnToVaCommand(DoubleValue ha, DoubleValue r)
    {
      // The parameter names match TurnToHaCommand's: ha fills the first field and r the second,
      // which is also the wire order.
      this.first = ha;
      this.second = r;
    }

    public DoubleValue First
    {
      get
      {
        return this.first;
      }
      set
      {
        this.first = value;
      }
    }

    /// <summary>
    /// A getter and setter over the second value; nothing is deserialized here.
    /// </summary>
    public DoubleValue Deserialize
    {
      get
      {
        return this.second;
      }
      set
      {
        this.second = value;
      }
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "TurnToVa";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.first.Write(writer);
        this.second.Write(writer);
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
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.first);
        // The order must match Write; reading second first would swap the values.
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.second);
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
