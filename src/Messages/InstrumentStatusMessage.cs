/*
 * Carries a status value and a details value under type code 6. These are the same fields as the
 * type code 17 status message, without its leading flag. Write emits status and then details, and
 * Read consumes them in that order, setting Kind to Loaded after both or to Faulted before
 * rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  [Element]
  internal class InstrumentStatusMessage : ValueKindTwo<InstrumentStatusMessage>
  {
    private Int16Value status;
    private UInt16Value details;
    public const byte StatusTypeCode = 6;

    public InstrumentStatusMessage()
    {
      this.status = new Int16Value();
      this.details = new UInt16Value();
    }

    public InstrumentStatusMessage(Int16Value status, UInt16Value details)
    {
      this.status = status;
      this.details = details;
    }

    public Int16Value Status
    {
      get => this.status;
      set => this.status = value;
    }

    public UInt16Value Details
    {
      get => this.details;
      set => this.details = value;
    }

    public override byte Port => StatusTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "InstrumentStatus";

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.status.Write(writer);
        this.details.Write(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// The length argument is not consulted; how many bytes each field takes is left to
    /// TypeCodes.ReadInto.
    /// </summary>
    public override void Read(BinaryReader reader, int length)
    {
      try
      {
        TypeCodes.ReadInto<Int16Value>(reader, out this.status);
        TypeCodes.ReadInto<UInt16Value>(reader, out this.details);
        this.Kind = PacketKind.Loaded;
      }
      catch (Exception)
      {
        this.Kind = PacketKind.Faulted;
        throw;
      }
    }
  }
}
