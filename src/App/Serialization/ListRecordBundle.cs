/*
 * Groups nine item lists into one persistable record, and handles its binary round trip and value
 * equality. A new instance either starts with nine empty lists or takes the lists its caller
 * passes in. Each list is exposed as an Item[] through an explicit cast in both directions.
 * Serialize hands the writer to the lists in a fixed order (entries, lines, groups, tags, keys,
 * values, nodes, labels, flags), and Deserialize fills the fields from the reader in that same
 * order. Equals compares the nine lists pairwise, and the == and != operators route through it.
 */
#pragma warning disable CS1591
using System;
using System.IO;

namespace App.Serialization
{
  [Persistable]
  internal class ListRecordBundle : SerializableBase
  {
    public ListRecordBundle()
    {
      // Every field starts as its own new list, so a default instance has no null field.
      this.entries = new ItemList<Item>();
      this.lines = new ItemList<Item>();
      this.groups = new ItemList<Item>();
      this.tags = new ItemList<Item>();
      this.keys = new ItemList<Item>();
      this.values = new ItemList<Item>();
      this.nodes = new ItemList<Item>();
      this.labels = new ItemList<Item>();
      this.flags = new ItemList<Item>();
    }

    public ListRecordBundle(
      ItemList<Item> entries,
      ItemList<Item> lines,
      ItemList<Item> groups,
      ItemList<Item> tags,
      ItemList<Item> keys,
      ItemList<Item> values,
      ItemList<Item> nodes,
      ItemList<Item> labels,
      ItemList<Item> flags)
    {
      // Each argument is stored as passed; no list is copied here and none is checked for null.
      this.entries = entries;
      this.groups = groups;
      this.labels = labels;
      this.values = values;
      this.nodes = nodes;
      this.keys = keys;
      this.flags = flags;
      this.tags = tags;
      this.lines = lines;
    }

    public Item[] Entries
    {
      get => (Item[]) this.entries;
      set => this.entries = (ItemList<Item>) value;
    }

    public Item[] Lines
    {
      get => (Item[]) this.lines;
      set => this.lines = (ItemList<Item>) value;
    }

    public Item[] Groups
    {
      get => (Item[]) this.groups;
      set => this.groups = (ItemList<Item>) value;
    }

    public Item[] Tags
    {
      get => (Item[]) this.tags;
      set => this.tags = (ItemList<Item>) value;
    }

    public Item[] Keys
    {
      get => (Item[]) this.keys;
      set => this.keys = (ItemList<Item>) value;
    }

    public Item[] Values
    {
      get => (Item[]) this.values;
      set => this.values = (ItemList<Item>) value;
    }

    public Item[] Nodes
    {
      get => (Item[]) this.nodes;
      set => this.nodes = (ItemList<Item>) value;
    }

    public Item[] Labels
    {
      get => (Item[]) this.labels;
      set => this.labels = (ItemList<Item>) value;
    }

    public Item[] Flags
    {
      get => (Item[]) this.flags;
      set => this.flags = (ItemList<Item>) value;
    }

    /// <summary>
    /// The signature code is what sets this record apart from RecordBundle, which shares its format
    /// version of 2 and kind of 255.
    /// </summary>
    public override ushort SignatureCode => 65294;

    public override ushort FormatVersion => 2;

    public override byte RecordKind => 255;

    /// <summary>
    /// Every instance hashes to 0, so equal bundles always share a hash code whatever their
    /// contents.
    /// </summary>
    public override int GetHashCode() => 0;

    public override bool Equals(object a)
    {
      if (a == null)
        return false;
      // Only an exact ListRecordBundle takes the field-by-field path; an instance of a subclass
      // falls through to base.Equals.
      if (a.GetType() == typeof (ListRecordBundle))
      {
        ListRecordBundle other = (ListRecordBundle) a;
        // Fields are checked in the same order as serialization, and evaluation stops at the first
        // c call that yields false.
        return this.entries.c(other.entries) && this.lines.c(other.lines) && this.groups.c(other.groups) && this.tags.c(other.tags) && this.keys.c(other.keys) && this.values.c(other.values) && this.nodes.c(other.nodes) && this.labels.c(other.labels) && this.flags.c(other.flags);
      }
      return base.Equals(a);
    }

    public static bool operator ==(ListRecordBundle a, ListRecordBundle b)
    {
      // Tracing the cases: a and b both null gives true; a null with b set gives false; otherwise
      // the result is a.Equals(b), which returns false when b is null.
      if ((object) a == null)
      {
        if ((object) b == null)
          return true;
      }
      return (object) a != null && a.Equals((object) b);
    }

    public static bool operator !=(ListRecordBundle a, ListRecordBundle b) => !(a == b);
    ItemList<Item> entries;
    ItemList<Item> lines;
    ItemList<Item> groups;
    ItemList<Item> tags;
    ItemList<Item> keys;
    ItemList<Item> values;
    ItemList<Item> nodes;
    ItemList<Item> labels;
    ItemList<Item> flags;

    public override void Serialize(BinaryWriter writer)
    {
      try
      {
        // The nine fields are visited in the same order Deserialize reads them, so the two
        // sequences of calls have to change together.
        this.entries.d(writer);
        this.lines.d(writer);
        this.groups.d(writer);
        this.tags.d(writer);
        this.keys.d(writer);
        this.values.d(writer);
        this.nodes.d(writer);
        this.labels.d(writer);
        this.flags.d(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    public override void Deserialize(BinaryReader reader, int version)
    {
      try
      {
        // Each field is replaced through the out parameter of ValueCodec.b, following the order
        // Serialize uses.
        ValueCodec.b<ItemList<Item>>(reader, out this.entries);
        ValueCodec.b<ItemList<Item>>(reader, out this.lines);
        ValueCodec.b<ItemList<Item>>(reader, out this.groups);
        ValueCodec.b<ItemList<Item>>(reader, out this.tags);
        ValueCodec.b<ItemList<Item>>(reader, out this.keys);
        ValueCodec.b<ItemList<Item>>(reader, out this.values);
        ValueCodec.b<ItemList<Item>>(reader, out this.nodes);
        ValueCodec.b<ItemList<Item>>(reader, out this.labels);
        ValueCodec.b<ItemList<Item>>(reader, out this.flags);
        // y is set to Sentinel.b only after all nine reads finish.
        this.y = Sentinel.b;
      }
      catch (Exception)
      {
        // On any failure, y gets Sentinel.d instead and the exception is rethrown unchanged.
        // Fields read before the failure keep their new values.
        this.y = Sentinel.d;
        throw;
      }
    }
  }
}
#pragma warning restore CS1591
