/*
 * Reports a completed scan as one UInt32Value under type code 9, the code right after the scan
 * update message's 8. Write emits the value and Read refills it, setting Kind to Loaded once it is
 * read, or to Faulted before the exception propagates.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  [Element]
  internal class ScanCompleteMessage : ValueKindTwo<ScanCompleteMessage>
  {
    private UInt32Value scanData;
    public const byte ScanCompleteTypeCode = 9;

    public ScanCompleteMessage()
    {
      this.scanData = new UInt32Value();
    }

    public ScanCompleteMessage(UInt32Value scanData)
    {
      this.scanData = scanData;
    }

    public UInt32Value ScanData
    {
      get => this.scanData;
      set => this.scanData = value;
    }

    public override byte Port => ScanCompleteTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "ScanComplete";

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.scanData.Write(writer);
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
        // The length argument is not consulted; TypeCodes.ReadInto decides how much of the stream
        // the value takes.
        TypeCodes.ReadInto<UInt32Value>(reader, out this.scanData);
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
