/*
 * Loads native libraries by bare name from one configured directory and keeps each handle in a
 * dictionary keyed by that name, so UnLoadLib can free it later. A single shared instance is
 * reached through Instance and created on first access. LibDir must be set before LoadLib is
 * called. LoadLib builds the path from the directory, a backslash, the name and .dll, throws if
 * the file is missing or the load fails, and otherwise records the handle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace TorvaDor.DriverManagement.Windows
{
    public class DependencyLoader
    {
        [DllImport("Kernel32.dll", EntryPoint = "FreeLibrary")]
        private static extern bool FreeLibrary(IntPtr libHandle);
        [DllImport("Kernel32.dll", EntryPoint = "LoadLibrary")]
        private static extern IntPtr LoadLibrary(string libName);
        private const int NumberOfFunctionParameters = 2;
        private static DependencyLoader _dependencyLoader;
        private string _libDir;
        private readonly Dictionary<string, IntPtr> _libraryPointers = new Dictionary<string, IntPtr>();

        public static DependencyLoader Instance
        {
            get
            {
                if (_dependencyLoader == null)
                {
                    _dependencyLoader = new DependencyLoader();
                }

                return _dependencyLoader;
            }
        }

        public string LibDir
        {
            get
            {
                return _libDir;
            }

            set
            {
                _libDir = value;
            }
        }

        public IntPtr LoadLib(string libName)
        {
            IntPtr nativeLibrary;

            if (String.IsNullOrEmpty(LibDir))
            {
                throw new Exception("LibDir not set");
            }

            // Example: with LibDir C:\libs and libName foo, fileName is foo.dll and path is
            // C:\libs\foo.dll, so libName must be given without its extension.
            string fileName = string.Format("{0}.dll", libName);
            string path = LibDir + @"\" + fileName;
            if (!File.Exists(path))
            {
                throw new Exception(string.Format("File {0} not found in {1}", fileName, LibDir));
            }
            else
            {
                // A failed load throws; otherwise the handle is returned and stored as it is.
                nativeLibrary = LoadLibrary(path);
                if (nativeLibrary == IntPtr.Zero)
                {
                    throw new Exception(string.Format("File {0} could not be loaded from {1}", fileName, LibDir));
                }
                // Keyed by the name exactly as passed, so loading the same name again replaces the
                // stored handle with the new one.
                _libraryPointers[libName] = nativeLibrary;
                return nativeLibrary;
            }
        }

        public void UnLoadLib(string libName)
        {
            // The default string comparer is case-sensitive, so a name that was never loaded, or
            // was loaded with different casing, is ignored.
            if (_libraryPointers.ContainsKey(libName))
            {
                FreeLibrary(_libraryPointers[libName]);
            }
        }
    }
}
