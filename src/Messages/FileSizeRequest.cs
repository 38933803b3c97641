/*
 * Carries a FileSize query for one file, naming its area and path. Write sends the area and then
 * the path, and Read reads them back in that order. Read sets Kind to Loaded after both succeed,
 * or to Faulted before rethrowing. The message shares command code 20, its label and its
 * descriptor with FileSizeResponse.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;
using Brimeto.Types;
namespace Messages
{
  [Sequence]
  internal class FileSizeRequest : ValueRecord<FileSizeRequest>
  {
    private FileArea mArea;
    private AsciiStringValue mPath;

    public const byte CommandCode = 20;
    /// <summary>
    /// Defaults to FileArea.None and a fresh path value, so Write never meets a null path on a
    /// default instance.
    /// </summary>
    public FileSizeRequest()
    {
      this.mArea = FileArea.None;
      this.mPath = new AsciiStringValue();
    }

    /// <summary>
    /// Takes the path object as given, so it must be non-null before Write is called.
    /// </summary>
    public FileSizeRequest(FileArea Area, AsciiStringValue Path)
    {
      this.mArea = Area;
      this.mPath = Path;
    }

    public FileArea Area
    {
      get
      {
        return this.mArea;
      }
      set
      {
        this.mArea = value;
      }
    }

    public AsciiStringValue Path
    {
      get
      {
        return this.mPath;
      }
      set
      {
        this.mPath = value;
      }
    }

    [DefaultValue(false)]
    public override bool IsDefault
    {
      get
      {
        return false;
      }
    }

    public override byte Port
    {
      get
      {
        return FileSizeRequest.CommandCode;
      }
    }

    public override string Label
    {
      get
      {
        return "FileSize";
      }
    }

    public override byte Level
    {
      get
      {
        return 16;
      }
    }

    public override UInt16Value Descriptor
    {
      get
      {
        return (UInt16Value)2;
      }
    }

    public override void Write(BinaryWriter _oBw)
    {
      try
      {
        SerializableObject.WriteEnum<FileArea>(mArea, _oBw);
        this.mPath.Write(_oBw);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public override void Read(BinaryReader _oBr, int _uiSize)
    {
      try
      {
        // The area must be read first because Write emits it before the path. Swapping the order
        // on only one side would misread every later byte.
        this.mArea = (FileArea) SerializableObject.ReadEnum<FileArea>(_oBr);
        TypeCodes.ReadInstance<AsciiStringValue>(_oBr, out this.mPath);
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
