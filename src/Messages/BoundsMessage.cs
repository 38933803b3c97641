/*
 * Carries a min and a max MeasureRange as a binary record under wire id 6934. Write emits min then
 * max, and Read consumes them in that same order, marking the record Loaded on success or Faulted
 * before rethrowing.
 */
using System;
using System.IO;

namespace Messages
{
  [Obsolete(null, false)]
  [Root]
  class BoundsMessage : BinaryRecord
  {
    private MeasureRange min;
    private MeasureRange max;
    public const ushort TypeId = 6934;

    /// <summary>
    /// Fresh ranges keep Write and Equals from hitting a null field.
    /// </summary>
    public BoundsMessage()
    {
      this.min = new MeasureRange();
      this.max = new MeasureRange();
    }

    public BoundsMessage(MeasureRange min, MeasureRange max)
    {
      this.min = min;
      this.max = max;
    }

    public MeasureRange Min
    {
      get => this.min;
      set => this.min = value;
    }

    public MeasureRange Max
    {
      get => this.max;
      set => this.max = value;
    }

    public override ushort WireId => TypeId;

    public override ushort PayloadSize => 1;

    public override byte Version => 27;

    /// <summary>
    /// Constant, so equal messages always share a hash code whatever their bounds.
    /// </summary>
    public override int GetHashCode() => 0;

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // Only an exact type match compares fields; subclasses fall through to base.Equals.
      if (obj.GetType() == typeof (BoundsMessage))
      {
        BoundsMessage other = (BoundsMessage) obj;
        if (!this.min.Equals(other.min))
          return false;
        if (!this.max.Equals(other.max))
          return false;
        return true;
      }
      return base.Equals(obj);
    }

    public static bool operator ==(BoundsMessage left, BoundsMessage right)
    {
      if ((object) left == null && (object) right == null)
        return true;
      // Both null is true and a null left alone is false; otherwise Equals decides, which rejects
      // a null right.
      return (object) left != null && left.Equals(right);
    }

    public static bool operator !=(BoundsMessage left, BoundsMessage right) => !(left == right);

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.min.Write(writer);
        this.max.Write(writer);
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
        // If reading max throws, min already holds the newly read value.
        TypeCodes.ReadInstance<MeasureRange>(reader, out this.min);
        TypeCodes.ReadInstance<MeasureRange>(reader, out this.max);
        // size is unused; Loaded is set only after both reads succeed.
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
