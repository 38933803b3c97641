using System.ComponentModel;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// Class ValueTypeConverter
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class ValueTypeConverter is the type converter of the parameter types.
	/// </summary>
	internal class ValueTypeConverter : TypeConverter
	{
	}
}
