/*
 * Holds a device record of five mixed fields, a UInt16Value header, AsciiStringValue body and
 * style, and UInt32Value footer and margin, and serializes them in that declaration order. Write
 * and Read must list the fields identically, since the reader has only call order to tell where
 * each typed value goes; the two strings, or the two UInt32 fields, could swap without a type
 * error. Equality compares all five fields, the operators wrap it with null handling, and Read
 * leaves Kind as Loaded or Faulted.
 */
using System;
using System.IO;

namespace Messages;

[Brimeto.Types.Data]
internal class MountedDeviceV1 : SerializableValue
{
    /// <summary>
    /// TypeId returns 53 for this class.
    /// </summary>
    public const ushort ClassId = 53;
 
    private UInt16Value header;
 
    private AsciiStringValue body;
 
    private UInt32Value footer;
 
    private UInt32Value margin;
 
    private AsciiStringValue style;
 
    public UInt16Value Header
    {
      get
      {
        return header;
      }
      set
      {
        header = value;
      }
    }
 
    public AsciiStringValue Body
    {
      get
      {
        return body;
      }
      set
      {
        body = value;
      }
    }
 
    public UInt32Value Footer
    {
      get
      {
        return footer;
      }
      set
      {
        footer = value;
      }
    }
 
    public UInt32Value Margin
    {
      get
      {
        return margin;
      }
      set
      {
        margin = value;
      }
    }
 
    public AsciiStringValue Style
    {
      get
      {
        return style;
      }
      set
      {
        style = value;
      }
    }
 
    public override ushort TypeId => ClassId;
 
    /// <summary>
    /// Gives each of the five fields a new empty value so no field starts null.
    /// </summary>
    public MountedDeviceV1()
    {
      header = new UInt16Value();
      body = new AsciiStringValue();
      footer = new UInt32Value();
      margin = new UInt32Value();
      style = new AsciiStringValue();
    }
 
    public MountedDeviceV1(UInt16Value headerValue, AsciiStringValue bodyValue, UInt32Value footerValue, UInt32Value marginValue, AsciiStringValue styleValue)
    {
      header = headerValue;
      body = bodyValue;
      footer = footerValue;
      margin = marginValue;
      style = styleValue;
    }
 
    /// <summary>
    /// Every instance hashes to 0, so the hash never disagrees with the field-by-field Equals.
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
      // Only an exact MountedDeviceV1 compares by fields; a subclass or other type falls through to
      // base.Equals.
      if (obj.GetType() == typeof(MountedDeviceV1))
      {
        MountedDeviceV1 other = (MountedDeviceV1)obj;
        if (!header.Equals(other.header))
        {
          return false;
        }
        if (!body.Equals(other.body))
        {
          return false;
        }
        if (!footer.Equals(other.footer))
        {
          return false;
        }
        if (!margin.Equals(other.margin))
        {
          return false;
        }
        if (!style.Equals(other.style))
        {
          return false;
        }
        return true;
      }
      return base.Equals(obj);
    }
 
    public static bool operator ==(MountedDeviceV1 left, MountedDeviceV1 right)
    {
      if ((object)left == null && (object)right == null)
      {
        return true;
      }
      // A null left with a non-null right is unequal; the both-null case was handled just above.
      if ((object)left == null)
      {
        return false;
      }
      return left.Equals(right);
    }
 
    public static bool operator !=(MountedDeviceV1 left, MountedDeviceV1 right)
    {
      return !(left == right);
    }
 
    /// <summary>
    /// Writes header, body, footer, margin, style; exceptions pass through unchanged.
    /// </summary>
    public override void Write(BinaryWriter writer)
    {
      try {
        header.Write(writer);
        body.Write(writer);
        footer.Write(writer);
        margin.Write(writer);
        style.Write(writer);
      }
      catch {
          throw;
      }
    }
 
    /// <summary>
    /// Reads the five fields in Write's order; Kind becomes Loaded after the last read, and any
    /// exception first sets Faulted then propagates.
    /// </summary>
    public override void Read(BinaryReader reader, int size)
    {
      try
      {
        TypeCodes.ReadInto<UInt16Value>(reader, out header);
        TypeCodes.ReadInto<AsciiStringValue>(reader, out body);
        TypeCodes.ReadInto<UInt32Value>(reader, out footer);
        TypeCodes.ReadInto<UInt32Value>(reader, out margin);
        TypeCodes.ReadInto<AsciiStringValue>(reader, out style);
        Kind = PacketKind.Loaded;
      }
      catch (Exception)
      {
        Kind = PacketKind.Faulted;
        throw;
      }
    }
}
