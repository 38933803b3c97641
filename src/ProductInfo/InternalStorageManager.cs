/*
 * Adapts an internal-storage scan management proxy to IManagementInternalStorage and passes each
 * call straight through without keeping state of its own. Like the external-storage adapter, it
 * moves strings across the proxy as Base64 of their UTF-8 bytes. The next scan name can only be
 * read here.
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
    internal class InternalStorageManager : IManagementInternalStorage
    {
        private readonly IManagementInternalStorageProxy proxy;

        public InternalStorageManager(IManagementInternalStorageProxy proxy)
        {
            this.proxy = proxy;
        }

        #region interfaces

        #region IScanManagement

        /// <summary>
        /// Get interface type.
        /// </summary>
        /// <remarks>
        /// <see cref ="ScanManageType"/>
        /// </remarks>
        public ScanManageType ScanManageType
        {
            get { return ScanManageType.InternalStorage; }
        }

        #endregion

        #region IManagementInternalStorage

        /// <summary>
        /// File folder for scan instrument files used when internal storage is selected.
        /// </summary>
        public string InstrumentFileFolder
        {
            get
            {
                // Read live from the proxy on each get; invalid Base64 from the proxy makes
                // Convert.FromBase64String throw FormatException.
                return Encoding.UTF8.GetString(Convert.FromBase64String(proxy.getInstrumentFileFolderBase64()));
            }
            set
            {
                // Encoded to UTF-8 and then Base64, so the proxy receives only ASCII text; a null
                // value throws in GetBytes.
                proxy.setInstrumentFileFolderBase64(Convert.ToBase64String(Encoding.UTF8.GetBytes(value)));
            }
        }

        /// <summary>
        /// The name of the next scan.
        /// </summary>
        public string NextScanName
        {
            get
            {
                // Queried from the proxy on every read, so two reads can differ if the proxy's
                // next name changes between them.
                return Encoding.UTF8.GetString(Convert.FromBase64String(proxy.getNextScanNameBase64()));
            }
        }

        #endregion

        #endregion IInterfaces implementation
    }
}
