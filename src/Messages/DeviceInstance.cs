/*
 * Holds a message value made of a ByteValue position and a UInt32Value offset, writing both fields
 * in a fixed order and reading them back in that same order. Equality compares the fields
 * pairwise, the operators add null handling around it, and Read records success or failure in
 * Kind.
 */
using System;
using System.IO;

namespace Messages;

[Brimeto.Types.Data]
internal class DeviceInstance : SerializableValue
{
    /// <summary>
    /// TypeId returns this constant; the other message classes alongside it use 56, 55 and 53.
    /// </summary>
    public const ushort ClassId = 57;
 
    private ByteValue position;
 
    private UInt32Value offset;
 
    public ByteValue Position
    {
      get
      {
        return position;
      }
      set
      {
        position = value;
      }
    }
 
    public UInt32Value Offset
    {
      get
      {
        return offset;
      }
      set
      {
        offset = value;
      }
    }
 
    public override ushort TypeId => ClassId;
 
    public DeviceInstance()
    {
      position = new ByteValue();
      offset = new UInt32Value();
    }
 
    public DeviceInstance(ByteValue positionValue, UInt32Value offsetValue)
    {
      position = positionValue;
      offset = offsetValue;
    }
 
    /// <summary>
    /// A constant hash means equal instances always share a hash code.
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
      // Compares fields only when obj is exactly a DeviceInstance.
      if (obj.GetType() == typeof(DeviceInstance))
      {
        DeviceInstance other = (DeviceInstance)obj;
        if (!position.Equals(other.position))
        {
          return false;
        }
        if (!offset.Equals(other.offset))
        {
          return false;
        }
        return true;
      }
      return base.Equals(obj);
    }
 
    public static bool operator ==(DeviceInstance left, DeviceInstance right)
    {
      // Both null gives true and only left null gives false; otherwise Equals decides, returning
      // false for a null right.
      if ((object)left == null && (object)right == null)
      {
        return true;
      }
      if ((object)left == null)
      {
        return false;
      }
      return left.Equals(right);
    }
 
    public static bool operator !=(DeviceInstance left, DeviceInstance right)
    {
      return !(left == right);
    }
 
    public override void Write(BinaryWriter writer)
    {
      try
      {
        position.Write(writer);
        offset.Write(writer);
      }
      catch
      {
        throw;
      }
    }
 
    /// <summary>
    /// Reads position then offset, mirroring Write; Kind becomes Loaded only after both reads, and
    /// any exception sets Faulted before it is rethrown.
    /// </summary>
    public override void Read(BinaryReader reader, int size)
    {
      try
      {
        TypeCodes.ReadInto<ByteValue>(reader, out position);
        TypeCodes.ReadInto<UInt32Value>(reader, out offset);
        Kind = PacketKind.Loaded;
      }
      catch (Exception)
      {
        Kind = PacketKind.Faulted;
        throw;
      }
    }
}
