/*
 * Reports whether the native Yuma2Api.dll status query returns success.
 */
using System;
using System.Runtime.InteropServices;

// ReSharper disable once CheckNamespace
namespace TorvaDor
{
    internal static class BrimetoRt71GApi
    {
        [DllImport("Yuma2Api.dll")]

        private static extern BrimetoError QueryXBayStatus(out byte byteStatus);

        internal static bool IsRunningOnYuma2()
        {
            try
            {
                // Any exception, such as a missing DLL or entry point, gives false instead of
                // propagating.
                return QueryXBayStatus(out var unused) == BrimetoError.BrimetoErrorSuccess;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private enum BrimetoError
        {
            BrimetoErrorSuccess = 0,
        };
    }
}
