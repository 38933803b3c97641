/*
 * Wraps one ItemList of ScoreRangePair values as a binary record under wire id 6929. Write hands
 * the whole list to ItemList.Write, and Read rebuilds it through TypeCodes.ReadInstance, then sets
 * Kind to Loaded, or to Faulted before rethrowing.
 */
using System;
using System.IO;

namespace Messages
{
  [Root]
  class GroupListMessage : BinaryRecord
  {
    private ItemList<ScoreRangePair> items;
    public const ushort TypeId = 6929;

    public GroupListMessage()
    {
      this.items = new ItemList<ScoreRangePair>();
    }

    public GroupListMessage(ItemList<ScoreRangePair> items)
    {
      this.items = items;
    }

    /// <summary>
    /// Exposes the list as an array through casts; the setter swaps in a new list rather than
    /// editing the old one.
    /// </summary>
    public ScoreRangePair[] Items
    {
      get => (ScoreRangePair[]) this.items;
      set => this.items = (ItemList<ScoreRangePair>) value;
    }

    public override ushort WireId => TypeId;

    public override ushort PayloadSize => 1;

    public override byte Version => 27;

    /// <summary>
    /// Always 0, so equal messages share a hash code.
    /// </summary>
    public override int GetHashCode() => 0;

    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      // Exact type only; anything else goes to base.Equals.
      if (obj.GetType() == typeof (GroupListMessage))
      {
        GroupListMessage other = (GroupListMessage) obj;
        if (!this.items.IsEqualTo(other.items))
          return false;
        return true;
      }
      return base.Equals(obj);
    }

    public static bool operator ==(GroupListMessage left, GroupListMessage right)
    {
      if ((object) left == null && (object) right == null)
        return true;
      // Both null is true, a null left alone false; otherwise Equals decides.
      return (object) left != null && left.Equals(right);
    }

    public static bool operator !=(GroupListMessage left, GroupListMessage right) => !(left == right);

    public override void Write(BinaryWriter writer)
    {
      try
      {
        this.items.Write(writer);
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
        TypeCodes.ReadInstance<ItemList<ScoreRangePair>>(reader, out this.items);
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
