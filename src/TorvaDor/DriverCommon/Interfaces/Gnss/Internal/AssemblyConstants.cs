/*
 * Holds assembly metadata strings as compile-time constants that are visible only inside this
 * assembly.
 */
using System;

namespace TorvaDor.DriverCommon.Interfaces.Gnss.Internal
{
	internal static class AssemblyConstants
	{
		internal const string Company = "Brimeto Inc.";

		internal const string Product = "Brimeto Precision SDK";

		internal const string Copyright = "Copyright (c) 2020, Brimeto Inc.";

		/// <summary>
		/// Version and FileVersion carry the same value, so a change to one should be matched in
		/// the other.
		/// </summary>
		internal const string Version = "2021.0.432.22505";

		internal const string FileVersion = "2021.0.432.22505";
	}
}
