/*
 * Defines the reply to the CopyFile command. It uses command code 1 and the same label as
 * CopyFileRequest, so each reply pairs with its request. The reply carries no payload: Write adds
 * nothing, and Read consumes nothing and only marks the packet Loaded.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
namespace Messages
{
  [Mapping]
  internal class CopyFileAck : ReadableValue<CopyFileAck>
  {
    public const byte CommandCode = 1;
    public CopyFileAck()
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
        return CopyFileAck.CommandCode;
      }
    }

    public override string Label
    {
      get
      {
        return "CopyFile";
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
    /// Emits no bytes, because the command code alone identifies this reply.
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
