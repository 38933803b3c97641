using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Abstract base class for values of selection mode Two.
	/// </summary>
	/// <typeparam name="T">Type of value read by this class; implementation dependent.</typeparam>
	internal abstract class ReadableValue<T> : ClassifiedValue, IIndexedValue, IValueMarker
	{
		public ReadableValue() {}
		
		/// <summary>
		/// Fixes the selection mode at Two for every subclass.
		/// </summary>
		[Browsable(false)]
		public override SelectionMode Address { get { return SelectionMode.Two; } }

		/// <summary>
		/// TypeCodes fills v through the out parameter, and the result is returned unchanged.
		/// </summary>
		public static T Read(BinaryReader reader)
		{
			T v;
			TypeCodes.ReadInstance(reader, out v);
			return v;
		}
	}
}
