using GARTEBEX.Core;
using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Servo;
using GARTEBEX.Model.Raw;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using TorvaDor;
using TorvaDor.Interfaces.Joystick;
using TorvaDor.Interfaces.Servo;
using TorvaDor.Interfaces.TotalStation;
using GARTEBEX.DataStore.Computation.Data;

namespace GARTEBEX.InstrumentControl.Unit.Servo
{
    using Angle = GARTEBEX.Model.Raw.Angle;

    public sealed class BrimetoServoUnitControl : BaseBrimetoInterfaceUnitControl, IServoUnitControl
    {
        #region Private

        private const string AlreadyDisposed = "'Servo' unit is already disposed.";
        private const string InstrumentIsNotActive = "Instrument is not active. (@ 'Servo' unit)";
        private const string NotSupportedJoystick = "Joystick moving is not supported.";
        private const string NotSupportedTurnAngles = "Turn angles is not supported.";
        private const string NotSupportedTurnHorizontal = "Turn horizontal is not supported.";
        private const string NotSupportedTurnVertical = "Turn vertical is not supported.";
        private const string NotSupportedFace = "Flip face is not supported.";
        private const string NullOrNaNParameter = "The parameter is not allowed NULL or NaN.";
        private const string OutOfRangeParameter = "The parameter is out of range.";

        private const int ServoDelay = 100; // milliseconds

        private readonly string _model = string.Empty;
        private readonly string _serial = string.Empty;

        private readonly string _internalLock = Core.Misc.CreateGuid();

        private ISsiServo _ssiServo;
        private ISsiJoystick _ssiJoystick;
        private ISsiFace _ssiFace;

        private readonly List<Action<ServoState>> _servoStateEvents = new List<Action<ServoState>>();

        private BrimetoServoUnitControl()
        { }

        #endregion Private

        #region IUnitControl

        public string ControllerId { get; }
        public UnitType UnitType => UnitType.Servo;

        #endregion IUnitControl

        #region IServoUnitControl

        public ServoState ServoState { get; private set; }

        public FaceState FaceState => GetCurrentFaceState();

        public bool Disposed { get; private set; }

        #endregion IServoUnitControl

        #region Internal

        internal BrimetoServoUnitControl(ISensor sensor, string controllerId, string model, string serial)
        {
            ControllerId = controllerId;
            _model = model;
            _serial = serial;

            _ssiJoystick = sensor.GetInterface<ISsiJoystick>();
            if (_ssiJoystick != null)
            {
                _ssiJoystick.TurningStateChanged -= OnTurningStateChanged;
                _ssiJoystick.TurningStateChanged += OnTurningStateChanged;
            }

            _ssiServo = sensor.GetInterface<ISsiServo>();
            if (_ssiServo != null)
            {
                _ssiServo.TurnToStateChanged -= OnTurnToStateChanged;
                _ssiServo.TurnToStateChanged += OnTurnToStateChanged;
            }

            _ssiFace = sensor.GetInterface<ISsiFace>();
        }

        #endregion Internal

        #region Dispose

        ~BrimetoServoUnitControl()
        {
            TaskPool.Run(() => Dispose(false));
        }

        // IDisposable::Dispose()
        public void Dispose()
        {
            TaskPool.Run(() => Dispose(true));
        }

        private async void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Dispose::Dispose(), Dispose::~Dispose()
                if (Disposed) return;
                Disposed = true;

                if (_ssiJoystick != null)
                {
                    // 조이스틱이 로테이팅 중이면 종료를 기다림
                    if (_ssiJoystick.TurningState == TurningState.SsiJstStarting ||
                        _ssiJoystick.TurningState == TurningState.SsiJstTurning)
                    {
                        await TaskExtensions.WaitInTimeout(() => _ssiJoystick.TurningState != TurningState.SsiJstTurning);
                        StopJoystick(true, ControllerId); // 조이스틱을 종료
                    }

                    // 디바이스가 연결되어 있지 않다면, 무한 대기하므로 이럴 경우 있을 수 있으므로 timeout 5s 설정
                    if (IsActive)
                    {
                        await TaskExtensions.WaitInTimeout(() => _ssiJoystick.TurningState != TurningState.SsiJstDisconnected);
                    }
                }

