/*
 * Carries scan progress as a header UInt32Value, a QuadRecord of points and an AsciiStringValue of
 * info text, with ScanCompleteMessage using the next type code. Write and Read must process the
 * three fields in the same order (header, points, info), because each read call takes the next
 * field straight from the stream.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  /// <summary>
  /// Scan progress message. Port and the type code are both 8.
  /// </summary>
  [Element]
  internal class ScanUpdateMessage : ValueKindTwo<ScanUpdateMessage>
  {
    private UInt32Value scanHeader;
    private QuadRecord points;
    private AsciiStringValue info;
    public const byte ScanUpdateTypeCode = 8;

    public ScanUpdateMessage()
    {
      this.scanHeader = new UInt32Value();
      this.points = new QuadRecord();
      this.info = new AsciiStringValue();
    }

    public ScanUpdateMessage(UInt32Value scanHeader, QuadRecord points, AsciiStringValue info)
    {
      this.scanHeader = scanHeader;
      this.points = points;
      this.info = info;
    }

    public UInt32Value ScanHeader
    {
      get => this.scanHeader;
      set => this.scanHeader = value;
    }

    public QuadRecord Points
    {
      get => this.points;
      set => this.points = value;
    }

    public AsciiStringValue Info
    {
      get => this.info;
      set => this.info = value;
    }

    public override byte Port => ScanUpdateTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "ScanUpdate";

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.scanHeader.Write(writer);
        // The points sit between the header and the info text; moving them here without matching
        // Read would shift every later field.
        this.points.Write(writer);
        this.info.Write(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    /// <summary>
    /// Each ReadInto replaces its field in turn. If the points or info read throws, any fields
    /// already read keep their new values while Kind becomes Faulted.
    /// </summary>
    public override void Read(BinaryReader reader, int length)
    {
      try
      {
        TypeCodes.ReadInto<UInt32Value>(reader, out this.scanHeader);
        TypeCodes.ReadInto<QuadRecord>(reader, out this.points);
        TypeCodes.ReadInto<AsciiStringValue>(reader, out this.info);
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
