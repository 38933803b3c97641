/*
 * Reports whether a native status call succeeds, treating any exception, including a missing DLL
 * or entry point, as unavailable; the status byte is discarded.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;

namespace Messages;

internal static class XBayStatusQuery
{
	private enum XBayStatus
	{
		Ok = 0
	}

	[DllImport("Yuma2Api.dll", EntryPoint = "QueryXBayStatus")]
	private static extern XBayStatus QueryXBayStatus(out byte xBayStatus);

	internal static bool IsXBayAvailable()
	{
		try
		{
			if (QueryXBayStatus(out var _) == XBayStatus.Ok)
			{
				return true;
			}
			return false;
		}
		catch (Exception)
		{
			return false;
		}
	}
}
