/*
 * Sends two DoubleValue fields under opcode 24, first and then second. Write and Read keep that
 * order, and Read sets Kind to Loaded after both succeed, or to Faulted before rethrowing.
 * TurnToVaCommand has the same layout under opcode 25.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [Sequence]
  internal class TurnToHaCommand : ValueRecord<TurnToHaCommand>
  {
    private DoubleValue first;
    private DoubleValue second;
    public const byte OpCode = 24;

    public TurnToHaCommand()
    {
      this.first = new DoubleValue();
      this.second = new DoubleValue();
    }

    public TurnToHaCommand(DoubleValue ha, DoubleValue r)
    {
      // ha goes to the first field and r to the second, which is also the wire order.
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
    /// A plain getter and setter over the second value; it performs no reading.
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

    public override string Label => "TurnToHa";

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
        // Must follow the first read; swapping the two reads exchanges the values.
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
