/*
 * Adapts an external-storage scan management proxy to IManagementExternalStorage and forwards
 * every read and write straight to the proxy without caching anything. Strings cross the proxy as
 * Base64 of their UTF-8 bytes. The distance limit is rebuilt between the .NET ScanLimit and
 * ScanLimitProxy types on each access.
 */
using System;
using System.Text;
using TorvaDor.DriverProxy.Common.Bridge;
using TorvaDor.DriverProxy.Scanner.Wrapper;
using TorvaDor.DriverCommon;
using TorvaDor.DriverCommon.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner;

namespace ProductInfo
{
    internal class ExternalStorageManager : IManagementExternalStorage
    {
        /// <summary>
        /// Set once by the constructor and kept for the object's lifetime; every property below
        /// calls through it.
        /// </summary>
        private readonly IManagementExternalStorageProxy proxy;

        public ExternalStorageManager(IManagementExternalStorageProxy proxy)
        { 
            this.proxy = proxy;
        }

        #region interfaces

        #region IScanManagement

        /// <summary>
        /// Get file save type/interface type.
        /// </summary>
        /// <remarks>
        /// <see cref ="ScanManageType"/>
        /// </remarks>
        public ScanManageType ScanManageType
        {
            get { return ScanManageType.ExternalStorage; }
        }

        #endregion

        #region IManagementExternalStorage

        /// <summary>
        /// File folder for scan files used when external storage is selected.
        /// </summary>
        public string ScanFileFolder
        {
            get
            {
                // Decodes the proxy's Base64 text back to UTF-8, so "c2Nhbg==" becomes "scan";
                // text that is not valid Base64 makes Convert.FromBase64String throw
                // FormatException.
                return Encoding.UTF8.GetString(Convert.FromBase64String(proxy.getScanFileFolderBase64()));
            }
            set
            {
                // Encoding the UTF-8 bytes as Base64 carries non-ASCII folder characters across
                // the proxy as plain ASCII; a null value makes Encoding.UTF8.GetBytes throw.
                proxy.setScanFileFolderBase64(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)));
            }
        }

        /// <summary>
        /// Distance limit for scan files
        /// </summary>
        /// <remarks>
        /// <see cref="ScanLimit"/>
        /// </remarks>
        public ScanLimit ScanLimit
        {
            get
            {
                // A fresh ScanLimit is built from the proxy on every get, so changing the returned
                // object does not reach the proxy; assign the property instead.
                ScanLimitProxy limitProxy = proxy.getScanLimit();
                return new ScanLimit(limitProxy.getMinimumDistance(),
                                        limitProxy.getMaximumDistance());
            }
            set
            {
                proxy.setScanLimit(new ScanLimitProxy(value.MinimumDistance,
                                                        value.MaximumDistance));
            }
        }

        #endregion

        #endregion IInterfaces implementation
    }
}
