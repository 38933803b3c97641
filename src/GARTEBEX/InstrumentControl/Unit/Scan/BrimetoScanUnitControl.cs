/*
 * Adapts the scanner interface obtained from a sensor (ISsiScanner) to IScanUnitControl. It builds
 * scan frames and scan parameters, starts, stops, suspends and resumes scans, estimates their
 * point count and time, and forwards point data and state changes to registered listeners. Driver
 * calls are Begin/End pairs. The blocking public methods take and wait on a slot keyed by
 * ControllerId through SemaphoreExtensions, and the completion callbacks, OnScanData and
 * OnScanStateChanged release that slot, so a successful call returns only after the driver has
 * answered. ScanState changes only through NotifyScanState. Dispose stops any active scan, drops
 * listeners and unhooks events before removing the unit from BrimetoInstrumentControl.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using GARTEBEX.Core;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Frame;

using TorvaDor;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.Utilities.Point;

namespace GARTEBEX.InstrumentControl.Unit.Scan
{
    /// <summary>
    /// トリンブル社スキャンユニット制御クラスです。
    /// </summary>
    public sealed class BrimetoScanUnitControl : BaseBrimetoInterfaceUnitControl, IScanUnitControl
    {
        #region static member

        /// <summary>
        /// 既に破棄済みのスキャンユニットに、アクセスすることがあった場合に使用するメッセージです。
        /// </summary>
        private const string AlreadyDisposed = "'Scan' unit is already disposed.";

        /// <summary>
        /// 計器未接続時に、機能の利用を試みた際に使用するメッセージです。
        /// </summary>
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Scan' unit)";

        /// <summary>
        /// フレームが利用不能な場合に表示するメッセージです。
        /// </summary>
        private const string NotSupportedFrameType = "{0} frame is not supported.";

        /// <summary>
        /// フレームが NULL の際に表示するメッセージです。
        /// </summary>
        private const string NullFrame = "The frame is not allowed NULL.";

        #endregion static member

        /// <summary>
        /// トリンブル社互換スキャンインターフェイス
        /// </summary>
        private ISsiScanner _ssiScanner;

        /// <summary>
        /// スキャン停止がコールされたかどうかを格納します。
        /// スキャンの再開のために利用されます。
        /// </summary>
        private bool _isStopCalled = false;

        /// <summary>
        /// スキャンにおける、初回の点群取得が完了されたかどうかを格納します。
        /// 点群取得の開始状態通知のために利用されます。
        /// </summary>
        private bool _isFirstDataReceived = false;

        /// <summary>
        /// ユニット制御Id
        /// 機能実行同期のために利用します。
        /// </summary>
        public string ControllerId { get; }

        /// <summary>
        /// ユニットタイプ
        /// </summary>
        public UnitType UnitType { get { return UnitType.Scan; } }

        /// <summary>
        /// スキャン状態
        /// </summary>
        public ScanState ScanState { get; private set; }

        /// <summary>
        /// 破棄に関する状態
        /// </summary>
        public bool Disposed { get; private set; }

        /// <summary>
        /// <see cref="ScanData"/> に対するビジターパターンコレクション
        /// </summary>
        private readonly List<Action<ScanData>> _scanDataEvents = new List<Action<ScanData>>();

        /// <summary>
        /// <see cref="ScanState"/> に対するビジターパターンコレクション
        /// </summary>
        private readonly List<Action<ScanState>> _scanStateEvents = new List<Action<ScanState>>();

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        private BrimetoScanUnitControl()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sensor">センサインターフェイス</param>
        /// <param name="controllerId">ユニット制御Id</param>
        internal BrimetoScanUnitControl(ISensor sensor, string controllerId)
        {
            // ControllerId keys every SemaphoreExtensions Wait and Release in this class, so the
            // callers and callbacks of one unit share a single slot.
            ControllerId = controllerId;
            // When the sensor offers no scanner interface, the constructor returns early. The unit
            // then has no event subscriptions and _ssiScanner stays null; Dispose checks for that
            // null before unhooking.
            _ssiScanner = sensor.GetInterface<ISsiScanner>();
            if (_ssiScanner == null)
            {
                return;
            }
            // Removing each handler before adding it keeps at most one subscription per handler on
            // this instance, so each scanner event reaches OnScanStateChanged and OnScanData once.
            _ssiScanner.ScanStateChanged -= OnScanStateChanged;
            _ssiScanner.ScanData -= OnScanData;
            _ssiScanner.ScanStateChanged += OnScanStateChanged;
            _ssiScanner.ScanData += OnScanData;
        }

        /// <summary>
        /// スキャンユニットのデストラクタ
        /// </summary>
        ~BrimetoScanUnitControl()
        {
            // The finalizer only schedules Dispose(false) on a pool task. Dispose(bool) does work
            // only when disposing is true, so this path changes no state.
            TaskPool.Run(() =>
            {
                Dispose(false);
            });
        }

        /// <summary>
        /// スキャンユニットを破棄します。
        /// </summary>
        public void Dispose()
        {
            // Dispose returns at once. The teardown runs on a TaskPool task and can spend several
            // waits bounded by StateChangeTimeout, so callers cannot assume the unit is stopped or
            // removed when this returns.
            TaskPool.Run(() =>
            {
                Dispose(true);
            });
        }

        /// <summary>
        /// スキャンユニットを破棄します。
        /// </summary>
        /// <param name="disposing">Dispose メソッドからの呼び出しかどうかを表す</param>
        private async void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Disposed)
                {
                    return;
                }
                // Disposed is set before any waiting, so a second Dispose returns above and
                // DisposedCheck rejects new public calls while teardown is still running.
                // StopScan(true) is used below because it skips that check.
                Disposed = true;
                if (IsActive)
                {
                    // A scan that is Running, TakingPicture or Starting gets a timed wait, bounded
                    // by StateChangeTimeout, on the Running predicate. After that wait,
                    // StopScan(true) is sent and handles whichever state the scan has reached,
                    // first waiting on any start that still holds the slot.
                    if (ScanState == ScanState.Running ||
                        ScanState == ScanState.TakingPicture ||
                        ScanState == ScanState.Starting)
                    {
                        await TaskExtensions.WaitInTimeout(() =>
                        {
                            return !(ScanState == ScanState.Running);
                        }, BrimetoDriver.StateChangeTimeout);
                        StopScan(true);
                    }
                    // This is tested again after the first block. A scan that was already
                    // Suspending or Suspended, or that the stop left there, gets its own timed
                    // wait and StopScan(true).
                    if (ScanState == ScanState.Suspended ||
                        ScanState == ScanState.Suspending)
                    {
                        await TaskExtensions.WaitInTimeout(() =>
                        {
                            return !(ScanState == ScanState.Suspended);
                        }, BrimetoDriver.StateChangeTimeout);
                        StopScan(true);
                    }
                }
                else if (!IsActive && ScanState != ScanState.Idle)
                {
                    // With the instrument gone, StopScan(true) cannot reach the driver. It only
                    // announces Canceled and then Idle locally, which brings ScanState back to
                    // Idle.
                    StopScan(true);
                }
                // This is the same "not yet Idle" predicate that OnBeginStopScanCompleted uses,
                // bounded by StateChangeTimeout. It runs before the listener lists are cleared, so
                // Idle notifications from the stop can still reach listeners.
                await TaskExtensions.WaitInTimeout(() =>
                {
                    return ScanState != ScanState.Idle;
                }, BrimetoDriver.StateChangeTimeout);
                // The lists are cleared under the same locks that OnScanData and NotifyScanState
                // hold while dispatching, so no dispatch is iterating them while they empty.
                lock (_scanDataEvents)
                {
                    _scanDataEvents.Clear();
                }
                lock (_scanStateEvents)
                {
                    _scanStateEvents.Clear();
                }
                // Both scanner events are unhooked before _ssiScanner is nulled, so no further
                // driver callbacks enter this instance. The null check covers a sensor that never
                // offered a scanner.
                if (_ssiScanner != null)
                {
                    _ssiScanner.ScanStateChanged -= OnScanStateChanged;
                    _ssiScanner.ScanData -= OnScanData;
                }
                _ssiScanner = null;
                // RemoveUnit runs last, after the scan has been stopped and the listeners dropped.
                BrimetoInstrumentControl.RemoveUnit(this);
                Log.Write(LogLevel.Info, "Scan's unit control disposed.");
            }
        }

        /// <summary>
        /// このインスタンスが破棄されているか、計器が未接続ではないかの確認
        /// </summary>
        /// <returns>機能呼び出しが可能な場合は true、不可能な場合は false</returns>
        private bool DisposedCheck()
        {
            // DisposedCheck gates the public operations. A disposed unit is reported before an
            // inactive instrument, and in both cases the check logs a warning and returns false
            // instead of throwing.
            if (Disposed)
            {
                Log.Write(LogLevel.Warning, AlreadyDisposed);
                return false;
            }
            if (!IsActive)
            {
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 利用環境から処理可能な矩形フレームインスタンスを作成します。
        /// </summary>
        /// <returns>矩形フレームインスタンス</returns>
        public IRectangularFrame CreateRectangularFrame()
        {
            // Each Create*Frame method follows the same path. It rejects a disposed or inactive
            // unit, then rejects a frame type the scanner's parameter does not list. Otherwise it
            // wraps a fresh scan parameter from the scanner in the matching Brimeto frame. A
            // rejection yields null, not an exception.
            if (!DisposedCheck() || !CheckSupported(FrameType.Rectangular))
            {
                return null;
            }
            return new BrimetoRectangularFrame(_ssiScanner.CreateScanParameter());
        }

        /// <summary>
        /// 利用環境から処理可能な走査範囲フレームインスタンスを作成します。
        /// </summary>
        /// <returns>走査範囲フレームインスタンス</returns>
        public IPolygonalFrame CreatePolygonalFrame()
        {
            if (!DisposedCheck() || !CheckSupported(FrameType.Polygonal))
            {
                return null;
            }
            return new BrimetoPolygonalFrame(_ssiScanner.CreateScanParameter());
        }

        /// <summary>
        /// 利用環境から処理可能なリングフレームインスタンスを作成します。
        /// </summary>
        /// <returns>リングフレームインスタンス</returns>
        public IRingFrame CreateRingFrame()
        {
            if (!DisposedCheck() || !CheckSupported(FrameType.Ring))
            {
                return null;
            }
            return new BrimetoRingFrame(_ssiScanner.CreateScanParameter());
        }

        /// <summary>
        /// 利用環境から処理可能なドームフレームインスタンスを作成します。
        /// </summary>
        /// <returns>ドームフレームインスタンス</returns>
        public IDomeFrame CreateDomeFrame()
        {
            if (!DisposedCheck() || !CheckSupported(FrameType.Dome))
            {
                return null;
            }
            return new BrimetoDomeFrame(_ssiScanner.CreateScanParameter());
        }

        /// <summary>
        /// 利用環境から処理可能な地上フレームインスタンスを作成します。
        /// </summary>
        /// <returns>地上フレームインスタンス</returns>
        public IGroundFrame CreateGroundFrame()
        {
            if (!DisposedCheck() || !CheckSupported(FrameType.Ground))
            {
                return null;
            }
            return new BrimetoGroundFrame(_ssiScanner.CreateScanParameter());
        }

        /// <summary>
        /// スキャンを開始します。
        /// </summary>
        /// <param name="frame">走査フレーム</param>
        /// <param name="density">走査密度</param>
        /// <returns>処理が完了したかどうかを返します、完了した場合は true、それ以外は false</returns>
        public bool StartScan(IFrame frame, DensityType density)
        {
            // The argument checks run before the slot is taken, so a null or unsupported frame
            // throws without waiting on or releasing the controller slot.
            if (frame == null)
            {
                throw new ArgumentNullException("frame", NullFrame);
            }
            if (!CheckSupported(frame.FrameType))
            {
                throw new InvalidOperationException(string.Format(NotSupportedFrameType, string.Format("{0}", frame.FrameType)));
            }
            // If this Wait returns false, StartScan returns false without touching the scanner.
            if (!SemaphoreExtensions.Wait(ControllerId, false))
            {
                return false;
            }
            try
            {
                // There is no finally Release in this method, because a started scan keeps the
                // slot until its callback releases it. The early returns and the catch release it.
                if (!DisposedCheck())
                {
                    SemaphoreExtensions.Release(ControllerId, 0);
                    return false;
                }
                Log.Write(LogLevel.Debug, string.Format("IScanUnitControl::StartScan() frame={0}, density={1}", frame.FrameType, density));
                // A scan that is already Running counts as success. The slot is handed back at
                // once because no driver call was made.
                if (ScanState == ScanState.Running)
                {
                    Log.Write(LogLevel.Debug, "Start scan successfully. (already running.)");
                    SemaphoreExtensions.Release(ControllerId, 0);
                    return true;
                }
                // Any other state that is not Idle throws here. The catch below releases the slot
                // and rethrows the InvalidOperationException to the caller.
                if (ScanState != ScanState.Idle)
                {
                    throw new InvalidOperationException("Scanning is already runnning.");
                }
                // Exceptions from building the parameter or from BeginStartScan reach the catch.
                // ArgumentOutOfRangeException and InvalidOperationException are rethrown after the
                // slot is released; anything else is logged, and StartScan returns false.
                var scanParameter = CreateScanParameter(frame, density);
                // This flag must be set before BeginStartScan, because the first OnScanData can
                // arrive before this method reaches its second Wait. That handler then releases
                // the slot and announces Running.
                _isFirstDataReceived = true;
                _ssiScanner.BeginStartScan(scanParameter, OnBeginStartScanCompleted);
                // This second Wait blocks until OnScanData releases on the first points, or until
                // OnBeginStartScanCompleted releases when the driver's start returns (the scan
                // runs) or fails. So a true result means the scan has started.
                if (!SemaphoreExtensions.Wait(ControllerId, false))
                {
                    return false;
                }
                Log.Write(LogLevel.Debug, "Start scan successfully.");
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to start scan.", e);
                SemaphoreExtensions.Release(ControllerId, 0);
                if (e is ArgumentOutOfRangeException || e is InvalidOperationException)
                {
                    throw;
                }
            }
            return false;
        }

        /// <summary>
        /// 非同期でスキャンを開始します。
        /// </summary>
        /// <param name="frame">走査フレーム</param>
        /// <param name="density">走査密度</param>
        /// <returns>処理が完了したかどうかを返します、完了した場合は true、それ以外は false</returns>
        public async Task<bool> StartScanAsync(IFrame frame, DensityType density)
        {
            // Each *Async method only runs its blocking counterpart on a thread-pool task, so the
            // same slot rules, return values and exceptions apply when the task is awaited.
            return await Task.Run(() => StartScan(frame, density));
        }

        /// <summary>
        /// スキャンを停止します。
        /// </summary>
        /// <returns>処理が完了したかどうかを返します、完了した場合は true、それ以外は false</returns>
        public bool StopScan()
        {
            // The public overload always passes disposing false, so it goes through DisposedCheck.
            return StopScan(false);
        }

        /// <summary>
        /// スキャンを停止します。
        /// </summary>
        /// <param name="disposing">破棄処理により呼び出されているかどうか</param>
        /// <returns>処理が完了したかどうかを返します、完了した場合は true、それ以外は false</returns>
        public bool StopScan(bool disposing)
        {
            // With no instrument, a scan that is not Idle is forced to Canceled and then Idle
            // through NotifyScanState, so listeners see the scan end. The call still returns
            // false.
            if (!IsActive)
            {
                if (ScanState != ScanState.Idle)
                {
                    NotifyScanState(ScanState.Canceled);
                    NotifyScanState(ScanState.Idle);
                }
                Log.Write(LogLevel.Warning, InstrumentIsNotActive);
                return false;
            }
            // disposing skips DisposedCheck because Dispose sets Disposed before calling here. The
            // IsActive test above already covers an inactive instrument.
            if (!disposing && !DisposedCheck())
            {
                return false;
            }
            Log.Write(LogLevel.Debug, "IScanUnitControl::StopScan()");
            try
            {
                // In these transitional states a start, resume, suspend or image capture may still
                // hold the slot. Taking the slot and handing it straight back makes the stop wait
                // for that operation's callback before it is sent.
                if (ScanState == ScanState.Starting ||
                    ScanState == ScanState.Canceled ||
                    ScanState == ScanState.Suspending ||
                    ScanState == ScanState.TakingPicture)
                {
                    if (!SemaphoreExtensions.Wait(ControllerId, false))
                    {
                        return false;
                    }
                    SemaphoreExtensions.Release(ControllerId, 0);
                }
                // Idle after that wait means the scan has already ended. The finally below still
                // calls Release on this path.
                if (ScanState == ScanState.Idle)
                {
                    Log.Write(LogLevel.Debug, "Stop scan successfully. (already stopped.)");
                    return true;
                }
                // _isStopCalled tells OnBeginStartScanCompleted or OnBeginResumeScanCompleted that
                // the run ended by request. That callback then logs a cancellation and clears the
                // flag instead of reporting completion.
                _isStopCalled = true;
                _ssiScanner.BeginStopScan(OnBeginStopScanCompleted);
                // OnBeginStopScanCompleted releases the slot after waiting for Idle, up to
                // StateChangeTimeout. The result is then the state actually reached, so a stop
                // that timed out returns false.
                if (!SemaphoreExtensions.Wait(ControllerId, false))
                {
                    return false;
                }
                return ScanState == ScanState.Idle;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to stop scan.", e);
                // Only InvalidOperationException reaches the caller. Other errors are logged and
                // become false. The finally runs for every return inside the try, including the
                // early ones.
                if (e is InvalidOperationException)
                {
                    throw;
                }
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
            return false;
        }

        /// <summary>
        /// 非同期でスキャンを停止します。
        /// </summary>
        /// <returns>処理が完了したかどうかを返します、完了した場合は true、それ以外は false</returns>
        public async Task<bool> StopScanAsync()
        {
            return await Task.Run(() => StopScan());
        }

        /// <summary>
        /// スキャンを中断します。
        /// </summary>
        /// <returns>処理が完了したかどうかを返します、完了した場合は true、それ以外は false</returns>
        public bool SuspendScan()
        {
            if (!DisposedCheck())
            {
                return false;
            }
            Log.Write(LogLevel.Debug, "IScanUnitControl::SuspendScan()");
            try
            {
                // Suspended already counts as success. Any state other than Running or Suspended
                // throws an InvalidOperationException, which the catch rethrows after logging.
                if (ScanState == ScanState.Suspended)
                {
                    Log.Write(LogLevel.Debug, "Suspend scan successfully. (already suspended.)");
                    return true;
                }
                if (ScanState != ScanState.Running)
                {
                    throw new InvalidOperationException("Scanning is not runnning.");
                }
                // OnBeginSuspendScanCompleted releases the slot once the driver's suspend has
                // ended and the state has reached Suspended or StateChangeTimeout has passed. The
                // return value tells which of the two happened.
                _ssiScanner.BeginSuspendScan(OnBeginSuspendScanCompleted);
                if (!SemaphoreExtensions.Wait(ControllerId, false))
                {
                    return false;
                }
                return ScanState == ScanState.Suspended;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to suspend scan.", e);
                if (e is InvalidOperationException)
                {
                    throw;
                }
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
            return false;
        }

        /// <summary>
        /// 非同期でスキャンを中断します。
        /// </summary>
        /// <returns>処理が完了したかどうかを返します、完了した場合は true、それ以外は false</returns>
        public async Task<bool> SuspendScanAsync()
        {
            return await Task.Run(() => SuspendScan());
        }

        /// <summary>
        /// スキャンを再開します。
        /// </summary>
        /// <returns>処理が完了したかどうかを返します、完了した場合は true、それ以外は false</returns>
        public bool ResumeScan()
        {
            if (!SemaphoreExtensions.Wait(ControllerId, false))
            {
                return false;
            }
            try
            {
                if (!DisposedCheck())
                {
                    SemaphoreExtensions.Release(ControllerId, 0);
                    return false;
                }
                Log.Write(LogLevel.Debug, "IScanUnitControl::ResumeScan()");
                if (ScanState == ScanState.Running)
                {
                    Log.Write(LogLevel.Debug, "Resume scan successfully. (already running.)");
                    SemaphoreExtensions.Release(ControllerId, 0);
                    return true;
                }
                // Only a Suspended scan can resume. Other states throw, but unlike StartScan the
                // catch here logs, releases and returns false instead of rethrowing.
                if (ScanState != ScanState.Suspended)
                {
                    throw new InvalidOperationException("Scanning is not suspended.");
                }
                // Setting this flag again makes the first points after resuming release the slot
                // and move ScanState from Starting back to Running.
                _isFirstDataReceived = true;
                _ssiScanner.BeginResumeScan(OnBeginResumeScanCompleted);
                // As in StartScan, this Wait returns once OnScanData sees the first points or
                // OnBeginResumeScanCompleted runs.
                if (!SemaphoreExtensions.Wait(ControllerId, false))
                {
                    return false;
                }
                Log.Write(LogLevel.Debug, "Resume scan successfully.");
                return true;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to resume scan.", e);
                SemaphoreExtensions.Release(ControllerId, 0);
            }
            return false;
        }

        /// <summary>
        /// 非同期でスキャンを再開します。
        /// </summary>
        /// <returns>処理が完了したかどうかを返します、完了した場合は true、それ以外は false</returns>
        public async Task<bool> ResumeScanAsync()
        {
            return await Task.Run(() => ResumeScan());
        }

        /// <summary>
        /// スキャン時間、点数予測の結果を返します。
        /// </summary>
        /// <param name="frame">走査フレーム</param>
        /// <param name="density">走査密度</param>
        /// <returns>スキャン時間、点数予測の結果</returns>
        public EstimateResult Estimate(IFrame frame, DensityType density)
        {
            // Estimate validates its arguments like StartScan but never starts a scan. The
            // parameter it builds is only asked for EstimateScan, and the finally releases the
            // slot on every return inside the try.
            if (frame == null)
            {
                throw new ArgumentNullException("frame", NullFrame);
            }
            if (!CheckSupported(frame.FrameType))
            {
                throw new InvalidOperationException(string.Format(NotSupportedFrameType, string.Format("{0}", frame.FrameType)));
            }
            if (!SemaphoreExtensions.Wait(ControllerId, false))
            {
                return null;
            }
            try
            {
                if (!DisposedCheck())
                {
                    return null;
                }
                Log.Write(LogLevel.Debug, string.Format("IScanUnitControl::Estimate() frame='{0}', density='{1}'", frame.FrameType, density));
                var scanParameter = CreateScanParameter(frame, density);
                var estimateResult = scanParameter.EstimateScan();
                Log.Write(LogLevel.Debug, "Estimate scan successfully.");
                // The driver's predicted point count and PredictedDuration are copied into
                // EstimateResult. Errors other than ArgumentOutOfRangeException make the method
                // return null.
                return new EstimateResult(estimateResult.PointsNumberPredicted, estimateResult.TimeEstimate.PredictedDuration);
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to estimate scan.", e);
                if (e is ArgumentOutOfRangeException)
                {
                    throw;
                }
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
            return null;
        }

        /// <summary>
        /// 非同期でスキャン時間、点数予測の結果を返します。
        /// </summary>
        /// <param name="frame">走査フレーム</param>
        /// <param name="density">走査密度</param>
        /// <returns>スキャン時間、点数予測の結果</returns>
        public async Task<EstimateResult> EstimateAsync(IFrame frame, DensityType density)
        {
            return await Task.Run(() => Estimate(frame, density));
        }

        /// <summary>
        /// フレームの利用可否を返します。
        /// </summary>
        /// <param name="frameType">調査するフレームタイプ</param>
        /// <returns>利用可能な場合は true、そうでなければ false</returns>
        public bool IsSupported(FrameType frameType)
        {
            // IsSupported adds the disposed and active checks that CheckSupported does not make.
            // CheckSupported itself needs _ssiScanner to be set.
            if (!DisposedCheck())
            {
                return false;
            }
            return CheckSupported(frameType);
        }

        /// <summary>
        /// フレームの利用可否を返します。
        /// </summary>
        /// <param name="frameType">調査するフレームタイプ</param>
        /// <returns>利用可能な場合は true、そうでなければ false</returns>
        public bool CheckSupported(FrameType frameType)
        {
            // Each call builds a new scan parameter only to ask ListAllFrameTypes. It then
            // compares that list with the FrameType mapped through Convert.
            return _ssiScanner.CreateScanParameter().ListAllFrameTypes().Contains(frameType.Convert());
        }

        /// <summary>
        /// フレーム利用可否情報を返します。
        /// </summary>
        /// <returns>フレーム利用可否情報</returns>
        public IEnumerable<FrameType> ListSupportedFrameTypes()
        {
            if (!DisposedCheck())
            {
                return new List<FrameType>();
            }
            // Distinct drops enum members that share a value. Where is lazy, so CheckSupported,
            // with its scan parameter creation, runs for each member only when the caller
            // enumerates the result, not during this call.
            return Enum.GetValues(typeof(FrameType)).Cast<FrameType>().Distinct().Where(x => CheckSupported(x));
        }

        /// <summary>
        /// 走査パラメータを作成します。
        /// </summary>
        /// <param name="frame">走査フレーム</param>
        /// <param name="density">走査密度</param>
        /// <returns>作成した走査パラメータ</returns>
        private IScanParameter CreateScanParameter(IFrame frame, DensityType density)
        {
            // A fresh parameter starts from the scanner's defaults. Frame and resolution are then
            // set on it only where they can be applied.
            IScanParameter scanParameter = _ssiScanner.CreateScanParameter();
            try
            {
                // The frame type list is only written to the trace log. A failure to read it is
                // logged and does not stop parameter creation.
                string text = string.Join(", ", scanParameter.ListAllFrameTypes()).Trim();
                Log.Write(LogLevel.Trace, "Supported frame types : " + text);
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "ListAllFrameTypes()", e);
            }
            // Only the Brimeto frame classes are recognised. Any other IFrame leaves the scanner's
            // default frame on the parameter without error.
            BrimetoRectangularFrame brimetoRectangularFrame = frame as BrimetoRectangularFrame;
            if (brimetoRectangularFrame != null)
            {
                // Each Brimeto frame builds the driver frame itself through CreateFrame. The first
                // type in this chain that matches wins.
                scanParameter.Frame = brimetoRectangularFrame.CreateFrame();
            }
            else
            {
                BrimetoPolygonalFrame brimetoPolygonalFrame = frame as BrimetoPolygonalFrame;
                if (brimetoPolygonalFrame != null)
                {
                    scanParameter.Frame = brimetoPolygonalFrame.CreateFrame();
                }
                else
                {
                    BrimetoRingFrame brimetoRingFrame = frame as BrimetoRingFrame;
                    if (brimetoRingFrame != null)
                    {
                        scanParameter.Frame = brimetoRingFrame.CreateFrame();
                    }
                    else
                    {
                        BrimetoDomeFrame brimetoDomeFrame = frame as BrimetoDomeFrame;
                        if (brimetoDomeFrame != null)
                        {
                            scanParameter.Frame = brimetoDomeFrame.CreateFrame();
                        }
                        else
                        {
                            BrimetoGroundFrame brimetoGroundFrame = frame as BrimetoGroundFrame;
                            if (brimetoGroundFrame != null)
                            {
                                scanParameter.Frame = brimetoGroundFrame.CreateFrame();
                            }
                        }
                    }
                }
            }
            // Preset resolution is preferred when the parameter offers it. The angular branch is
            // used only when presets are not offered.
            if (scanParameter.ListAllScanResolutionTypes().Contains(ResolutionType.Preset))
            {
                var resolutionPreset = scanParameter.CreateScanResolution(ResolutionType.Preset) as IResolutionPreset;
                var presetType = density.Convert();
                // An unsupported preset logs a warning and leaves the parameter's default
                // resolution in place, instead of failing the start or estimate.
                if (!resolutionPreset.ListSupportedPresetTypes.Contains(presetType))
                {
                    Log.Write(LogLevel.Warning, string.Format("DensityType.{0} is not supported.", density));
                }
                else
                {
                    resolutionPreset.PresetType = presetType;
                    scanParameter.Resolution = resolutionPreset;
                }
            }
            else if (scanParameter.ListAllScanResolutionTypes().Contains(ResolutionType.Angular))
            {
                var resolutionAngular = scanParameter.CreateScanResolution(ResolutionType.Angular) as IResolutionAngular;
                // density8Bit is the interval in radians, applied to both spherical angles.
                // Standard, Fine and Superfine halve it step by step from 0.0005, and any other
                // DensityType keeps 0.001. For Fine, the parameter gets SphericalAngles(0.00025,
                // 0.00025).
                var density8Bit = 0.001;
                switch (density)
                {
                    case DensityType.Standard:
                        density8Bit = 0.0005;
                        break;

                    case DensityType.Fine:
                        density8Bit = 0.00025;
                        break;

                    case DensityType.Superfine:
                        density8Bit = 0.000125;
                        break;
                }
                resolutionAngular.IntervalInRadian = new SphericalAngles(density8Bit, density8Bit);
                scanParameter.Resolution = resolutionAngular;
            }
            else
            {
                // When neither preset nor angular resolution is offered, density is ignored with a
                // warning and the default resolution stays.
                Log.Write(LogLevel.Warning, "Density is not supported.");
            }
            return scanParameter;
        }

        /// <summary>
        /// スキャンにおける、スキャン開始時のコールバックです。
        /// </summary>
        /// <param name="ar">スキャンの非同期処理</param>
        private void OnBeginStartScanCompleted(IAsyncResult ar)
        {
            // isOutRelease false marks a run that ended because it was suspended. In that case
            // Idle is not announced, even when the driver reports Idle.
            bool isOutRelease = true;
            try
            {
                // EndStartScan surfaces the driver's outcome. A
                // TorvaDor.OperationCanceledException, which is a different type from
                // System.OperationCanceledException, is treated as a cancellation rather than an
                // error and also clears _isStopCalled.
                _ssiScanner.EndStartScan(ar);
                if (_isStopCalled)
                {
                    Log.Write(LogLevel.Debug, "Scanning canceled.");
                    _isStopCalled = false;
                }
                else
                {
                    if (ScanState == ScanState.Suspending ||
                        ScanState == ScanState.Suspended)
                    {
                        Log.Write(LogLevel.Debug, "Scanning suspended.");
                        isOutRelease = false;
                    }
                    else
                    {
                        Log.Write(LogLevel.Debug, "Scanning complete.");
                    }
                }
            }
            catch (TorvaDor.OperationCanceledException)
            {
                Log.Write(LogLevel.Debug, "Scanning canceled.");
                _isStopCalled = false;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "An error occured in scanning.", e);
            }
            finally
            {
                // The drivers' start and resume return once the scan runs; it ends when the
                // scanner reports Idle (OnScanStateChanged), unless it already has.
                if (isOutRelease && _ssiScanner.ScanningState == TorvaDor.Interfaces.Scanner.ScanState.Idle)
                {
                    NotifyScanState(ScanState.Idle);
                }
                // The release happens on success and on failure alike, so a StartScan blocked on
                // its second Wait is freed even when the start fails.
                SemaphoreExtensions.Release(ControllerId, 0);
            }
        }

        /// <summary>
        /// スキャンにおける、スキャン再開時のコールバックです。
        /// </summary>
        /// <param name="ar">スキャンの非同期処理</param>
        private void OnBeginResumeScanCompleted(IAsyncResult ar)
        {
            // This mirrors OnBeginStartScanCompleted for resume: the same flag handling, the same
            // Idle check and the same unconditional release for ResumeScan's second Wait.
            bool isOutRelease = true;
            try
            {
                _ssiScanner.EndResumeScan(ar);
                if (_isStopCalled)
                {
                    Log.Write(LogLevel.Debug, "Scanning canceled.");
                    _isStopCalled = false;
                }
                else
                {
                    if (ScanState == ScanState.Suspending ||
                        ScanState == ScanState.Suspended)
                    {
                        Log.Write(LogLevel.Debug, "Scanning suspended.");
                        isOutRelease = false;
                    }
                    else
                    {
                        Log.Write(LogLevel.Debug, "Scanning complete.");
                    }
                }
            }
            catch (TorvaDor.OperationCanceledException)
            {
                Log.Write(LogLevel.Debug, "Scanning canceled.");
                _isStopCalled = false;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "An error occured in scanning.", e);
            }
            finally
            {
                // The drivers' start and resume return once the scan runs; it ends when the
                // scanner reports Idle (OnScanStateChanged), unless it already has.
                if (isOutRelease && _ssiScanner.ScanningState == TorvaDor.Interfaces.Scanner.ScanState.Idle)
                {
                    NotifyScanState(ScanState.Idle);
                }
                SemaphoreExtensions.Release(ControllerId, 0);
            }
        }

        /// <summary>
        /// スキャンにおける、スキャン停止時のコールバックです。
        /// </summary>
        /// <param name="ar">スキャンの非同期処理</param>
        private async void OnBeginStopScanCompleted(IAsyncResult ar)
        {
            try
            {
                // If EndStopScan throws, the wait is skipped but the finally still releases, so
                // StopScan is not left blocked. StopScan then returns false unless the state is
                // already Idle.
                _ssiScanner.EndStopScan(ar);
                await TaskExtensions.WaitInTimeout(() =>
                {
                    return ScanState != ScanState.Idle;
                }, BrimetoDriver.StateChangeTimeout);
                Log.Write(LogLevel.Debug, "Stop scan successfully.");
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to stop scan.", e);
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
        }

        /// <summary>
        /// スキャンにおける、スキャン中断時のコールバックです。
        /// </summary>
        /// <param name="ar">スキャンの非同期処理</param>
        private async void OnBeginSuspendScanCompleted(IAsyncResult ar)
        {
            try
            {
                // This has the same shape as the stop callback. The timed wait lets
                // OnScanStateChanged move ScanState to Suspended, bounded by StateChangeTimeout,
                // before SuspendScan is released to read it.
                _ssiScanner.EndSuspendScan(ar);
                await TaskExtensions.WaitInTimeout(() =>
                {
                    return ScanState != ScanState.Suspended;
                }, BrimetoDriver.StateChangeTimeout);
                Log.Write(LogLevel.Debug, "Suspend scan successfully.");
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Error, "Failed to Suspend scan.", e);
            }
            finally
            {
                SemaphoreExtensions.Release(ControllerId, 0);
            }
        }

        /// <summary>
        /// スキャン状態変更時のコールバックです。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void OnScanStateChanged(object sender, ScanStateChangeEventArgs e)
        {
            // The scanner's Running maps to Starting. Running is announced only by OnScanData when
            // the first points arrive. The scanner's Idle ends the scan and frees the controller
            // slot, which StartScan's second Wait still holds when the start's completion and the
            // first points both came before it. Scanner states not listed here are ignored.
            switch (e.State)
            {
                case TorvaDor.Interfaces.Scanner.ScanState.Idle:
                    NotifyScanState(Unit.Scan.ScanState.Idle);
                    SemaphoreExtensions.Release(ControllerId, 0);
                    break;

                case TorvaDor.Interfaces.Scanner.ScanState.Running:
                    NotifyScanState(Unit.Scan.ScanState.Starting);
                    break;

                // RunningCanceled becomes Canceled, one of the states in which StopScan first
                // waits on the slot.
                case TorvaDor.Interfaces.Scanner.ScanState.RunningCanceled:
                    NotifyScanState(Unit.Scan.ScanState.Canceled);
                    break;

                case TorvaDor.Interfaces.Scanner.ScanState.Suspending:
                    NotifyScanState(Unit.Scan.ScanState.Suspending);
                    break;

                case TorvaDor.Interfaces.Scanner.ScanState.Suspended:
                    NotifyScanState(Unit.Scan.ScanState.Suspended);
                    break;

                case TorvaDor.Interfaces.Scanner.ScanState.AbortingImageCapture:
                    NotifyScanState(Unit.Scan.ScanState.TakingPicture);
                    break;
            }
        }

        /// <summary>
        /// スキャンにおける、点群データ取得時のコールバックです。
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント引数</param>
        private void OnScanData(object sender, ScanDataEventArgs e)
        {
            // The slot is released before Running is announced, so the caller of StartScan or
            // ResumeScan can return while listeners are still being told. The flag is cleared so
            // that later batches skip this step.
            if (_isFirstDataReceived)
            {
                SemaphoreExtensions.Release(ControllerId, 0);
                NotifyScanState(Unit.Scan.ScanState.Running);
                _isFirstDataReceived = false;
            }
            ScanPointFlags flags = ScanPointFlags.Unknown;
            IEnumerable<IScanPoint> scanPoints = null;
            switch (e.PointFormatType)
            {
                case PointFormatType.Ssi3D:
                    flags = ScanPointFlags.Coordinate;
                    // These queries are deferred LINQ. No ScanPoint is built here; every
                    // enumeration by a listener reads e.PointSet again and repeats the projection.
                    scanPoints = from p in e.PointSet.Select((I3DPoint p) => p as Cartesian3DPoint) select (new ScanPoint(p.X, p.Y, p.Z));
                    break;

                case PointFormatType.Ssi3DLum:
                    flags = (ScanPointFlags.Coordinate | ScanPointFlags.Luminance);
                    // Luminance is scaled by 1/255 into a float, so 255 becomes 1.0 and 51 becomes
                    // 0.2.
                    scanPoints = from p in e.PointSet.Select((I3DPoint p) => p as Cartesian3DPointAndLuminance) select (new ScanPointLuminance(p.X, p.Y, p.Z, p.Luminance / 255f));
                    break;

                case PointFormatType.Ssi3DLumRgb:
                    flags = (ScanPointFlags.Coordinate | ScanPointFlags.Luminance | ScanPointFlags.Rgb);
                    // Colour is passed as a three-byte array in red, green, blue order, alongside
                    // the scaled luminance.
                    scanPoints = from p in e.PointSet.Select((I3DPoint p) => p as Cartesian3DPointLuminanceRgb) select (new ScanPointLuminanceRgb(p.X, p.Y, p.Z, p.Luminance / 255f, new byte[]
                    {
                        p.Red,
                                p.Green,
                                p.Blue
                    }));
                    break;
            }
            // Point formats other than the three above produce no ScanData and reach no listener.
            if (flags == ScanPointFlags.Unknown || scanPoints == null)
            {
                return;
            }
            ScanData scanData = new ScanData(scanPoints, flags);
            // Dispatch runs under the list's lock, so registering or unregistering a point-data
            // listener waits until ParallelForEach returns for this batch.
            lock (_scanDataEvents)
            {
                _scanDataEvents.ParallelForEach(scanData);
            }
        }

        /// <summary>
        /// スキャンの状態を通知します。
        /// </summary>
        /// <param name="scanState">
        /// スキャンの状態
        /// </param>
        private void NotifyScanState(ScanState scanState)
        {
            // Repeated states are dropped, so listeners see each change once. The property is set
            // before dispatch, so a listener that reads ScanState sees the new value.
            if (ScanState == scanState)
            {
                return;
            }
            Log.Write(LogLevel.Debug, string.Format("State changed : Scan = {0}.", scanState));
            ScanState = scanState;
            lock (_scanStateEvents)
            {
                _scanStateEvents.ParallelForEach(ScanState);
            }
        }

        /// <summary>
        /// スキャン点群データイベントの登録
        /// </summary>
        /// <param name="eventAction">スキャン点群データを取得した際の、アクションメソッド</param>
        public void RegisterEvent(Action<ScanData> eventAction)
        {
            // Calls after Dispose are ignored, since Dispose has cleared the lists and nothing
            // would dispatch to them again.
            if (Disposed)
            {
                return;
            }
            lock (_scanDataEvents)
            {
                // Contains uses delegate equality, so the same method on the same target is stored
                // only once.
                if (!_scanDataEvents.Contains(eventAction))
                {
                    _scanDataEvents.Add(eventAction);
                }
            }
        }

        /// <summary>
        /// スキャン点群データイベントの登録解除
        /// </summary>
        /// <param name="eventAction">スキャン点群データを取得した際の、アクションメソッド</param>
        public void UnregisterEvent(Action<ScanData> eventAction)
        {
            if (Disposed)
            {
                return;
            }
            lock (_scanDataEvents)
            {
                // Unregistering a delegate that was never added does nothing.
                if (_scanDataEvents.Contains(eventAction))
                {
                    _scanDataEvents.Remove(eventAction);
                }
            }
        }

        /// <summary>
        /// スキャン状態変化イベントの登録
        /// </summary>
        /// <param name="eventAction">スキャン状態が変化した際の、アクションメソッド</param>
        /// <param name="doInitNotify">合わせてイベントアクションメソッドの実行を行うかどうか</param>
        public void RegisterEvent(Action<ScanState> eventAction, bool doInitNotify = true)
        {
            if (Disposed)
            {
                return;
            }
            lock (_scanStateEvents)
            {
                if (!_scanStateEvents.Contains(eventAction))
                {
                    _scanStateEvents.Add(eventAction);
                }
                else
                {
                    // A repeat registration skips the initial notification, so the listener is not
                    // told the current state a second time.
                    doInitNotify = false;
                }
            }
            if (doInitNotify)
            {
                // The initial notification runs on a pool task outside the lock. It reads
                // ScanState when the task runs, which may already differ from the state at
                // registration.
                Task.Run(() =>
                {
                    eventAction?.Invoke(ScanState);
                });
            }
        }

        /// <summary>
        /// スキャン状態変化イベントの登録解除
        /// </summary>
        /// <param name="eventAction">スキャン状態が変化した際の、アクションメソッド</param>
        public void UnregisterEvent(Action<ScanState> eventAction)
        {
            if (Disposed)
            {
                return;
            }
            lock (_scanStateEvents)
            {
                if (_scanStateEvents.Contains(eventAction))
                {
                    _scanStateEvents.Remove(eventAction);
                }
            }
        }
    }
}
