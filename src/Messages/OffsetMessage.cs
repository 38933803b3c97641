/*
 * Carries one MeasureRange offset as a binary record under wire id 6933. Write passes the range to
 * its own Write, and Read replaces it via TypeCodes.ReadInstance, setting Kind to Loaded on
 * success or Faulted before rethrowing.
 */
using System;
using System.IO;

namespace Messages
{
  [Root]
  class OffsetMessage : BinaryRecord
  {
    private MeasureRange offset;
    public const ushort TypeId = 6933;

    /// <summary>
    /// A fresh range keeps Write and Equals off a null field.
    /// </summary>
    public OffsetMessage() => this.offset = new MeasureRange();

    /// <summary>
    /// No null check; a null offset makes Write and Equals throw.
    /// </summary>
    public OffsetMessage(MeasureRange offset) => this.offset = offset;

    public MeasureRange Offset
    {
      get => this.offset;
      set => this.offset = value;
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
      // Only an exact OffsetMessage is compared by offset; other types go to base.Equals.
      if (obj.GetType() == typeof (OffsetMessage))
      {
        OffsetMessage other = (OffsetMessage) obj;
        if (!this.offset.Equals(other.offset))
          return false;
        return true;
      }
      return base.Equals(obj);
    }

    public static bool operator ==(OffsetMessage left, OffsetMessage right)
    {
      if ((object) left == null && (object) right == null)
        return true;
      // Both null is true and a null left alone is false; otherwise Equals decides.
      return (object) left != null && left.Equals(right);
    }

    public static bool operator !=(OffsetMessage left, OffsetMessage right) => !(left == right);

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.offset.Write(writer);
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
        // size is ignored; the range reads its own bytes.
        TypeCodes.ReadInstance<MeasureRange>(reader, out this.offset);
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
