using System;
using System.Collections.Generic;
using TorvaDor.Interfaces.Files;
using TorvaDor.Interfaces.Utilities.Frame;

namespace TorvaDor.Interfaces.Scanner
{
    using TorvaDor.Interfaces.Scanner.Points;
    using TorvaDor.Interfaces.Utilities.Types;

    /// <summary>
    /// Define the interface for <see cref="ScanManageType"/>
    /// </summary>
    public enum ScanManageType 
    {
        /// <summary>
        /// Internal storage
        /// </summary>
        InternalStorage,

        /// <summary>
        /// External storage
        /// </summary>
        ExternalStorage,

        // Names of the other interface versions for the same types.
        StorageInternal = InternalStorage,
        ManagedExternal = ExternalStorage,
        UsingExternalStorage = ExternalStorage
    }

    /// <summary>
    /// Interface of management
    /// </summary>
    public interface IScanManagement 
    {
        /// <summary>
        /// Gets Scan manage type
        /// </summary>
        ScanManageType ScanManageType { get;}
    }

    /// <summary>
    /// Interface of scan storage
    /// </summary>
    public interface IManagementExternalStorage : IScanManagement
    {
        /// <summary>
        /// Gets or sets scan File Folder
        /// </summary>
        string ScanFileFolder { get; set; }

        /// <summary>
        /// Gets or sets the distance limits of the points written to the scan file.
        /// </summary>
        ScanLimit ScanLimit { get; set; }
    }

    /// <summary>
    /// Interface of scan internal storage
    /// </summary>
    public interface IManagementInternalStorage : IScanManagement
    {
        /// <summary>
        /// Gets or sets instrument File folder
        /// </summary>
        string InstrumentFileFolder { get; set; }

        /// <summary>
        /// Gets the name of the next scan
        /// </summary>
        string NextScanName { get; }
    }

    /// <summary>
    /// Interface for scan file download
    /// </summary>
    public interface IDownloadOption 
    {
        /// <summary>
        /// Gets or sets a value indicating whether automatic download is enabled
        /// </summary>
        bool AutoDownloadFile { get; set; }

        /// <summary>
        /// Gets or sets file folder of downloaded File
        /// </summary>
        string DownloadFileFolder { get; set; }
    }

    /// <summary>
    /// Interface of scanning parameter
    /// </summary>
    public interface IScanParameter
    {
        /// <summary>
        /// Gets or sets the resolution of the scan parameter.
        /// </summary>
        IScanResolution Resolution { get; set; }

        /// <summary>
        /// Gets or sets the frame of the scanning.
        /// If set is changed (ex. closed/opened) by user between 2 scannings,
        /// caller should load the same frame set which was used in last scanning, and set this frame.
        /// </summary>
        IFrame Frame { get; set; }

        /// <summary>
        /// Gets or sets the scan point format type.
        /// </summary>
        PointFormatType PointFormatType { get; set; }

        /// <summary>
        /// Gets or sets the scan manage type.
        /// </summary>
        IScanManagement Manager { get; set; }

        /// <summary>
        /// Gets the supported scan resolution types.
        /// </summary>
        /// <returns>
        /// resolution types. 
        /// </returns>
        IEnumerable<ResolutionType> ListAllScanResolutionTypes();

        /// <summary>
        /// Create an instance by manage type.
        /// </summary>
        /// <param name="manageType">Manage Type.</param>
        /// <returns>
        /// An instance of IScanManagement.
        /// </returns>
        IScanManagement CreateScanManager(ScanManageType manageType);

        /// <summary>
        /// Gets the supported scan manage types.
        /// </summary>
        /// <returns>
        /// manage types. 
        /// </returns>
        IEnumerable<ScanManageType> ListSupportedScanManageTypes();

        /// <summary>
        /// Create an instance by resolution type.
        /// </summary>
        /// <param name="resolutionType">Scan resolution type.</param>
        /// <returns>
        /// An IScanResolution instance.
        /// </returns>
        IScanResolution CreateScanResolution(ResolutionType resolutionType);

        /// <summary>
        /// List all supported frame types
        /// </summary>
        /// <returns>
        /// A collection of supported frame types.
        /// </returns>
        IEnumerable<FrameType> ListAllFrameTypes();

        /// <summary>
        /// Create instance of IFrame by type
        /// </summary>
        /// <param name="scanFrameType">frame type</param>
        /// <returns>
        /// located frame of scanning
        /// </returns>
        IFrame CreateScanFrame(FrameType scanFrameType);

        /// <summary>
        /// Gets all the supported point type
        /// </summary>
        /// <returns>
        /// A collection of supported point type
        /// </returns>
        IEnumerable<PointFormatType> ListAllPointFormatTypes();

        /// <summary>
        /// Begin Estimate time of scanning, non-locking.
        /// </summary>
        /// <param name="callback">An optional asynchronous callback, to be called when the estimation is complete.</param>
        /// <param name="state"> A user-provided object that distinguishes this particular asynchronous estimation request from other requests.</param>
        /// <returns>
        /// An IAsyncResult instance .
        /// </returns>
        IAsyncResult BeginEstimateScan(AsyncCallback callback, object state);

        /// <summary>
        /// End estimating time of upcoming scanning, blocking.
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents the pending asynchronous operation.</param>
        /// <returns>The scan estimate.</returns>
        IScanEstimate EndEstimateScan(IAsyncResult asyncResult);

        /// <summary>
        /// Estimate time of scanning, blocking.
        /// </summary>
        /// <returns>The scan estimate.</returns>
        IScanEstimate EstimateScan();

        /// <summary>
        /// Save parameter to dedicated place.
        /// </summary>
        /// <returns>true if saving successfully.</returns>
        bool SaveParameter();
    }
}
