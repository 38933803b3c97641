using System.ComponentModel;
using System.IO;

namespace Messages
{
	/// <summary>
	/// Abstract base class for values of selection mode One.
	/// </summary>
	/// <typeparam name="T">Type of value read by this class; implementation dependent.</typeparam>
	internal abstract class ValueRecord<T> : ClassifiedValue, CommandBase, IValueMarker
	{
		/// <summary>
		/// Fixes the selection mode at One for every subclass.
		/// </summary>
		[Browsable(false)]
		public override SelectionMode Address { get { return SelectionMode.One; } }

		/// <summary>
		/// Reading is delegated to SerializableObject rather than TypeCodes, unlike the other value
		/// bases.
		/// </summary>
		public static T Read(BinaryReader reader)
		{
			return SerializableObject.Read<T>(reader);
		}
		
		protected ValueRecord() {}
	}
}
