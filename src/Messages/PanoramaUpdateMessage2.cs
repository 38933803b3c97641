/*
 * Carries a panorama update under type code 13: two UInt32Value fields for image and mask, an
 * AsciiStringValue of info text, and a FileArea from the file transfer namespace. Like the
 * completion message of type code 14, it is marked Obsolete. Write and Read walk the four fields
 * in one fixed order (image, mask, info, area). Read sets Kind to Loaded only after the area has
 * been read, or to Faulted before rethrowing.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;

namespace Messages
{
  [Obsolete]
  [Element]
  internal class PanoramaUpdateMessage2 : ValueKindTwo<PanoramaUpdateMessage2>
  {
    private UInt32Value panoramaImage;
    private UInt32Value panoramaMask;
    private AsciiStringValue panoramaInfo;
    private FileArea area;
    public const byte PanoramaUpdateTypeCode = 13;

    public PanoramaUpdateMessage2()
    {
      this.panoramaImage = new UInt32Value();
      this.panoramaMask = new UInt32Value();
      this.panoramaInfo = new AsciiStringValue();
      // FileArea starts at its None member, while the other three fields start as fresh empty
      // values.
      this.area = FileArea.None;
    }

    public PanoramaUpdateMessage2(UInt32Value panoramaImage, UInt32Value panoramaMask, AsciiStringValue panoramaInfo, FileArea area)
    {
      this.panoramaImage = panoramaImage;
      this.panoramaMask = panoramaMask;
      this.panoramaInfo = panoramaInfo;
      this.area = area;
    }

    public UInt32Value PanoramaImage
    {
      get => this.panoramaImage;
      set => this.panoramaImage = value;
    }

    public UInt32Value PanoramaMask
    {
      get => this.panoramaMask;
      set => this.panoramaMask = value;
    }

    public AsciiStringValue PanoramaInfo
    {
      get => this.panoramaInfo;
      set => this.panoramaInfo = value;
    }

    public FileArea Area
    {
      get => this.area;
      set => this.area = value;
    }

    public override byte Port => PanoramaUpdateTypeCode;

    [DefaultValue(false)]
    public override bool IsDefault => false;

    public override string Label => "PanoramaUpdate";

    public override byte Level => 14;

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.panoramaImage.Write(writer);
        this.panoramaMask.Write(writer);
        this.panoramaInfo.Write(writer);
        // The area is the only field written through SerializableObject, and it must stay last so
        // that Read, which takes it last, stays in step.
        SerializableObject.WriteObject<FileArea>(area, writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    public override void Read(BinaryReader reader, int length)
    {
      try
      {
        TypeCodes.ReadInto<UInt32Value>(reader, out this.panoramaImage);
        TypeCodes.ReadInto<UInt32Value>(reader, out this.panoramaMask);
        TypeCodes.ReadInto<AsciiStringValue>(reader, out this.panoramaInfo);
        // A stored value that does not come back as a FileArea makes the cast throw and Kind turn
        // Faulted.
        this.area = (FileArea) SerializableObject.ReadObject<FileArea>(reader);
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
