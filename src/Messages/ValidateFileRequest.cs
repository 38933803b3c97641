/*
 * Carries a ValidateFile command made of a file area, a path and a 32-bit value. Write emits them
 * in that order and Read reads them back in the same order. Read sets Kind to Loaded once all
 * three are read, or to Faulted before rethrowing. The message shares command code 19 and its
 * label with ValidateFileResponse, which also carries a 32-bit value.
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
  internal class ValidateFileRequest : ValueRecord<ValidateFileRequest>
  {
    /// <summary>
    /// The properties expose these fields under other names: FileInfo returns mPath and Options
    /// returns mSign.
    /// </summary>
    private FileArea mArea;
    private AsciiStringValue mPath;
    private UInt32Value mSign;

    public const byte CommandCode = 19;
    public ValidateFileRequest()
    {
      this.mArea = FileArea.None;
      this.mPath = new AsciiStringValue();
      this.mSign = new UInt32Value();
    }

    /// <summary>
    /// Stores the given objects as they are. Write calls Write on the path and on the 32-bit value,
    /// so neither may be null.
    /// </summary>
    public ValidateFileRequest(FileArea Area, AsciiStringValue Path, UInt32Value Sign)
    {
      this.mArea = Area;
      this.mPath = Path;
      this.mSign = Sign;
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

    public AsciiStringValue FileInfo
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

    public UInt32Value Options
    {
      get
      {
        return this.mSign;
      }
      set
      {
        this.mSign = value;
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
        return ValidateFileRequest.CommandCode;
      }
    }

    public override string Label
    {
      get
      {
        return "ValidateFile";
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
        // The order area, path, 32-bit value is the wire layout and must stay in step with Read.
        SerializableObject.WriteEnum<FileArea>(mArea, _oBw);
        this.mPath.Write(_oBw);
        this.mSign.Write(_oBw);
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
        this.mArea = (FileArea) SerializableObject.ReadEnum<FileArea>(_oBr);
        TypeCodes.ReadInstance<AsciiStringValue>(_oBr, out this.mPath);
        TypeCodes.ReadInstance<UInt32Value>(_oBr, out this.mSign);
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
