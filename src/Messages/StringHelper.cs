using System;
using System.Xml.Serialization;

namespace Messages
{
	//////////////////////////////////////////////////////////////////
	// StringHelper
	//////////////////////////////////////////////////////////////////
	/// <summary>
	/// The class StringHelper holds 
	/// helper functions for the StringValueBase class.
	/// </summary>
	/// 
	internal class StringHelper
	{
		#region public functions
		
		/// <summary>
		/// conversion function
		/// </summary>
		/// <param name="strConversion">string with separators</param>
		/// <param name="strSeparators">delimiters withour separators</param>
		/// <returns>string array of values</returns>
		public static string[] SplitNonEmpty(string strConversion, string[] strSeparators)
		{
			// Null and empty input both return null rather than an empty array, so callers must
			// check for null.
			if (String.IsNullOrEmpty(strConversion)) return null;
			// Empty pieces between adjacent separators are dropped, so "a,,b" split on "," yields
			// two items.
			return strConversion.Split( strSeparators, StringSplitOptions.RemoveEmptyEntries);	
		}
		#endregion
	}
}
