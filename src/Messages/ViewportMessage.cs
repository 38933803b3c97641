/*
 * Holds a width and a height as UInt16Value fields in a binary record with wire id 6928,
 * defaulting to 320 by 240. Write emits width then height, and Read must consume them in that
 * order, setting Kind to Loaded or, if either read throws, Faulted before rethrowing.
 */
using System;
using System.IO;

namespace Messages
{
  [Root]
  class ViewportMessage : BinaryRecord
  {
    private UInt16Value width;
    private UInt16Value height;
    public const ushort TypeId = 6928;

    public ViewportMessage()
    {
      // Default size is 320 wide and 240 high.
      this.width = new UInt16Value(320);
      this.height = new UInt16Value(240);
    }

    /// <summary>
    /// Stored unchecked; a null value throws later in Write or Equals.
    /// </summary>
    public ViewportMessage(UInt16Value width, UInt16Value height)
    {
      this.width = width;
      this.height = height;
    }

    public UInt16Value Width
    {
      get => this.width;
      set => this.width = value;
    }

    public UInt16Value Height
    {
      get => this.height;
      set => this.height = value;
    }

    public override ushort WireId => TypeId;

    public override ushort PayloadSize => 1;

    public override byte Version => 27;

    /// <summary>
    /// Constant 0, so equal messages always share a hash code.
    /// </summary>
    public override int GetHashCode() => 0;

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // Only an exact ViewportMessage compares width and height; other types go to base.Equals.
      if (obj.GetType() == typeof (ViewportMessage))
      {
        ViewportMessage other = (ViewportMessage) obj;
        if (!this.width.Equals(other.width))
          return false;
        if (!this.height.Equals(other.height))
          return false;
        return true;
      }
      return base.Equals(obj);
    }

    public static bool operator ==(ViewportMessage left, ViewportMessage right)
    {
      if ((object) left == null && (object) right == null)
        return true;
      // Both null is true; a null left alone is false; otherwise Equals decides.
      return (object) left != null && left.Equals(right);
    }

    public static bool operator !=(ViewportMessage left, ViewportMessage right) => !(left == right);

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.width.Write(writer);
        this.height.Write(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public override void Read(BinaryReader reader, int size)
    {
      try
      {
        TypeCodes.ReadInstance<UInt16Value>(reader, out this.width);
        // If this read throws, width already holds the new value.
        TypeCodes.ReadInstance<UInt16Value>(reader, out this.height);
        // size is unused; Loaded follows both reads.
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
