/*
 * Carries a list of ASCII file names under command code 18 and the label ListFiles. The whole list
 * is written and read as one ItemList value. Read marks the packet Loaded after that succeeds, or
 * Faulted before rethrowing an error.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
namespace Messages
{
  [Mapping]
  internal class ListFilesRequest2 : ReadableValue<ListFilesRequest2>
  {
    /// <summary>
    /// Holds the names in ItemList form, which is the form put on and taken off the stream.
    /// </summary>
    private ItemList<AsciiStringValue> aFiles;

    public const byte CommandCode = 18;
    public ListFilesRequest2()
    {
      this.aFiles = new ItemList<AsciiStringValue>();
    }

    public ListFilesRequest2(ItemList<AsciiStringValue> aFiles)
    {
      this.aFiles = aFiles;
    }

    /// <summary>
    /// Converts through ItemList's explicit conversions in each direction. Callers work with a
    /// plain array while the field stays an ItemList.
    /// </summary>
    public AsciiStringValue[] Files
    {
      get
      {
        return (AsciiStringValue[]) this.aFiles;
      }
      set
      {
        this.aFiles = (ItemList<AsciiStringValue>) value;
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
        return ListFilesRequest2.CommandCode;
      }
    }

    public override string Label
    {
      get
      {
        return "ListFiles";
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
        this.aFiles.Write(_oBw);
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
        TypeCodes.ReadInstance<ItemList<AsciiStringValue>>(_oBr, out this.aFiles);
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
