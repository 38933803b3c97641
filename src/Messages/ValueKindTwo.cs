using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Abstract base class for items on the secondary channel.
	/// </summary>
	/// <remarks>
	/// Do not derive from this class, not part of public API.
	/// </remarks>
	/// <typeparam name="T">Type of value read by this class; implementation dependent.</typeparam>
	internal abstract class ValueKindTwo<T> : TypedItem
	{
		/// <summary>
		/// Same mode Three as ValueKindOne. Mode below is what separates primary from secondary
		/// items.
		/// </summary>
		[Browsable(false)]
		public override SelectionMode Address { get { return SelectionMode.Three; } }
		public override ChannelFlags Mode { get { return ChannelFlags.Secondary; } }

		/// <summary>
		/// TypeCodes reads the instance into v, and it is returned as read.
		/// </summary>
		public static T Read(BinaryReader reader)
		{
			T v;
			TypeCodes.ReadInstance(reader, out v);
			return v;
		}

		protected ValueKindTwo() {}
	}
}
