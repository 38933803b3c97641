/*
 * Carries the answer to a FileSize query as eight separate single-byte values. Write emits them in
 * order from the first to the eighth, and Read reads them back in the same order, so each byte
 * keeps its position. The class does not combine them into one number; that is left to whoever
 * reads the properties. FirstEntry through EighthEntry map one to one onto mSize1 through mSize8.
 * Kind becomes Loaded only after all eight reads finish, and Faulted if any read throws.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Core.FileTransfer;
using Brimeto.Types;
namespace Messages
{
  [Mapping]
  internal class FileSizeResponse : ReadableValue<FileSizeResponse>
  {
    /// <summary>
    /// The eight fields stand for byte positions in the reply. Their numbering, not their values,
    /// fixes where each one goes on the wire.
    /// </summary>
    private ByteValue mSize1;
    private ByteValue mSize2;
    private ByteValue mSize3;
    private ByteValue mSize4;
    private ByteValue mSize5;
    private ByteValue mSize6;
    private ByteValue mSize7;
    private ByteValue mSize8;

    public const byte CommandCode = 20;
    /// <summary>
    /// Gives every position a fresh ByteValue so Write can run on a default instance.
    /// </summary>
    public FileSizeResponse()
    {
      this.mSize1 = new ByteValue();
      this.mSize2 = new ByteValue();
      this.mSize3 = new ByteValue();
      this.mSize4 = new ByteValue();
      this.mSize5 = new ByteValue();
      this.mSize6 = new ByteValue();
      this.mSize7 = new ByteValue();
      this.mSize8 = new ByteValue();
    }

    /// <summary>
    /// Stores each argument in the slot its parameter number gives, Size1 in the first slot and so
    /// on. Write calls Write on each one, so all eight must be non-null.
    /// </summary>
    public FileSizeResponse(ByteValue Size1, ByteValue Size2, ByteValue Size3, ByteValue Size4, ByteValue Size5, ByteValue Size6, ByteValue Size7, ByteValue Size8)
    {
      this.mSize1 = Size1;
      this.mSize2 = Size2;
      this.mSize3 = Size3;
      this.mSize4 = Size4;
      this.mSize5 = Size5;
      this.mSize6 = Size6;
      this.mSize7 = Size7;
      this.mSize8 = Size8;
    }

    public ByteValue FirstEntry
    {
      get
      {
        return this.mSize1;
      }
      set
      {
        this.mSize1 = value;
      }
    }

    public ByteValue SecondEntry
    {
      get
      {
        return this.mSize2;
      }
      set
      {
        this.mSize2 = value;
      }
    }

    public ByteValue ThirdEntry
    {
      get
      {
        return this.mSize3;
      }
      set
      {
        this.mSize3 = value;
      }
    }

    public ByteValue FourthEntry
    {
      get
      {
        return this.mSize4;
      }
      set
      {
        this.mSize4 = value;
      }
    }

    public ByteValue FifthEntry
    {
      get
      {
        return this.mSize5;
      }
      set
      {
        this.mSize5 = value;
      }
    }

    public ByteValue SixthEntry
    {
      get
      {
        return this.mSize6;
      }
      set
      {
        this.mSize6 = value;
      }
    }

    public ByteValue SeventhEntry
    {
      get
      {
        return this.mSize7;
      }
      set
      {
        this.mSize7 = value;
      }
    }

    public ByteValue EighthEntry
    {
      get
      {
        return this.mSize8;
      }
      set
      {
        this.mSize8 = value;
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
        return FileSizeResponse.CommandCode;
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
        // Writing mSize1 through mSize8 in this order is the wire layout, and Read depends on
        // receiving the bytes in exactly this sequence.
        this.mSize1.Write(_oBw);
        this.mSize2.Write(_oBw);
        this.mSize3.Write(_oBw);
        this.mSize4.Write(_oBw);
        this.mSize5.Write(_oBw);
        this.mSize6.Write(_oBw);
        this.mSize7.Write(_oBw);
        this.mSize8.Write(_oBw);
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
        // If, say, the fifth read throws, mSize1 through mSize4 already hold the new bytes, the
        // rest keep their earlier values, and the packet is marked Faulted.
        TypeCodes.ReadInstance<ByteValue>(_oBr, out this.mSize1);
        TypeCodes.ReadInstance<ByteValue>(_oBr, out this.mSize2);
        TypeCodes.ReadInstance<ByteValue>(_oBr, out this.mSize3);
        TypeCodes.ReadInstance<ByteValue>(_oBr, out this.mSize4);
        TypeCodes.ReadInstance<ByteValue>(_oBr, out this.mSize5);
        TypeCodes.ReadInstance<ByteValue>(_oBr, out this.mSize6);
        TypeCodes.ReadInstance<ByteValue>(_oBr, out this.mSize7);
        TypeCodes.ReadInstance<ByteValue>(_oBr, out this.mSize8);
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
