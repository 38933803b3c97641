/*
 * Holds a marker record of four UInt32Value fields, title, subtitle, caption and note, and writes
 * and reads them in declaration order. Since every field has the same type, only the order of the
 * calls decides which value lands in which field, so swapping two lines in Read alone would
 * silently exchange values. Equality compares the fields pairwise, and Read records its outcome in
 * Kind.
 */
using System;
using System.IO;

namespace Messages;

[Brimeto.Types.Data]
internal class MarkerRecord : SerializableValue
{
    /// <summary>
    /// TypeId reports 55 for this class.
    /// </summary>
    public const ushort ClassId = 55;
 
    private UInt32Value title;
 
    private UInt32Value subtitle;
 
    private UInt32Value caption;
 
    private UInt32Value note;
 
    public UInt32Value Title
    {
      get
      {
        return title;
      }
      set
      {
        title = value;
      }
    }
 
    public UInt32Value Subtitle
    {
      get
      {
        return subtitle;
      }
      set
      {
        subtitle = value;
      }
    }
 
    public UInt32Value Caption
    {
      get
      {
        return caption;
      }
      set
      {
        caption = value;
      }
    }
 
    public UInt32Value Note
    {
      get
      {
        return note;
      }
      set
      {
        note = value;
      }
    }
 
    public override ushort TypeId => ClassId;
 
    public MarkerRecord()
    {
      title = new UInt32Value();
      subtitle = new UInt32Value();
      caption = new UInt32Value();
      note = new UInt32Value();
    }
 
    /// <summary>
    /// Stores the four given values as they are, with no null check.
    /// </summary>
    public MarkerRecord(UInt32Value titleValue, UInt32Value subtitleValue, UInt32Value captionValue, UInt32Value noteValue)
    {
      title = titleValue;
      subtitle = subtitleValue;
      caption = captionValue;
      note = noteValue;
    }
 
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
      // Only an exact MarkerRecord gets the field comparison; anything else is left to
      // base.Equals.
      if (obj.GetType() == typeof(MarkerRecord))
      {
        MarkerRecord other = (MarkerRecord)obj;
        if (!title.Equals(other.title))
        {
          return false;
        }
        if (!subtitle.Equals(other.subtitle))
        {
          return false;
        }
        if (!caption.Equals(other.caption))
        {
          return false;
        }
        if (!note.Equals(other.note))
        {
          return false;
        }
        return true;
      }
      return base.Equals(obj);
    }
 
    public static bool operator ==(MarkerRecord left, MarkerRecord right)
    {
      // Both sides null count as equal; a null left against a non-null right does not.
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
 
    public static bool operator !=(MarkerRecord left, MarkerRecord right)
    {
      return !(left == right);
    }
 
    /// <summary>
    /// Emits the four fields back to back in declaration order.
    /// </summary>
    public override void Write(BinaryWriter writer)
    {
      try {
        title.Write(writer);
        subtitle.Write(writer);
        caption.Write(writer);
        note.Write(writer);
      }
      catch {
          throw;
      }
    }
 
    /// <summary>
    /// Reads title, subtitle, caption, note; Loaded is set only once all four reads finish, and a
    /// failure marks Faulted and rethrows.
    /// </summary>
    public override void Read(BinaryReader reader, int size)
    {
      try
      {
        TypeCodes.ReadInto<UInt32Value>(reader, out title);
        TypeCodes.ReadInto<UInt32Value>(reader, out subtitle);
        TypeCodes.ReadInto<UInt32Value>(reader, out caption);
        TypeCodes.ReadInto<UInt32Value>(reader, out note);
        Kind = PacketKind.Loaded;
      }
      catch (Exception)
      {
        Kind = PacketKind.Faulted;
        throw;
      }
    }
}
