using TorvaDor.Interfaces.Scanner;

namespace TorvaDor.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Defines the external storage management properties.
    /// </summary>
    public class ManagementExternalStorage : IManagementExternalStorage
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ManagementExternalStorage"/> class with the
        /// instrument's local mapping folder and no scan limit.
        /// </summary>
        public ManagementExternalStorage()
            : this(string.Empty, null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ManagementExternalStorage"/> class.
        /// </summary>
        /// <param name="scanFileFolder">The folder to store the scan file.</param>
        /// <param name="scanLimit">The scan limit.</param>
        public ManagementExternalStorage(string scanFileFolder, ScanLimit scanLimit)
        {
            // The folder is stored as given; an empty string sends the scan to the instrument's
            // local mapping folder, not to an external path.
            ScanFileFolder = scanFileFolder;
            // The limit is kept as passed; nothing here checks it against the folder or the
            // instrument.
            ScanLimit = scanLimit;
        }

        /// <summary>
        /// <see cref="IScanManagement.ScanManageType">Inherited</see>
        /// </summary>
        public ScanManageType ScanManageType => ScanManageType.ExternalStorage;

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
        /// Value = string.Empty, the scan file will be saved at the instrument local mapping folder.
        /// Value = NOT empty, the scan file will be saved at <paramref name="ScanFileFolder"/>
        /// </summary>
        public string ScanFileFolder { get; set; }

        /// <summary>
        /// Gets or sets the scan limit.
        /// </summary>
        public ScanLimit ScanLimit { get; set; }
    }
}
