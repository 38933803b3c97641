namespace Messages
{
	/// <summary>
	/// Abstract base class for values that carry a descriptor.
	/// </summary>
	internal abstract class ClassifiedValue : ValueWrapper
	{
		/// <summary>
		/// Descriptor that classifies the held value. Each subclass supplies its own.
		/// </summary>
		public abstract UInt16Value Descriptor { get; }

		protected ClassifiedValue() {}
	}
}
