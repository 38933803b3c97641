/*
 * Reports a finished panorama as one UInt32Value under type code 14, and is marked Obsolete like
 * the panorama update message of type code 13. Write emits the value. Read replaces the field from
 * the reader and sets Kind to Loaded, or to Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;

namespace Messages
{
  [Obsolete]
  [Element]
  internal class PanoramaCompleteMessage2 : ValueKindTwo<PanoramaCompleteMessage2>
  {
    private UInt32Value panorama;
    public const byte PanoramaCompleteTypeCode = 14;

    public PanoramaCompleteMessage2()
    {
      this.panorama = new UInt32Value();
    }

    public PanoramaCompleteMessage2(UInt32Value panorama)
    {
      this.panorama = panorama;
    }

    public UInt32Value Panorama
    {
      get => this.panorama;
      set => this.panorama = value;
    }

    public override byte Port => PanoramaCompleteTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "PanoramaComplete";

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.panorama.Write(writer);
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
        // Kind becomes Loaded only after the value has been read, so a failed read never reports
        // Loaded.
        TypeCodes.ReadInto<UInt32Value>(reader, out this.panorama);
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
