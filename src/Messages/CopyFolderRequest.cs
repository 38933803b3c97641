/*
 * Carries a CopyFolder command that names where a folder comes from and where it goes, each as an
 * area plus a path. Write serializes source area, source path, target area and target path in that
 * sequence, and Read consumes them in the identical sequence. Any change to one method must
 * therefore be mirrored in the other. Kind becomes Loaded once all four fields are read, or
 * Faulted before a read error is rethrown.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using Brimeto.Core.FileTransfer;
using Brimeto.Types;
namespace Messages
{
  [Sequence]
  internal class CopyFolderRequest : ValueRecord<CopyFolderRequest>
  {
    private FileArea mFromArea;
    private AsciiStringValue mFromPath;
    private FileArea mToArea;
    private AsciiStringValue mToPath;

    public const byte CommandCode = 8;
    /// <summary>
    /// Both areas start at FileArea.None and both paths as new values, so a default instance has
    /// nothing null for Write to trip on.
    /// </summary>
    public CopyFolderRequest()
    {
      this.mFromArea = FileArea.None;
      this.mFromPath = new AsciiStringValue();
      this.mToArea = FileArea.None;
      this.mToPath = new AsciiStringValue();
    }

    /// <summary>
    /// The given objects are kept as they are. Both paths must be non-null, since Write calls Write
    /// on them.
    /// </summary>
    public CopyFolderRequest(FileArea FromArea, AsciiStringValue FromPath, FileArea ToArea, AsciiStringValue ToPath)
    {
      this.mFromArea = FromArea;
      this.mFromPath = FromPath;
      this.mToArea = ToArea;
      this.mToPath = ToPath;
    }

    public FileArea SourceArea
    {
      get
      {
        return this.mFromArea;
      }
      set
      {
        this.mFromArea = value;
      }
    }

    public AsciiStringValue SourcePath
    {
      get
      {
        return this.mFromPath;
      }
      set
      {
        this.mFromPath = value;
      }
    }

    public FileArea TargetArea
    {
      get
      {
        return this.mToArea;
      }
      set
      {
        this.mToArea = value;
      }
    }

    public AsciiStringValue TargetPath
    {
      get
      {
        return this.mToPath;
      }
      set
      {
        this.mToPath = value;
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
        return CopyFolderRequest.CommandCode;
      }
    }

    public override string Label
    {
      get
      {
        return "CopyFolder";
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
        return (UInt16Value)30;
      }
    }

    public override void Write(BinaryWriter _oBw)
    {
      try
      {
        // This sequence is the wire layout, and Read expects exactly the same four fields in the
        // same order.
        SerializableObject.WriteEnum<FileArea>(mFromArea, _oBw);
        this.mFromPath.Write(_oBw);
        SerializableObject.WriteEnum<FileArea>(mToArea, _oBw);
        this.mToPath.Write(_oBw);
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
        // A failure partway leaves the earlier fields overwritten and the later ones unchanged,
        // with the packet marked Faulted.
        this.mFromArea = (FileArea) SerializableObject.ReadEnum<FileArea>(_oBr);
        TypeCodes.ReadInstance<AsciiStringValue>(_oBr, out this.mFromPath);
        this.mToArea = (FileArea) SerializableObject.ReadEnum<FileArea>(_oBr);
        TypeCodes.ReadInstance<AsciiStringValue>(_oBr, out this.mToPath);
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
