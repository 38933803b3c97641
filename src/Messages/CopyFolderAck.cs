/*
 * Defines the reply to the CopyFolder command. It uses command code 8 and the same label as
 * CopyFolderRequest, so each reply pairs with its request. Its body is empty on the wire: Write
 * adds nothing and Read consumes nothing, only setting Kind to Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
namespace Messages
{
  [Mapping]
  internal class CopyFolderAck : ReadableValue<CopyFolderAck>
  {
    public const byte CommandCode = 8;
    public CopyFolderAck()
    {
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
        return CopyFolderAck.CommandCode;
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

    /// <summary>
    /// No payload bytes follow, because the command code alone identifies this reply.
    /// </summary>
    public override void Write(BinaryWriter _oBw)
    {
    }

    public override void Read(BinaryReader _oBr, int _uiSize)
    {
      try
      {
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
