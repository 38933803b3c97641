using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Defines the internal storage management properties.
    /// </summary>
    public class ManagementInternalStorage : IManagementInternalStorage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ManagementInternalStorage"/> class.
        /// </summary>
        public ManagementInternalStorage()
        {
            // Empty folder means the instrument picks its local mapping folder; NextScanName stays
            // null, so the instrument generates the file name.
            InstrumentFileFolder = string.Empty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ManagementInternalStorage"/> class.
        /// </summary>
        /// <param name="scanFileFolder">The folder to store the scan file.</param>
        /// <param name="nextScanName">The next scan name.</param>
        public ManagementInternalStorage(string scanFileFolder, string nextScanName)
        {
            // Stored unchecked; an empty string keeps the scan in the instrument's local mapping
            // folder.
            InstrumentFileFolder = scanFileFolder;
            // Fixed for this instance since the property has no setter; a name that already exists
            // overwrites that scan file.
            NextScanName = nextScanName;
        }

        /// <summary>
        /// <see cref="IScanManagement.ScanManageType">Inherited</see>
        /// </summary>
        public ScanManageType ScanManageType => ScanManageType.InternalStorage;

        /// <summary>
        /// <see cref="IScanManagement.IsScanDistanceScaleSupported">Inherited</see>
        /// </summary>
        public bool IsScanDistanceScaleSupported => false;

        /// <summary>
        /// <see cref="IScanManagement.ScanDistanceScale">Inherited</see>
        /// </summary>
        public double ScanDistanceScale { get; set; }

        /// <summary>
        /// Gets or sets the scan file folder.
        /// Value = string.Empty, the scan file will be saved at the instrument local mapping f
        /// older. Value = NOT empty, the scan file will be saved at <paramref
        /// name="InstrumentFileFolder" />.
        /// </summary>
        public string InstrumentFileFolder { get; set; }

        /// <summary>
        /// Gets the name of the next scan.
        /// No value, the instrument will generate a scan file name.
        /// DateTime.Now.ToString("yyyyMMdd-HHmmss")
        /// Value, the instrument will apply the name <paramref name="NextScanName"/> for
        /// the next scan file.
        /// Duplicated name will overwrite the existing scan file.
        /// </summary>
        public string NextScanName { get; }
    }
}
