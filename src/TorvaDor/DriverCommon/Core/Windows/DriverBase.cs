namespace TorvaDor.DriverCommon.Core.Windows
{
    using System;
    using System.Reflection;

    public abstract class DriverBase : global::TorvaDor.DriverCommon.DriverBase
    {        
        /// <summary>
        /// True when running as a 64 bit process
        /// </summary>
        private static readonly bool Is64BitProcess = IntPtr.Size == 8;

        /// <summary>
        /// Initializes a new instance of the <see cref="DriverBase"/> class.
        /// </summary>
        /// <param name="license">
        /// Driver License
        /// </param>
        protected DriverBase(IApplicationLicense license)
            : base(license)
        {
            // Native helpers sit in an x64 or x86 folder beside the driver assembly, chosen by the
            // bitness of this process.
            string directory = System.IO.Path.GetDirectoryName(Assembly.GetAssembly(this.GetType()).Location);

            if (null != directory)
            {
                string driversPath = System.IO.Path.Combine(directory, Is64BitProcess ? "x64" : "x86");

                string path = System.Environment.GetEnvironmentVariable("Path");

                // The contains check stops repeated driver construction from adding the same
                // folder again and again. Only this process's Path changes, so native loads
                // anywhere in the process can find the helpers.
                if (null == path || !path.Contains(driversPath))
                {
                    System.Environment.SetEnvironmentVariable("Path", path + ";" + driversPath, EnvironmentVariableTarget.Process);
                }
            }
        }
    }
}
