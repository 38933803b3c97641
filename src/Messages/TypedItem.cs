namespace Messages
{
	/// <summary>
	/// Abstract base class for items that carry channel flags.
	/// </summary>
	internal abstract class TypedItem : ValueWrapper, ITypedItem, IValueMarker
	{
		/// <summary>
		/// Channel the item travels on. The two concrete bases fix it to Primary or Secondary.
		/// </summary>
		public abstract ChannelFlags Mode { get; }

		protected TypedItem() {}
	}
}
