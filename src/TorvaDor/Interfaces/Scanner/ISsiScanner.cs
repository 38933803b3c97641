using System;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Point;

// Interface for scanning
namespace TorvaDor.Interfaces.Scanner
{
    /// <summary>
    /// Defines the interface for <see cref="ISsiScanner.ScanningState"/>.
    /// </summary>
    public enum ScanState
    {
        /// <summary>
        /// Scanner is idle.
        /// </summary>
        Idle,

        /// <summary>
        /// Scanner is starting.
        /// </summary>
        Starting,

        /// <summary>
        /// Scanner is scanning.
        /// </summary>
        Running,

        /// <summary>
        /// Scanner is post-processing (i.e. data linking).
        /// </summary>
        PostProcessing,

        /// <summary>
        /// Scanner is suspending.
        /// </summary>
        Suspending,

        /// <summary>
        /// Scanner is suspended.
        /// </summary>
        Suspended,

        /// <summary>
        /// Scanner is resuming.
        /// </summary>
        Resuming,

        /// <summary>
        /// Scanner is stopping.
        /// </summary>
        Stopping,

        /// <summary>
        /// Scan is complete.
        /// </summary>
        ScanComplete,

        /// <summary>
        /// Scan was aborted.
        /// </summary>
        Aborted,

        /// <summary>
        /// Scan failed.
        /// </summary>
        Error,

        /// <summary>
        /// Scanner is busy.
        /// </summary>
        Busy,

        /// <summary>
        /// Scanner is being configured.
        /// </summary>
        ConfigurationOnGoing,

        /// <summary>
        /// Scanner is pausing by stopping the correlation.
        /// </summary>
        PausingByStoppingCorrelation,

        /// <summary>
        /// Scanner is running, a cancel is pending.
        /// </summary>
        RunningCanceled,

        /// <summary>
        /// Scanner is aborting an image capture.
        /// </summary>
        AbortingImageCapture,

        // Names of the other interface versions for the same states.
        Stopped = Idle,
        ScanPreparing = Starting,
        ScanRunning = Running,
        Scanning = Running,
        ScanFinishing = PostProcessing,
        ScanSuspended = Suspended,
        Paused = Suspended,
        ScanResuming = Resuming
    }

    /// <summary>
    /// Describes the interface <see cref="ISsiScanner" />.
    /// </summary>
    public interface ISsiScanner : ISsiInterface
    {
        /// <summary>
        /// The Scanner ScanData event handler, invoked when scanner event occur.
        /// </summary>
        event EventHandler<ScanDataEventArgs> ScanData;

        /// <summary>
        /// The Scanner ScanProgress event handler, invoked when scanner event occur.
        /// </summary>
        event EventHandler<ScanProgressEventArgs> ScanProgress;

        /// <summary>
        /// The Scanner StateChanged event handler, invoked when scanner event occur.
        /// </summary>
        event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

        /// <summary>
        /// The Scanner ScanFile event handler, invoked when scan file generated.
        /// </summary>
        event EventHandler<ScanFileEventArgs> ScanFile;

        /// <summary>
        /// The InstrumentMovedSinceLastScan event handler, invoked when the instrument moved since the last scan.
        /// </summary>
        event EventHandler<EventArgs> InstrumentMovedSinceLastScan;

        /// <summary>
        /// Gets scanning state.
        /// </summary>
        ScanState ScanningState { get; }

        /// <summary>
        /// Starts scanning
        /// </summary>
        /// <param name="scanParameter">parameter for scanning</param>
        void StartScan(IScanParameter scanParameter);

        /// <summary>
        /// Starts scanning asynchronously
        /// </summary>
        /// <param name="scanParameter">parameter for scanning</param>
        /// <param name="callback">callback</param>
        /// <param name="state">user state</param>
        /// <returns> Async result</returns>
        IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback, object state);

        /// <summary>
        /// Starts scanning asynchronously
        /// </summary>
        /// <param name="scanParameter">parameter for scanning</param>
        /// <param name="callback">callback</param>
        /// <returns> Async result</returns>
        IAsyncResult BeginStartScan(IScanParameter scanParameter, AsyncCallback callback);

        /// <summary>
        /// Ends scanning asynchronously
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents an asynchronous scanning task which was returned by the call to BeginStartScan.</param>
        void EndStartScan(IAsyncResult asyncResult);

        /// <summary>
        /// Stops scanning 
        /// </summary>
        void StopScan();

        /// <summary>
        /// Stops scanning asynchronously
        /// </summary>
        /// <param name="callback">callback</param>
        /// <param name="state">user state</param>
        /// <returns> Async result</returns>
        IAsyncResult BeginStopScan(AsyncCallback callback, object state);

        /// <summary>
        /// Stops scanning asynchronously
        /// </summary>
        /// <param name="callback">callback</param>
        /// <returns> Async result</returns>
        IAsyncResult BeginStopScan(AsyncCallback callback);

        /// <summary>
        /// Ends scanning stopping
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents an asynchronous scanning stop task which was returned by the call to BeginStopScan</param>
        void EndStopScan(IAsyncResult asyncResult);

        /// <summary>
        /// Suspends scanning 
        /// </summary>
        void SuspendScan();

        /// <summary>
        /// Suspends scanning asynchronously
        /// </summary>
        /// <param name="callback">callback</param>
        /// <param name="state">user state</param>
        /// <returns> Async result</returns>
        IAsyncResult BeginSuspendScan(AsyncCallback callback, object state);

        /// <summary>
        /// Suspends scanning asynchronously
        /// </summary>
        /// <param name="callback">callback</param>
        /// <returns> Async result</returns>
        IAsyncResult BeginSuspendScan(AsyncCallback callback);

        /// <summary>
        /// Ends scanning suspension
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents an asynchronous scanning suspension task which was returned by the call to BeginSuspendScan</param>
        void EndSuspendScan(IAsyncResult asyncResult);

        /// <summary>
        /// Resumes scanning suspension 
        /// </summary>
        void ResumeScan();

        /// <summary>
        /// Resumes scanning suspension asynchronously
        /// </summary>
        /// <param name="callback">callback</param>
        /// <param name="state">user state</param>
        /// <returns> Async result</returns>
        IAsyncResult BeginResumeScan(AsyncCallback callback, object state);

        /// <summary>
        /// Resumes scanning suspension asynchronously
        /// </summary>
        /// <param name="callback">callback</param>
        /// <returns> Async result</returns>
        IAsyncResult BeginResumeScan(AsyncCallback callback);

        /// <summary>
        /// Ends scanning resumption
        /// </summary>
        /// <param name="asyncResult">The IAsyncResult that represents an asynchronous scanning resumption task which was returned by the call to BeginResumeScan</param>
        void EndResumeScan(IAsyncResult asyncResult);

        /// <summary>
        /// Creates object of IScanParameter
        /// </summary>
        /// <returns>Object of IScanParameter</returns>
        IScanParameter CreateScanParameter();
    }
}
