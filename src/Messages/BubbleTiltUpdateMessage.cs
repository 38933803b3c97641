/*
 * Carries one ObservationRecord under type code 10, which Port returns. Write emits only that
 * record. Read replaces the field from the reader and records the outcome in Kind: Loaded on
 * success, or Faulted just before the exception propagates.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  [Element]
  internal class BubbleTiltUpdateMessage : ValueKindTwo<BubbleTiltUpdateMessage>
  {
    private ObservationRecord tilt;
    public const byte BubbleTiltTypeCode = 10;

    public BubbleTiltUpdateMessage()
    {
      this.tilt = new ObservationRecord();
    }

    public BubbleTiltUpdateMessage(ObservationRecord tilt)
    {
      this.tilt = tilt;
    }

    public ObservationRecord Tilt
    {
      get => this.tilt;
      set => this.tilt = value;
    }

    public override byte Port => BubbleTiltTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "BubbleTiltUpdate";

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.tilt.Write(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public override void Read(BinaryReader reader, int length)
    {
      try
      {
        // The length argument is not consulted; the record is taken from the stream, and Kind
        // turns Loaded only after it has been read in full.
        TypeCodes.ReadInto<ObservationRecord>(reader, out this.tilt);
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