                if (IsActive && _ssiServo != null && _ssiServo.TurnToState != TurnToState.SsiSvtIdle)
                {
                    await TaskExtensions.WaitInTimeout(() => _ssiServo.TurnToState != TurnToState.SsiSvtIdle);
                }

                lock (_servoStateEvents)
                {
                    _servoStateEvents.Clear();
                }

                if (_ssiJoystick != null)
                {
                    _ssiJoystick.TurningStateChanged -= OnTurningStateChanged;
                }
                _ssiJoystick = null;

                if (_ssiServo != null)
                {
                    _ssiServo.TurnToStateChanged -= OnTurnToStateChanged;
                }
                _ssiServo = null;

                _ssiFace = null;

                BrimetoInstrumentControl.RemoveUnit(this); // release internalMutex(this) & close device(TotalStation)
                Log.Write(LogLevel.Debug, "Servo's unit control disposed.");
            }
        }

        private bool DisposedCheck()
        {
            if (Disposed)
            {
                Log.Write(LogLevel.Error, AlreadyDisposed);
                return false;
            }
#if !VIRTUAL
            if (!IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }
#endif
            return true;
        }

        #endregion Dispose

        #region StartJoystick()
        
        public bool StartJoystick(JoystickDirection direction, JoystickSpeed speed)
        {
#if !VIRTUAL
            if (!IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }
#endif
            if (!CheckJoystickSupported()) throw new InvalidOperationException(NotSupportedJoystick);
            if (!ControllerId.Wait(false)) return false; // release by end usage

            try
            {
                // 역참조를 위해 초기에 갖고있어야 함, SsiJoystick과 상호간 synchronized 되지 않음
                if (!DisposedCheck()) return false;

                Log.Write(LogLevel.Trace, $"IServoUnitControl::{nameof(StartJoystick)}() direction='{direction}', speed='{speed}'");

                // 조이스틱이 이미 로테이팅 중일 경우(중첩 요청),
                // ("ControllerId.Wait()"의 statement 범위에 포함되도록 Mutex.WaitAll().ReleaseMutex() 메서드 사용)
                if (ServoState == ServoState.Moving)
                {
                    var mutex = Core.Misc.CreateGuid();
                    if (!StopJoystick(false, mutex))
                    {
                        Log.Write(LogLevel.Warning, "Failed to start joystick moving. (can not stop current moving)");
                        return false;
                    }
                    Core.SimpleMutex.Remove(mutex);
                }

                if (!_internalLock.Wait(false)) return false;

                var turn = _ssiJoystick.CreateTurn(JoystickTurnType.SsiJstTurnPresetDirection) as IJoystickTurnPresetDirection;
                var preset = direction.Convert();
                var nativeSpeed = speed.Convert(turn.MaximumSpeed);

                turn.Preset = preset;
                turn.Speed = nativeSpeed;
                _ssiJoystick.BeginStartJoystick(turn, OnBeginStartJoystickCompleted);

                // 메서드가 비동기 콜백(Completed event)이 종료된 시점에 return 되도록, 콜백이 완료될 때 까지 동기화
                if (!_internalLock.Wait(false)) return false;

                return ServoState == ServoState.Moving;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Warning, "Failed to start joystick moving.", e);
                if (e is ArgumentOutOfRangeException) throw;
                return false;
            }
            finally
            { 
                _internalLock.Release();
                ControllerId.Release();
            }
        }

        public async Task<bool> StartJoystickAsync(JoystickDirection direction, JoystickSpeed speed)
        {
            return await Task.Run(() => StartJoystick(direction, speed));
        }

        #endregion StartJoystick()

        #region StopJoystick()

        public bool StopJoystick() => StopJoystick(false, ControllerId);
        private bool StopJoystick(bool disposing, string mutexKey)
        {
#if !VIRTUAL
            if (!IsActive)
            {
                if (ServoState != ServoState.NotMoving)
                {
                    NotifyServoState(ServoState.Stopping);
                    NotifyServoState(ServoState.NotMoving);
                }
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return false;
            }
#endif
            if (!CheckJoystickSupported()) throw new InvalidOperationException(NotSupportedJoystick);
            if (!mutexKey.Wait(false)) return false; // release by end usage

            try
            {
                if (!disposing && !DisposedCheck()) return false;

                Log.Write(LogLevel.Trace, $"IServoUnitControl::{nameof(StopJoystick)}()");

                if (ServoState == ServoState.NotMoving)
                {
                    Log.Write(LogLevel.Trace, $"Stop joystick moving successfully. (already stopped)");
                    return true;
                }

                if (!_internalLock.Wait(false)) return false;
                _ssiJoystick.BeginStopJoystick(OnBeginStopJoystickCompleted);

                // 메서드가 비동기 콜백(Completed 이벤트)이 종료된 시점에 return 되도록, 콜백이 완료될 때 까지 동기화
                if (!_internalLock.Wait(false)) return false;

                return ServoState == ServoState.NotMoving;
            }
            catch (Exception e)
            {
                Log.Write(LogLevel.Warning, "Failed to stop joystick moving.", e);
                return false;
            }
            finally
            {
                _internalLock.Release();
                mutexKey.Release();
            }
        }

        public async Task<bool> StopJoystickAsync()
        {
            return await Task.Run(() => StopJoystick());
        }

        public bool HasJoystickFeature()
        {
            if (!DisposedCheck()) return false;
            return _ssiJoystick != null && _ssiJoystick.IsSupported(JoystickTurnType.SsiJstTurnPresetDirection);
        }

        private bool CheckJoystickSupported()
        {
            return _ssiJoystick != null && _ssiJoystick.IsSupported(JoystickTurnType.SsiJstTurnPresetDirection);
        }

        #endregion StopJoystick()

        #region TurnTo()

        public void TurnToAngles(Angle horizontalAngle, Angle verticalAngle)
        {
#if !VIRTUAL
            if (!IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return;
            }
#endif
            if (!CheckSupported(TurnType.Angles)) throw new InvalidOperationException(NotSupportedTurnAngles);

            var nullOrNaNParameter = string.Empty;
            if (Angle.IsNaN(horizontalAngle))
                nullOrNaNParameter += nameof(horizontalAngle);
            if (Angle.IsNaN(verticalAngle))
                nullOrNaNParameter += (string.IsNullOrEmpty(nullOrNaNParameter) ? "" : "|") + nameof(verticalAngle);
            if (!string.IsNullOrEmpty(nullOrNaNParameter))
                throw new ArgumentNullException(nullOrNaNParameter, NullOrNaNParameter + " (" + nullOrNaNParameter + ")");

            TaskPool.Run(() =>
            {
                if (!ControllerId.Wait(false)) return; // release by end usage

                try
                {
                    if (!DisposedCheck()) return;

                    horizontalAngle = horizontalAngle.Hemisphere();

                    double offset = InternalData.GetAngleOffset(_model, _serial);
                    horizontalAngle -= offset;

                    if (!_internalLock.Wait(false)) return;

                    if (_ssiServo.IsSupported(TurnToParameterType.SsiSvtAngles))
                    {
                        var angles = _ssiServo.CreateTurnToParameter(TurnToParameterType.SsiSvtAngles) as ITurnToParameterAngle;

                        string ttVa = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, angles.MinLimitVerticalAngle);
                        string ttVaMax = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, angles.MaxLimitVerticalAngle);
                        string ttVaF2 = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, angles.MinLimitVerticalAngleF2);
                        string ttVaMaxF2 = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, angles.MaxLimitVerticalAngleF2);
                        Log.Write(LogLevel.Trace, $"IServoUnitControl::{nameof(TurnToAngles)}() ha='{horizontalAngle.ToStringWithUnit()}', va='{verticalAngle.ToStringWithUnit() + " (" + ttVa + "~" + ttVaMax + ", " + ttVaF2 + "~" + ttVaMaxF2 + ")"}'");

                        try { angles.Angles = new TorvaDor.SphericalAngles((double)horizontalAngle, (double)verticalAngle); }
                        catch { throw new ArgumentOutOfRangeException(nameof(verticalAngle), OutOfRangeParameter); }
                        _ssiServo.BeginTurnTo(angles, OnBeginTurnToCompleted);
                    }
                    else
                    {
                        var horizontal = _ssiServo.CreateTurnToParameter(TurnToParameterType.SsiSvtHorizontalAngle) as ITurnToParameterHorizontalAngle;
                        var vertical = _ssiServo.CreateTurnToParameter(TurnToParameterType.SsiSvtVerticalAngle) as ITurnToParameterVerticalAngle;

                        string ttVa = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, vertical.MinLimitVerticalAngle);
                        string ttVaMax = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, vertical.MaxLimitVerticalAngle);
                        string ttVaF2 = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, vertical.MinLimitVerticalAngleF2);
                        string ttVaMaxF2 = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, vertical.MaxLimitVerticalAngleF2);
                        Log.Write(LogLevel.Trace, $"IServoUnitControl::{nameof(TurnToVertical)}() va='{verticalAngle.ToStringWithUnit() + " (" + ttVa + "~" + ttVaMax + ", " + ttVaF2 + "~" + ttVaMaxF2 + ")"}'");

                        try { horizontal.HorizontalAngle = (double)horizontalAngle; vertical.VerticalAngle = (double)verticalAngle; }
                        catch { throw new ArgumentOutOfRangeException(nameof(verticalAngle), OutOfRangeParameter); }
                        _ssiServo.BeginTurnTo(horizontal, OnBeginTurnToCompleted);

                        if (!_internalLock.Wait(false)) return;
                        _ssiServo.BeginTurnTo(vertical, OnBeginTurnToCompleted);
                    }

                    _internalLock.Wait(false);
                }
                catch (Exception e)
                {
                    Log.Write(LogLevel.Warning, "Failed to turn.", e);
                    if (e is ArgumentOutOfRangeException) throw;
                }
                finally
                {
                    _internalLock.Release();
                    ControllerId.Release(ServoDelay);
                }
            });
        }

        public void TurnToAngles(Angles angles)
        {
            TurnToAngles(angles.HorizontalAngle, angles.VerticalAngle);
        }

        public void TurnToHorizontal(Angle horizontalAngle)
        {
#if !VIRTUAL
            if (!IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return;
            }
#endif
            if (!CheckSupported(TurnType.Horizontal)) throw new InvalidOperationException(NotSupportedTurnHorizontal);
            if (Angle.IsNaN(horizontalAngle)) throw new ArgumentNullException(nameof(horizontalAngle), NullOrNaNParameter);

            TaskPool.Run(() =>
            {
                if (!ControllerId.Wait(false)) return; // release by end usage

                try
                {
                    if (!DisposedCheck()) return;
                    if (!_internalLock.Wait(false)) return;

                    Log.Write(LogLevel.Trace, $"IServoUnitControl::{nameof(TurnToHorizontal)}() ha='{horizontalAngle}'");
                    var h = _ssiServo.CreateTurnToParameter(TurnToParameterType.SsiSvtHorizontalAngle) as ITurnToParameterHorizontalAngle;

                    horizontalAngle = horizontalAngle.Hemisphere();

                    double offset = InternalData.GetAngleOffset(_model, _serial);
                    horizontalAngle -= offset;

                    h.HorizontalAngle = (double)horizontalAngle;
                    _ssiServo.BeginTurnTo(h, OnBeginTurnToCompleted);

                    _internalLock.Wait(false);
                }
                catch (Exception e)
                {
                    Log.Write(LogLevel.Warning, "Failed to turn.", e);
                }
                finally
                {
                    _internalLock.Release();
                    ControllerId.Release(ServoDelay);
                }
            });
        }

        public void TurnToHorizontal(Angles angles)
        {
            TurnToHorizontal(angles.HorizontalAngle);
        }

        public void TurnToVertical(Angle verticalAngle)
        {
#if !VIRTUAL
            if (!IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return;
            }
#endif
            if (!CheckSupported(TurnType.Vertical)) throw new InvalidOperationException(NotSupportedTurnVertical);
            if (Angle.IsNaN(verticalAngle)) throw new ArgumentNullException(nameof(verticalAngle), NullOrNaNParameter);

            TaskPool.Run(() =>
            {
                if (!ControllerId.Wait(false)) return; // release by end usage

                try
                {
                    if (!DisposedCheck()) return;
                    if (!_internalLock.Wait(false)) return;

                    var v = _ssiServo.CreateTurnToParameter(TurnToParameterType.SsiSvtVerticalAngle) as ITurnToParameterVerticalAngle;

                    string ttVa = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, v.MinLimitVerticalAngle);
                    string ttVaMax = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, v.MaxLimitVerticalAngle);
                    string ttVaF2 = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, v.MinLimitVerticalAngleF2);
                    string ttVaMaxF2 = Angle.ToStringWithUnit(verticalAngle.LocalUnitType, v.MaxLimitVerticalAngleF2);
                    Log.Write(LogLevel.Trace, $"IServoUnitControl::{nameof(TurnToVertical)}() va='{verticalAngle.ToStringWithUnit() + " (" + ttVa + "~" + ttVaMax + ", " + ttVaF2 + "~" + ttVaMaxF2 + ")"}'");

                    try { v.VerticalAngle = (double)verticalAngle; }
                    catch { throw new ArgumentOutOfRangeException(nameof(verticalAngle), OutOfRangeParameter); }
                    _ssiServo.BeginTurnTo(v, OnBeginTurnToCompleted);

                    _internalLock.Wait(false);
                }
                catch (Exception e)
                {
                    Log.Write(LogLevel.Warning, "Failed to turn.", e);
                    if (e is ArgumentOutOfRangeException) throw;
                }
                finally
                {
                    _internalLock.Release();
                    ControllerId.Release(ServoDelay);
                }
            });
        }

        public void TurnToVertical(Angles angles)
        {
            TurnToVertical(angles.VerticalAngle);
        }

        public bool IsSupported(TurnType turnType)
        {
            if (!DisposedCheck()) return false;
            return CheckSupported(turnType);
        }

        private bool CheckSupported(TurnType turnType)
        {
            if (_ssiServo == null) return false;

            if (turnType.Convert() == TurnToParameterType.SsiSvtAngles)
            {
                return _ssiServo.IsSupported(TurnToParameterType.SsiSvtAngles) ||
                    (_ssiServo.IsSupported(TurnToParameterType.SsiSvtHorizontalAngle) && _ssiServo.IsSupported(TurnToParameterType.SsiSvtVerticalAngle));
            }
            else
            {
                return _ssiServo.IsSupported(turnType.Convert());
            }
        }

        public IEnumerable<TurnType> ListSupportedTurnTypes()
        {
            if (!DisposedCheck()) return new List<TurnType>();
            return Enum.GetValues(typeof(TurnType)).Cast<TurnType>().Where(x => CheckSupported(x));
        }

        #endregion TurnTo()

        #region FlipFace()

        public void FlipFace()
        {
#if !VIRTUAL
            if (!IsActive)
            {
                Log.Write(LogLevel.Error, InstrumentIsNotActive);
                return;
            }
#endif
            if (!CheckFaceSupported()) throw new InvalidOperationException(NotSupportedFace);

            TaskPool.Run(() =>
            {
                if (!ControllerId.Wait(false)) return; // release by end usage

                try
                {
                    if (!DisposedCheck()) return;

                    Log.Write(LogLevel.Trace, $"IServoUnitControl::{nameof(FlipFace)}()");
                    NotifyServoState(ServoState.Moving);

                    _ssiFace.ChangeFace();
                    Log.Write(LogLevel.Trace, $"Flip face successfully.");
                }
                catch (Exception e)
                {
                    Log.Write(LogLevel.Warning, "Failed to turn.", e);
                }
                finally
                {
                    NotifyServoState(ServoState.NotMoving);
                    ControllerId.Release(ServoDelay);
                }
            });
        }

        public bool HasFaceFeature()
        {
            if (!DisposedCheck()) return false;
            return CheckFaceSupported();
        }

        private bool CheckFaceSupported()
        {
            return _ssiFace != null && _ssiFace.IsSupported(InstrumentFace.Normal) && _ssiFace.IsSupported(InstrumentFace.Reverse);
        }

        private FaceState GetCurrentFaceState()
        {
            if (!ControllerId.Wait(false)) return FaceState.Unknown; // release by end usage

            try
            {
                if (DisposedCheck() && CheckFaceSupported())
                {
                    return (_ssiFace.GetFace() == InstrumentFace.Normal) ? (FaceState.Face1) : (FaceState.Face2);
                }
            }
            catch { }
            finally
            {
                ControllerId.Release();
            }
            return FaceState.Unknown;
        }

        #endregion FlipFace()

        #region Event handlers

        private async void OnBeginStartJoystickCompleted(IAsyncResult ar)
        {
            try
            {
                _ssiJoystick.EndStartJoystick(ar);
                await TaskExtensions.WaitInTimeout(() => ServoState != ServoState.Moving);

                Log.Write(LogLevel.Trace, "Start joystick moving successfully.");
            }
            catch (Exception e)
            {
                if (e is TorvaDor.NotConnectedException || (e is TorvaDor.SsiException && e.Message.Contains("EN_NOT_CONNECTED")))
                {
                    NotifyServoState(ServoState.NotMoving);
                }
                Log.Write(LogLevel.Warning, "Failed to start joystick moving.", e);
            }
            finally
            {
                _internalLock.Release();
            }
        }

        private async void OnBeginStopJoystickCompleted(IAsyncResult ar)
        {
            try
            {
                _ssiJoystick.EndStopJoystick(ar);
                await TaskExtensions.WaitInTimeout(() => ServoState != ServoState.NotMoving);

                Log.Write(LogLevel.Trace, "Stop joystick moving successfully.");
            }
            catch (Exception e)
            {
                if (e is TorvaDor.NotConnectedException || (e is TorvaDor.SsiException && e.Message.Contains("EN_NOT_CONNECTED")))
                {
                    NotifyServoState(ServoState.Stopping);
                    NotifyServoState(ServoState.NotMoving);
                }
                Log.Write(LogLevel.Warning, "Failed to stop joystick moving.", e);
            }
            finally
            {
                _internalLock.Release(ServoDelay);
            }
        }

        private async void OnBeginTurnToCompleted(IAsyncResult ar)
        {
            try
            {
                _ssiServo.EndTurnTo(ar);
                await TaskExtensions.WaitInTimeout(() => ServoState != ServoState.NotMoving);

                Log.Write(LogLevel.Trace, "Turn successfully.");
            }
            catch (Exception e)
            {
                if (e is TorvaDor.NotConnectedException || (e is TorvaDor.SsiException && e.Message.Contains("EN_NOT_CONNECTED")))
                {
                    NotifyServoState(ServoState.Stopping);
                    NotifyServoState(ServoState.NotMoving);
                }
                Log.Write(LogLevel.Warning, "Failed to turn.", e);
            }
            finally
            {
                _internalLock.Release();
            }
        }

        private void OnTurningStateChanged(object sender, TurningStateChangedEventArgs e)
        {
            switch (e.TurningState)
            {
                case TurningState.SsiJstDisconnected: NotifyServoState(ServoState.NotMoving); break;
                case TurningState.SsiJstTurning: NotifyServoState(ServoState.Moving); break;
                case TurningState.SsiJstStarting: NotifyServoState(ServoState.Starting); break;
                case TurningState.SsiJstDisconnecting: NotifyServoState(ServoState.Stopping); break;
            }
        }

        private void OnTurnToStateChanged(object sender, TurnToStateChangedEventArgs e)
        {
            switch (e.TurnToState)
            {
                case TurnToState.SsiSvtTurning: NotifyServoState(ServoState.Moving); break;
                case TurnToState.SsiSvtIdle: NotifyServoState(ServoState.NotMoving); break;
            }
        }

        private void NotifyServoState(ServoState servoState)
        {
            if (ServoState == servoState) return;

            Log.Write(LogLevel.Trace, $"State changed : Servo = {servoState}.");
            ServoState = servoState;
            lock(_servoStateEvents)
            {
                _servoStateEvents.ParallelForEach(ServoState);
            }
        }

        #endregion Event handlers

        #region IUnitControlEvents

        public void RegisterEvent(Action<ServoState> eventAction, bool doInitNotify = true)
        {
            if (Disposed) return;
            lock (_servoStateEvents)
            {
                if (!_servoStateEvents.Contains(eventAction))
                {
                    _servoStateEvents.Add(eventAction);
                }
                else
                {
                    doInitNotify = false;
                }
            }

            if (doInitNotify)
            {
                Task.Run(() => eventAction?.Invoke(ServoState));
            }
        }

        public void UnregisterEvent(Action<ServoState> eventAction)
        {
            if (Disposed) return;
            lock (_servoStateEvents)
            {
                if (_servoStateEvents.Contains(eventAction))
                {
                    _servoStateEvents.Remove(eventAction);
                }
            }
        }

        #endregion IUnitControlEvents
    }
}
