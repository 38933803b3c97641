using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Abstract base class for items on the primary channel.
	/// </summary>
	/// <typeparam name="T">Type of value read by this class; implementation dependent.</typeparam>
	internal abstract class ValueKindOne<T> : TypedItem
	{
		/// <summary>
		/// Shares mode Three with ValueKindTwo. Only Mode tells the two apart.
		/// </summary>
		[Browsable(false)]
		public override SelectionMode Address {get { return SelectionMode.Three; }}
		public override ChannelFlags Mode { get { return ChannelFlags.Primary; } }

		/// <summary>
		/// TypeCodes reads the instance into v, and it is returned as read.
		/// </summary>
		public static T Read(BinaryReader reader)
		{
			T v;
			TypeCodes.ReadInstance(reader, out v);
			return v;
		}

		protected ValueKindOne() {}
	}
}
