using GARTEBEX.InstrumentControl.Unit.Frame;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    /// <summary>
    /// Controls the scanning part of the instrument: it builds frames, starts, suspends, resumes
    /// and stops a scan, and reports scan points and state changes.
    /// </summary>
    public interface IScanUnitControl : IUnitControl, IDisposable
    {
        #region Properties

        /// <summary>
        /// Transitional values can be seen here while a command is in progress.
        /// </summary>
        ScanState ScanState { get; }

        #endregion

        #region Method

        /// <summary>
        /// The frame factories let callers build frames without knowing the concrete types, so pass
        /// the result to StartScan or Estimate. Check IsSupported(FrameType) first.
        /// </summary>
        IRectangularFrame CreateRectangularFrame();
        IPolygonalFrame CreatePolygonalFrame();
        IRingFrame CreateRingFrame();
        IDomeFrame CreateDomeFrame();
        IGroundFrame CreateGroundFrame();

        /// <summary>
        /// Starts the scan.
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="density"></param>
        /// <returns>True if the scan is successfully started, otherwise false.</returns>
        bool StartScan(IFrame frame, DensityType density);

        /// <summary>
        /// Starts the scan.
        /// </summary>
        /// <param name="frame"></param>
        /// <param name="density"></param>
        /// <returns>True if the scan is successfully started, otherwise false.</returns>
        Task<bool> StartScanAsync(IFrame frame, DensityType density);

        /// <summary>
        /// Stops the scan.
        /// </summary>
        /// <returns>True if the scan is successfully stopped, otherwise false.</returns>
        bool StopScan();

        /// <summary>
        /// Stops the scan.
        /// </summary>
        /// <returns>True if the scan is successfully stopped, otherwise false.</returns>
        Task<bool> StopScanAsync();

        /// <summary>
        /// Suspends the scan at the next point.
        /// </summary>
        /// <returns>True if the scan is successfully suspended, otherwise false.</returns>
        bool SuspendScan();

        /// <summary>
        /// Suspends the scan at the next point.
        /// </summary>
        /// <returns>True if the scan is successfully suspended, otherwise false.</returns>
        Task<bool> SuspendScanAsync();

        /// <summary>
        /// Resumes the suspended scan.
        /// </summary>
        /// <returns>True if the scan is successfully resumed, otherwise false.</returns>
        bool ResumeScan();

        /// <summary>
        /// Resumes the suspended scan.
        /// </summary>
        /// <returns>True if the scan is successfully resumed, otherwise false.</returns>
        Task<bool> ResumeScanAsync();

        /// <summary>
        /// Estimates a scan for the given frame and density without starting one, so a caller can
        /// judge its cost first.
        /// </summary>
        EstimateResult Estimate(IFrame frame, DensityType density);
        Task<EstimateResult> EstimateAsync(IFrame frame, DensityType density);

        bool IsSupported(FrameType frameType);
        IEnumerable<FrameType> ListSupportedFrameTypes();

        #endregion

        #region Events

        /// <summary>
        /// Listeners receive each ScanData produced while a scan runs.
        /// </summary>
        void RegisterEvent(Action<ScanData> eventAction);
        void UnregisterEvent(Action<ScanData> eventAction);

        /// <summary>
        /// With doInitNotify true, the listener is called at once with the current ScanState, so it
        /// needs no separate read of the property.
        /// </summary>
        void RegisterEvent(Action<ScanState> eventAction, bool doInitNotify = true);
        void UnregisterEvent(Action<ScanState> eventAction);

        #endregion
    }
}
