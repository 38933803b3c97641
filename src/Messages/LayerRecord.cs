/*
 * Holds a layer record of an AsciiStringValue layout and three UInt32Value fields, left, right and
 * center, and serializes them field by field. Write and Read walk the fields in the same order, so
 * the two must change together. Equals compares all four fields when the other object is exactly a
 * LayerRecord, and Read leaves Kind as Loaded or Faulted.
 */
using System;
using System.IO;

namespace Messages;

[Brimeto.Types.Data]
internal class LayerRecord : SerializableValue
{
    /// <summary>
    /// TypeId returns this value, 56, distinct from the 57, 55 and 53 used by the neighbouring
    /// message classes.
    /// </summary>
    public const ushort ClassId = 56;
 
    private AsciiStringValue layout;
 
    private UInt32Value left;
 
    private UInt32Value right;
 
    private UInt32Value center;
 
    public AsciiStringValue Layout
    {
      get
      {
        return layout;
      }
      set
      {
        layout = value;
      }
    }
 
    public UInt32Value Left
    {
      get
      {
        return left;
      }
      set
      {
        left = value;
      }
    }
 
    public UInt32Value Right
    {
      get
      {
        return right;
      }
      set
      {
        right = value;
      }
    }
 
    public UInt32Value Center
    {
      get
      {
        return center;
      }
      set
      {
        center = value;
      }
    }
 
    public override ushort TypeId => ClassId;
 
    /// <summary>
    /// Starts every field as a new empty value so Write and Equals have an object to call on each
    /// one.
    /// </summary>
    public LayerRecord()
    {
      layout = new AsciiStringValue();
      left = new UInt32Value();
      right = new UInt32Value();
      center = new UInt32Value();
    }
 
    public LayerRecord(AsciiStringValue layoutValue, UInt32Value leftValue, UInt32Value rightValue, UInt32Value centerValue)
    {
      layout = layoutValue;
      left = leftValue;
      right = rightValue;
      center = centerValue;
    }
 
    /// <summary>
    /// Returning 0 for every instance keeps the hash consistent with Equals whatever the field
    /// values.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }
 
    public override bool Equals(object obj)
    {
      if (obj == null)
      {
        return false;
      }
      // Exact type match only; a subclass of LayerRecord goes to base.Equals instead of the field
      // checks.
      if (obj.GetType() == typeof(LayerRecord))
      {
        LayerRecord other = (LayerRecord)obj;
        if (!layout.Equals(other.layout))
        {
          return false;
        }
        if (!left.Equals(other.left))
        {
          return false;
        }
        if (!right.Equals(other.right))
        {
          return false;
        }
        if (!center.Equals(other.center))
        {
          return false;
        }
        return true;
      }
      return base.Equals(obj);
    }
 
    public static bool operator ==(LayerRecord leftRecord, LayerRecord rightRecord)
    {
      if ((object)leftRecord == null && (object)rightRecord == null)
      {
        return true;
      }
      if ((object)leftRecord == null)
      {
        return false;
      }
      return leftRecord.Equals(rightRecord);
    }
 
    public static bool operator !=(LayerRecord leftRecord, LayerRecord rightRecord)
    {
      return !(leftRecord == rightRecord);
    }
 
    /// <summary>
    /// Writes layout, left, right, center in that order; any exception is rethrown unchanged.
    /// </summary>
    public override void Write(BinaryWriter writer)
    {
      try {
        layout.Write(writer);
        left.Write(writer);
        right.Write(writer);
        center.Write(writer);
      }
      catch {
          throw;
      }
    }
 
    /// <summary>
    /// Each ReadInto consumes one field in Write's order; Kind turns Loaded after the fourth read,
    /// or Faulted before any failure propagates.
    /// </summary>
    public override void Read(BinaryReader reader, int size)
    {
      try
      {
        TypeCodes.ReadInto<AsciiStringValue>(reader, out layout);
        TypeCodes.ReadInto<UInt32Value>(reader, out left);
        TypeCodes.ReadInto<UInt32Value>(reader, out right);
        TypeCodes.ReadInto<UInt32Value>(reader, out center);
        Kind = PacketKind.Loaded;
      }
      catch (Exception)
      {
        Kind = PacketKind.Faulted;
        throw;
      }
    }
}
