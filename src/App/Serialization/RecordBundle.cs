/*
 * Holds eight typed parts as one persistable record with value equality: two Sequence, two Marker,
 * two Cursor, a Bundle and a Footer. Either constructor fills every part, the default one with new
 * instances and the other with the caller's objects. Plain properties read and replace each part.
 * Equals compares the parts one pair at a time, and the == and != operators route through it.
 */
#pragma warning disable CS1591
using System;

namespace App.Serialization
{
  [Persistable]
  internal class RecordBundle : SerializableBase
  {
    public RecordBundle()
    {
      this.primary = new Sequence();
      this.quaternary = new Marker();
      this.tertiary = new Sequence();
      this.secondary = new Marker();
      this.index = new Cursor();
      this.table = new Cursor();
      this.extra = new Bundle();
      this.footnote = new Footer();
    }

    public RecordBundle(
      Sequence primary,
      Marker secondary,
      Sequence tertiary,
      Marker quaternary,
      Cursor index,
      Cursor table,
      Bundle extra,
      Footer footnote)
    {
      // Arguments are stored as passed, with no copying and no null checks.
      this.primary = primary;
      this.quaternary = quaternary;
      this.index = index;
      this.table = table;
      this.extra = extra;
      this.footnote = footnote;
      this.secondary = secondary;
      this.tertiary = tertiary;
    }

    public Sequence Primary
    {
      get => this.primary;
      set => this.primary = value;
    }

    public Marker Secondary
    {
      get => this.secondary;
      set => this.secondary = value;
    }

    public Sequence Tertiary
    {
      get => this.tertiary;
      set => this.tertiary = value;
    }

    public Marker Quaternary
    {
      get => this.quaternary;
      set => this.quaternary = value;
    }

    public Cursor Index
    {
      get => this.index;
      set => this.index = value;
    }

    public Cursor Table
    {
      get => this.table;
      set => this.table = value;
    }

    public Bundle Extra
    {
      get => this.extra;
      set => this.extra = value;
    }

    public Footer Footnote
    {
      get => this.footnote;
      set => this.footnote = value;
    }

    /// <summary>
    /// This record has the same format version and kind as ListRecordBundle; only the signature
    /// code tells the two apart.
    /// </summary>
    public override ushort SignatureCode => 65287;

    public override ushort FormatVersion => 2;

    public override byte RecordKind => 255;

    /// <summary>
    /// A constant hash keeps equal bundles on equal hash codes regardless of their parts.
    /// </summary>
    public override int GetHashCode() => 0;

    public override bool Equals(object a)
    {
      if (a == null)
        return false;
      // Only an exact RecordBundle is compared part by part; an instance of a subclass goes to
      // base.Equals.
      if (a.GetType() == typeof (RecordBundle))
      {
        RecordBundle other = (RecordBundle) a;
        // Seven parts use their own Equals, while extra is compared through c; evaluation stops at
        // the first false.
        return this.primary.Equals((object) other.primary) && this.secondary.Equals((object) other.secondary) && this.tertiary.Equals((object) other.tertiary) && this.quaternary.Equals((object) other.quaternary) && this.index.Equals((object) other.index) && this.table.Equals((object) other.table) && this.extra.c(other.extra) && this.footnote.Equals((object) other.footnote);
      }
      return base.Equals(a);
    }

    public static bool operator ==(RecordBundle a, RecordBundle b)
    {
      if ((object) a == null)
      {
        // Two nulls are equal and a single null is not. Two non-null bundles defer to a.Equals(b).
        if ((object) b == null)
          return true;
      }
      return (object) a != null && a.Equals((object) b);
    }

    public static bool operator !=(RecordBundle a, RecordBundle b) => !(a == b);
    Sequence primary;
    Marker quaternary;
    Sequence tertiary;
    Marker secondary;
    Cursor index;
    Cursor table;
    Bundle extra;
    Footer footnote;
  }
}
#pragma warning restore CS1591
