/*
 * Marked Obsolete; carries four DoubleValue fields under opcode 19. Write emits them in the order
 * First, Second, Third, Fourth, and Read pulls them back in that same order, so reordering either
 * method alone shifts every value into the wrong field. A failure part way through leaves the
 * fields already read replaced and the rest untouched, with Kind set to Faulted before the
 * exception is rethrown.
 */
using System;
using System.IO;
using System.ComponentModel;

namespace Messages
{
  [System.Obsolete()]
  [Mapping]
  internal class GetInstrumentLimitsMessage : ReadableValue<GetInstrumentLimitsMessage>
  {
    private DoubleValue first;
    private DoubleValue second;
    private DoubleValue third;
    private DoubleValue fourth;
    public const byte OpCode = 19;

    public GetInstrumentLimitsMessage()
    {
      // Each field gets its own new DoubleValue so Write works on a default instance.
      this.first = new DoubleValue();
      this.second = new DoubleValue();
      this.third = new DoubleValue();
      this.fourth = new DoubleValue();
    }

    /// <summary>
    /// Parameters map by position: mech to First, sec to Second, tert to Third, dist to Fourth. The
    /// values are stored as given, without checks.
    /// </summary>
    public GetInstrumentLimitsMessage(DoubleValue mech, DoubleValue sec, DoubleValue tert, DoubleValue dist)
    {
      this.first = mech;
      this.second = sec;
      this.third = tert;
      this.fourth = dist;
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

    public DoubleValue Second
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

    public DoubleValue Third
    {
      get
      {
        return this.third;
      }
      set
      {
        this.third = value;
      }
    }

    public DoubleValue Fourth
    {
      get
      {
        return this.fourth;
      }
      set
      {
        this.fourth = value;
      }
    }

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override byte Port => OpCode;

    public override string Label => "GetInstrumentLimits";

    public override byte Level => 48;

    public override UInt16Value Descriptor => (UInt16Value)0;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        // The wire order is fixed; Read expects exactly this sequence.
        this.first.Write(writer);
        this.second.Write(writer);
        this.third.Write(writer);
        this.fourth.Write(writer);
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
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.second);
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.third);
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.fourth);
        // Reached only after all four reads succeed.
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
