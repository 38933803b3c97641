/*
 * Carries one DoubleValue scale as a binary record under wire id 6931, defaulting to 0.2. Write
 * passes the value to its own Write, and Read replaces it via TypeCodes.ReadInstance, marking Kind
 * Loaded on success or Faulted before rethrowing.
 */
using System;
using System.IO;

namespace Messages
{
  [Root]
  class ScaleMessage : BinaryRecord
  {
    private DoubleValue scale;
    public const ushort TypeId = 6931;

    public ScaleMessage() => this.scale = new DoubleValue(0.2);

    /// <summary>
    /// Stored without a null check; a null scale throws in Write and Equals.
    /// </summary>
    public ScaleMessage(DoubleValue scale) => this.scale = scale;

    public DoubleValue Scale
    {
      get => this.scale;
      set => this.scale = value;
    }

    public override ushort WireId => TypeId;

    public override ushort PayloadSize => 16;

    public override byte Version => 27;

    /// <summary>
    /// Always 0, so equal messages always hash alike.
    /// </summary>
    public override int GetHashCode() => 0;

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // Exact type only; other types go to base.Equals.
      if (obj.GetType() == typeof (ScaleMessage))
      {
        ScaleMessage other = (ScaleMessage) obj;
        if (!this.scale.Equals(other.scale))
          return false;
        return true;
      }
      return base.Equals(obj);
    }

    public static bool operator ==(ScaleMessage left, ScaleMessage right)
    {
      if ((object) left == null && (object) right == null)
        return true;
      // Both null is true, a null left alone false; otherwise Equals decides.
      return (object) left != null && left.Equals(right);
    }

    public static bool operator !=(ScaleMessage left, ScaleMessage right) => !(left == right);

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.scale.Write(writer);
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
        // size is ignored; DoubleValue reads its own bytes.
        TypeCodes.ReadInstance<DoubleValue>(reader, out this.scale);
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
