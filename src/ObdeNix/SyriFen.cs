/*
 * Manages one connection to a theodolite-type instrument and wraps each of its unit controls
 * (angle, display, focus, input, light, measurement, power, reticle, sensor, servo, target, tilt,
 * vision) in small methods that return a fallback when the unit is missing. ConnectionTS parses a
 * command string, ConnectBluetoothTs opens the connection, and InitController obtains the units
 * and registers their event handlers. Those handlers turn instrument events into text messages
 * sent through MainApp.SendMessage, and FinalController releases the units in reverse order. Init
 * must run first so MainApp is set. The target, measurement and input handlers share DataManager
 * values, the backed-up prism target and several lock and auto-off flags.
 */
using System;
using System.Windows;

using System.Drawing;
using System.Threading;
using System.Threading.Tasks;

using GARTEBEX.InstrumentControl;
using GARTEBEX.InstrumentControl.Unit;
using GARTEBEX.InstrumentControl.Unit.Angle;
using GARTEBEX.InstrumentControl.Unit.Display;
using GARTEBEX.InstrumentControl.Unit.Focus;
using GARTEBEX.InstrumentControl.Unit.Input;
using GARTEBEX.InstrumentControl.Unit.Light;
using GARTEBEX.InstrumentControl.Unit.Measurement;
using GARTEBEX.InstrumentControl.Unit.Power;
using GARTEBEX.InstrumentControl.Unit.Reticle;
using GARTEBEX.InstrumentControl.Unit.Sensor;
using GARTEBEX.InstrumentControl.Unit.Servo;
using GARTEBEX.InstrumentControl.Unit.Target;
using GARTEBEX.InstrumentControl.Unit.Tilt;
using GARTEBEX.InstrumentControl.Unit.Vision;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;
using GARTEBEX.Model.Unit.Angle;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Entity.Survey;

using ExtensionClasses;

namespace ObdeNix
{
    /// <summary>
    /// NTJV用マネージャクラス
    /// </summary>
    public partial class SyriFen : IDisposable
    {
        private enum TurnTrigger
        {
            nonTrigger = 0,
            ReverseTrigger,
            TurnAngleTrigger,
            JoystickTrigger,
        }

        /// <summary>
        /// Stays true until target setup finishes, so setup-time target events are ignored.
        /// </summary>
        private bool _init = true;
        /// <summary>
        /// Each unit control field is null until its Init method obtains it from control, and its
        /// Final method sets it back to null. The public wrappers test these fields and return a
        /// fallback such as false, 0, null or NotStreaming instead of calling a missing unit.
        /// </summary>
        private IAngleUnitControl _angleUnitControl;
        private IDisplayUnitControl _displayUnitControl;
        /// <summary>
        /// The bitmap, sized to the instrument display, and the font are created in
        /// InitDisplayUnitControl and dropped in FinalDisplayUnitControl. DispAngleStreamData
        /// returns early while displayBitmap is null.
        /// </summary>
        private Bitmap displayBitmap;
        private Font displayFont;
        private Size2 displaySize;
        private IFocusUnitControl _focusUnitControl;
        private IInputUnitControl _inputUnitControl;
        private ILightUnitControl _lightUnitControl;
        private IMeasurementUnitControl _measurementUnitControl;
        /// <summary>
        /// Static, so the chosen mode is shared by every instance and survives a reconnect. It
        /// starts as Fine and changes only through SetMeasurementMode, after the unit reports the
        /// mode as supported. Measurement start, status handling and the lock restore timer all
        /// branch on it.
        /// </summary>
        private static MeasurementMode _measurementMode = MeasurementMode.Fine;
        private bool _AutoOff = false;
        /// <summary>
        /// Set by StopMeasurement while a measurement is running. It is cleared by StartMeasurement
        /// or by the first result handled afterwards.
        /// </summary>
        private bool _stopMeasureAction = false;
        private Timer _timer_Measure;
        /// <summary>
        /// Created with no due time, so it runs only when the NotMeasuring handler calls Change(0,
        /// Infinite) after an auto-off measurement.
        /// </summary>
        private Timer _timer_SetUseTargetLock;
        /// <summary>
        /// Timeout lengths in milliseconds passed to _timer_Measure.Change. StartMeasureTimer picks
        /// one by DataManager.IsPrism.
        /// </summary>
        private const int _prismTimer = 30000;
        private const int _drTimer = 30000;

        private IPowerUnitControl _powerUnitControl;
        private Timer _timer_lowBattery;
        /// <summary>
        /// Last power state reported by the instrument. The power event handler writes it, and the
        /// low-battery timer callback reads it on a thread-pool thread.
        /// </summary>
        private bool isExternal;
        private int batteryLevel;

        //バッテリー通知
        const int LowBatteryLevel_Event = 9;
        const int LowBatteryLevel_Timer = 5;
        const int LowBatteryInterval = 60000;

        private IReticleUnitControl _reticleUnitControl;

        /// <summary>
        /// Static, so every instance shares one sensor unit control. Once it is set,
        /// InitSensorUnitControl on any instance returns true, and FinalSensorUnitControl clears it
        /// for all of them.
        /// </summary>
        private static ISensorUnitControl _sensorUnitControl;

        private IServoUnitControl _servoUnitControl;
        /// <summary>
        /// Set just before a servo command starts and consumed by the NotMoving handler registered
        /// in InitServoUnitControl.
        /// </summary>
        private TurnTrigger _turnTrigger;

        private ITargetUnitControl _targetUnitControl;
        //サーチキャンセル
        private bool _cancelSearch = false;
        private bool _UseTargetLockAction;
        /// <summary>
        /// Selects the SL variant of BrimetoActiveTrack360. When true, GetCurrentPrismValue gives
        /// -27 instead of -25 and GetPrismParam_ reports nPrismType 4 instead of 3. SetPrismParam
        /// sets it from nPrismType.
        /// </summary>
        private bool _T360LS = false;
        private Timer _timer_AutoFocus;

        //バックアップ用ターゲット
        private IPrismTarget _backupPrismTarget;
        /// <summary>
        /// Companion to _backupPrismTarget, the prism target remembered while direct reflex is
        /// active. It holds the _T360LS value captured when a new ActiveTrack360 backup is created,
        /// and SetPrismTarget copies it back into _T360LS when it rebuilds that target type.
        /// </summary>
        private bool _backupSLFlag = false;
        /// <summary>
        /// Snapshot of the last reported target, used by the target event handler to detect which
        /// setting changed.
        /// </summary>
        private struct BackupTargetInfo
        {
            /// <summary>
            /// The setters are private, so only Init and Backup change these values.
            /// _backupTargetInfo is a mutable struct field, so calling these methods on it updates
            /// the field itself.
            /// </summary>
            public TargetType TargetType { get; private set; }
            public bool UseLaser { get; private set; }
            public bool UseTargetlock { get; private set; }
            public TargetlockState TargetlockState { get; private set; }
            public int TargetId { get; private set; }
            public Brimeto360CheckIdMode Mode360 { get; private set; }
            public BrimetoMultiTrackCheckIdMode ModeMulti { get; private set; }

            /// <summary>
            /// Neutral defaults, so a property that the first backed-up target does not implement
            /// is compared against a known value.
            /// </summary>
            public void Init()
            {
                TargetType = TargetType.Prism;
                UseLaser = false;
                UseTargetlock = false;
                TargetlockState = TargetlockState.Unlocked;
                TargetId = 0;
                Mode360 = Brimeto360CheckIdMode.NEW;
                ModeMulti = BrimetoMultiTrackCheckIdMode.ANY;
            }

            /// <summary>
            /// Overwrites only the properties whose interface the target implements, and the rest
            /// keep their earlier values. For example, backing up a direct-reflex target after a
            /// locked prism updates TargetType and UseLaser but leaves UseTargetlock,
            /// TargetlockState and TargetId as they were.
            /// </summary>
            public void Backup(ITarget target)
            {
                TargetType = target.TargetType;

                IDirectReflexTarget direct = target as IDirectReflexTarget;
                if (direct != null) { UseLaser = direct.UseLaser; }

                IPrismTarget prism = target as IPrismTarget;
                if (prism != null)
                {
                    UseTargetlock = prism.UseTargetlock;
                    TargetlockState = prism.TargetlockState;
                }

                ITargetIdTarget idTarget = target as ITargetIdTarget;
                if (idTarget != null) { TargetId = idTarget.TargetId; }

                IBrimeto360ActiveTarget s360Act = target as IBrimeto360ActiveTarget;
                if (s360Act != null)  { Mode360 = s360Act.Mode; }

                IBrimetoMultiTrackActiveTarget multiAct = target as IBrimetoMultiTrackActiveTarget;
                if (multiAct != null) { ModeMulti = multiAct.Mode; }
            }
        }
        /// <summary>
        /// Snapshot compared against each new target in the target event handler. It is reset and
        /// filled once in InitTargetUnitControl before that handler is registered.
        /// </summary>
        private BackupTargetInfo _backupTargetInfo;

        private ITiltUnitControl _tiltUnitControl;
        private IVisionUnitControl _visionUnitControl;

        /// <summary>
        /// Null means no instrument is connected, and every Init method and IsConnecet test it.
        /// ConnectBluetoothTs sets it; the disconnect methods or a failed connect clear it.
        /// </summary>
        private IInstrumentControl control;
        private ConnectionType _connectionType = ConnectionType.None;

        /// <summary>
        /// Destination of every status message. Init sets it, and Init has to run before a
        /// connection so the handlers have somewhere to send.
        /// </summary>
        App MainApp;
        private bool _linkDownFlag = false;

        /// <summary>
        /// 光波の角度機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitAngleUnitControl()
        {
            // Every Init method follows this pattern. It returns false without a connection,
            // returns true without asking again when the unit is already held (so repeated calls
            // do no harm), and otherwise returns the result of control.GetUnitControl.
            if (control == null)
            {
                return false;
            }
            if (_angleUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Angle, out _angleUnitControl))
            {
                return false;
            }
            // These are static settings on Angle, so they affect all Angle formatting in the
            // process, not only this unit.
            Angle.Unit = AngleUnitType.Grad;
            Angle.DmsFormat = DmsFormat.Gon;

            _angleUnitControl.GetCurrentAngles();
            // Each streamed angle pair becomes one @_SRM message, built by DataManager.ANG from
            // the raw horizontal and vertical angles. The display routine is then called with the
            // last measured slope distance. Events arrive only after StartAngleStreaming.
            _angleUnitControl.RegisterEvent(
                (angles) =>
                {
                    // サーボ稼働中は処理を実行しない
                    if (IsRunningServo()) { return; }

                    //コマンド送信
                    MainApp.SendMessage("@_SRM" + DataManager.ANG(angles.HorizontalAngle.Raw, angles.VerticalAngle.Raw));

                    //横軸・鉛直軸自動表示
                    DispAngleStreamData(angles.HorizontalAngle.Raw, angles.VerticalAngle.Raw, DataManager.LastSd);
                }
            );
            return true;
        }
        /// <summary>
        /// 光波の角度機能を終了する
        /// </summary>
        public void FinalAngleUnitControl()
        {
            // The unit is disposed before the field is cleared, so a later InitAngleUnitControl
            // obtains a fresh unit control. Calling this when no unit is held does nothing. The
            // other Final methods follow the same order.
            _angleUnitControl?.Dispose();
            _angleUnitControl = null;
        }
        /// <summary>
        /// 角度のストリーム表示を開始する
        /// </summary>
        /// <returns></returns>
        public bool StartAngleStreaming()
        {
            // Returns the unit's own result when the unit is present, so false can mean either no
            // unit or a refused start.
            if (_angleUnitControl == null)
            {
                return false;
            }
            return _angleUnitControl.StartStreaming();
        }
        /// <summary>
        /// 角度のストリーム表示を停止する
        /// </summary>
        /// <returns></returns>
        public bool StopAngleStreaming()
        {
            if (_angleUnitControl == null)
            {
                return false;
            }
            return _angleUnitControl.StopStreaming();
        }
        /// <summary>
        /// 角度のストリーム表示が実行中か判定する
        /// </summary>
        /// <returns></returns>
        public bool IsRunningAngleStream()
        {
            // Only Streaming counts, so states such as Starting or Stopping report false.
            return GetAngleStreamingState() == StreamingState.Streaming;
        }
        /// <summary>
        /// 角度のストリーム表示状態を取得する
        /// </summary>
        /// <returns></returns>
        public StreamingState GetAngleStreamingState()
        {
            if (_angleUnitControl == null)
            {
                return StreamingState.NotStreaming;
            }
            return _angleUnitControl.StreamingState;
        }
        /// <summary>
        /// 水平角を設定する
        /// </summary>
        /// <returns></returns>
        public bool SetHorizontalAngle (GARTEBEX.Model.Raw.Angle hanRad)
        {
            // hanRad is passed through unchanged as a raw Angle.
            if (_angleUnitControl == null)
            {
                return false;
            }
            return _angleUnitControl.SetHorizontalAngle(hanRad);
        }
        /// <summary>
        /// 現在の角度結果を取得する
        /// </summary>
        /// <returns></returns>
        public Angles GetCurrentAngles()
        {
            // Returns null when the angle unit is missing. TsRec and the measurement status
            // handler use the returned Angles without a null check, so they rely on
            // InitAngleUnitControl having succeeded.
            if (_angleUnitControl == null)
            {
                return null;
            }
            return _angleUnitControl.GetCurrentAngles();
        }
        #region 液晶表示機能の制御

        /// <summary>
        /// 液晶表示機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitDisplayUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_displayUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Display, out _displayUnitControl))
            {
                return false;
            }

            // Any display state change, on or off, sends @_STS025.
            _displayUnitControl.RegisterEvent((state) =>
            {
                MainApp.SendMessage("@_STS025");
            },
            false);

            // The bitmap matches the display size, with width and height truncated to int.
            displaySize = _displayUnitControl.DisplaySize;
            displayBitmap = new Bitmap((int)displaySize.Width, (int)displaySize.Height);
            displayFont = new Font("ＭＳ ゴシック", 9.0f, System.Drawing.FontStyle.Bold);
            return true;
        }
        /// <summary>
        /// 液晶表示機能を終了する
        /// </summary>
        public void FinalDisplayUnitControl()
        {
            displayFont = null;
            displayBitmap = null;
            _displayUnitControl?.Dispose();
            _displayUnitControl = null;
        }
        /// <summary>
        /// 液晶表示機能をサポートしているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedUnitDisplay()
        {
            // Asks the connection rather than the unit, so it answers before
            // InitDisplayUnitControl has run and even if getting the unit failed.
            if (control == null)
            {
                return false;
            }
            return control.IsSupported(UnitType.Display);
        }
        /// <summary>
        /// 液晶表示機能のをオンオフする
        /// </summary>
        public void SetDisplayState(bool bOn)
        {
            if (_displayUnitControl == null)
            {
                return;
            }
            _displayUnitControl.SetDisplayState(bOn ? DisplayState.On : DisplayState.Off);
        }
        /// <summary>
        /// 液晶表示機能の状態を取得する
        /// </summary>
        /// <returns></returns>
        public bool GetDisplayState()
        {
            if (_displayUnitControl == null)
            {
                return false;
            }
            return (_displayUnitControl.DisplayState == DisplayState.On);
        }
        #endregion

        #region 液晶表示機器描画
        private bool isZeroAngDisplay(double ang) { return Math.Abs(ang) < 1e-8; }
        private bool isZeroDstDisplay(double dst) { return Math.Abs(dst) < 1e-4; }

        /// <summary>
        /// Called by the angle stream handler with DataManager.LastSd. The measurement status
        /// handler calls it with double.NaN while a measurement starts and with DataManager.LastSd
        /// after it ends. It returns at once when there is no display unit or no bitmap.
        /// </summary>
        public void DispAngleStreamData(double radHA, double radVA, double mDst)
        {
            if (_displayUnitControl == null)
            {
                return;
            }
            if (displayBitmap == null)
            {
                return;
            }
        }

        public void DisplayTilt(double radX, double radY)
        {
            if (_displayUnitControl == null)
            {
                return;
            }
        }
        public void ClearDisplay()
        {
            if (_displayUnitControl == null)
            {
                return;
            }
        }
        #endregion

        #region フォーカス機能の制御

        /// <summary>
        /// フォーカス機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitFocusUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_focusUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Focus, out _focusUnitControl))
            {
                return false;
            }

            // Only a successful autofocus sends @_STS040; other states send nothing.
            _focusUnitControl.RegisterEvent((state) =>
            {
                if (state == AutofocusState.Succeeded) { MainApp.SendMessage("@_STS040"); }
            },
            false);

            return true;
        }
        /// <summary>
        /// フォーカス機能を終了する
        /// </summary>
        public void FinalFocusUnitControl()
        {
            _focusUnitControl?.Dispose();
            _focusUnitControl = null;
        }
        /// <summary>
        /// フォーカス機能をサポートしているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedUnitFocus()
        {
            if (control == null)
            {
                return false;
            }
            return control.IsSupported(UnitType.Focus);
        }
        /// <summary>
        /// 距離を指定して、フォーカスを設定する
        /// </summary>
        /// <param name="focusDistance"></param>
        public void SetFocus(GARTEBEX.Model.Raw.Distance focusDistance)
        {
            // Does nothing without a focus unit, and no result is reported.
            if (_focusUnitControl != null)
            {
                _focusUnitControl.SetFocusDistance(focusDistance);
            }
        }
        /// <summary>
        /// オートフォーカスを開始する
        /// </summary>
        /// <param name="timeout"></param>
        /// <returns></returns>
        public async Task<bool> AutoFocusAsync(int timeout = 1000)
        {
            // 指令中は指令しない
            // 正常フォーカス中は無視
            var brimeto = _focusUnitControl as BrimetoFocusUnitControl;
            // The short-circuit order matters. A missing unit or one that is not a
            // BrimetoFocusUnitControl returns false without a command. A focus already Running
            // returns true without a new command. Only otherwise is AutofocusAsync awaited with
            // the given timeout.
            return (brimeto != null && (brimeto.AutofocusState == AutofocusState.Running || await _focusUnitControl.AutofocusAsync(timeout, true)));
        }
        /// <summary>
        /// フォーカス機能が実行中か判定する
        /// </summary>
        /// <returns></returns>
        public bool IsRunningFocus()
        {
            // False for a missing unit or for one that is not a BrimetoFocusUnitControl.
            var brimeto = _focusUnitControl as BrimetoFocusUnitControl;
            return (brimeto != null && brimeto.AutofocusState == AutofocusState.Running);
        }
        #endregion

        #region 入力機能の制御
        /// <summary>
        /// 入力機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitInputUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_inputUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Input, out _inputUnitControl))
            {
                return false;
            }

            // Each listener is installed only for buttons the unit reports as supported. A press
            // of Enter sends @_BTN00, but not while the servo is moving.
            if (_inputUnitControl.IsSupported(ButtonType.Enter))
            {
                _inputUnitControl.SetButtonListener(ButtonType.Enter, (state) =>
                {
                    if (state == ButtonState.Down && !IsRunningServo())
                    {
                        MainApp.SendMessage("@_BTN00");
                    }
                });
            }

            if (_inputUnitControl.IsSupported(ButtonType.Projection))
            {
                // A short press toggles target lock through SetPrismTarget. On a prism it flips
                // UseTargetlock. In direct reflex, GetUseTargetLock(false) reads the backed-up
                // prism, whose lock is stored off, so a press switches back to that prism with
                // lock on. A long press toggles the display.
                _inputUnitControl.SetButtonListener(ButtonType.Projection, (state) =>
                {
                    if (state == ButtonState.Down)
                    {
                        SetPrismTarget(!GetUseTargetLock(false));
                    }
                    else if (state == ButtonState.LongPress)
                    {
                        SetDisplayState(!GetDisplayState());
                    }
                });
            }
            // The Measurement and Side buttons both record the current angles through TsRec.
            // SetSideButtonIsFocus can later switch the Side button to autofocus.
            SetButtonIsRec(ButtonType.Measurement);
            SetButtonIsRec(ButtonType.Side);
            return true;
        }
        /// <summary>
        /// 入力機能を終了する
        /// </summary>
        public void FinalInputUnitControl()
        {
            if (_inputUnitControl != null)
            {
                // Every supported button's listener is replaced with null before the unit is
                // disposed.
                foreach (ButtonType buttonType in _inputUnitControl.ListSupportedButtonTypes())
                {
                    _inputUnitControl.SetButtonListener(buttonType, null);
                }

                _inputUnitControl.Dispose();
                _inputUnitControl = null;
            }
        }
        /// <summary>
        /// 入力機能の指定ボタンがサポートしているか判定する
        /// </summary>
        /// <param name="buttonType"></param>
        /// <returns></returns>
        public bool IsSupportedUnitInputButton(ButtonType buttonType)
        {
            if (_inputUnitControl == null)
            {
                return false;
            }
            return _inputUnitControl.IsSupported(buttonType);
        }
        #region 計測ボタンに記録機能割り当て
        private bool SetButtonIsRec(ButtonType buttonType)
        {
            if (_inputUnitControl == null)
            {
                return false;
            }
            if (!_inputUnitControl.IsSupported(buttonType))
            {
                return false;
            }
            _inputUnitControl.SetButtonListener(buttonType, (state) =>
            {
                if (state == ButtonState.Down)
                {
                    TsRec();
                }
            });
            return true;
        }
        #endregion
        #region 計測ボタンにオートフォーカス機能割り当て
        /// <summary>
        /// AutoFocusAsync is started without being awaited, so the button handler never observes
        /// its result.
        /// </summary>
        private bool SetButtonIsFocus(ButtonType buttonType)
        {
            if (_inputUnitControl == null)
            {
                return false;
            }
            if (!_inputUnitControl.IsSupported(buttonType))
            {
                return false;
            }
            _inputUnitControl.SetButtonListener(buttonType, (state) =>
            {
                if (state == ButtonState.Down)
                {
                    AutoFocusAsync();
                }
            });
            return true;
        }

        /// <summary>
        /// bOn true makes the Side button start autofocus, and false restores recording. The method
        /// returns false when there is no input unit or it lacks a Side button.
        /// </summary>
        public bool SetSideButtonIsFocus(bool bOn)
        {
            //サイドボタン確認
            if (!IsSupportedUnitInputButton(ButtonType.Side))
            {
                return false;
            }
            if (!bOn)
            {
                return SetButtonIsRec(ButtonType.Side);
            }
            return SetButtonIsFocus(ButtonType.Side);
        }
        #endregion
        #endregion

        #region 照明機能の制御
        /// <summary>
        /// 照明機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitLightUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_lightUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Light, out _lightUnitControl))
            {
                return false;
            }

            // Any track light change sends @_STS013, whatever the new state is.
            _lightUnitControl.RegisterEvent((trackLightState) =>
            {
                MainApp.SendMessage("@_STS013");
            },
            false);

            return true;
        }
        /// <summary>
        /// 照明機能を終了する
        /// </summary>
        public void FinalLightUnitControl()
        {
            _lightUnitControl?.Dispose();
            _lightUnitControl = null;
        }
        /// <summary>
        /// トラック照明機能を持っているか判定する
        /// </summary>
        /// <returns></returns>
        public bool HasTrackLightFeature()
        {
            if (_lightUnitControl == null)
            {
                return false;
            }
            return _lightUnitControl.HasTrackLightFeature();
        }
        /// <summary>
        /// トラック照明機能のをオンオフする
        /// </summary>
        public bool SetTrackLightState(bool bOn)
        {
            if (_lightUnitControl == null)
            {
                return false;
            }
            // Maps the bool to TrackLightState and returns the unit's result.
            return _lightUnitControl.SetTrackLightState(bOn ? TrackLightState.On : TrackLightState.Off);
        }
        /// <summary>
        /// トラック照明機能の状態を取得する
        /// </summary>
        /// <returns></returns>
        public bool GetTrackLightState()
        {
            if (_lightUnitControl == null)
            {
                return false;
            }
            return (_lightUnitControl.TrackLightState == TrackLightState.On);
        }
        #endregion

        #region 距離測定機能の制御
        /// <summary>
        /// 距離測定機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitMeasurementUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_measurementUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Measurement, out _measurementUnitControl))
            {
                return false;
            }

            // ハンドラ等とSlopeDistanceの距離オーバー・偏角オーバーの
            // 捕捉するインタセプターオブジェクトを作成する
            //     SlopeDistanceはDLL側でStaticに作るため、
            //     ここでの用意ができないイベント処理として追加する
            Intercepters.Initialize();

            // 測定タイムアウト用タイマー
            _timer_Measure = new Timer((args) =>
            {
                // Fires once when nothing disarms the timer within the armed timeout. Accepted
                // results and the end of a measurement disarm it first.
                MainApp.SendMessage("@_ERR0030");
            });
            // Targetlockを有効化するためのタイマー
            _timer_SetUseTargetLock = new Timer(async (args) =>
            {
                // Runs only after an auto-off measurement ends. In Coarse mode it re-enables
                // target lock when the target is a prism, auto-off is set and lock is currently
                // off, then waits 500 ms after that change. In every case it then sends @_STS021
                // as the end-of-measurement status.
                if (_measurementMode == MeasurementMode.Coarse)
                {
                    //プリズムモード、TargetLock有効設定あり、TargetLock無効状態
                    if (DataManager.IsPrism && DataManager.AutoTargetlockOff && GetUseTargetLock(true) == false)
                    {
                        SetUseTargetLock(true);
                        await Task.Delay(500);
                    }
                }
                MainApp.SendMessage("@_STS021");
            });
            //測定ステータスイベント処理
            _measurementUnitControl.RegisterEvent(
                (measurementState) =>
                {
                    // For any given target and mode, @_STS020 comes from exactly one branch:
                    // Measuring for direct-reflex Coarse, and Starting for every other
                    // combination.
                    if (measurementState == MeasurementState.Measuring) {
                        // For non-prism infrared measurement, the start status is sent when the
                        // state turns Measuring. Other modes report their start in the Starting
                        // branch instead.
                        if (!DataManager.IsPrism && _measurementMode == MeasurementMode.Coarse)
                        {
                            MainApp.SendMessage("@_STS020");
                            StartMeasureTimer();
                            //長いプログラムになるため、ここで処理を書かないで関数を呼ぶ
                            Angles angles = GetCurrentAngles();
                            DispAngleStreamData(angles.HorizontalAngle.Raw, angles.VerticalAngle.Raw, double.NaN);
                        }
                    }
                    else if (measurementState == MeasurementState.NotMeasuring)
                    {
                        {
                            // The timeout is disarmed before the end status is sent.
                            StopMeasureTimer();

                            //プリズムの種類が不明なため、固定(このプログラムでは使用していない)
                            if (_AutoOff)
                            {
                                // Lock was switched off automatically, so the restore timer fires
                                // at once and sends @_STS021 itself. Otherwise the end status is
                                // sent directly, so it always goes out exactly once.
                                _timer_SetUseTargetLock.Change(0, Timeout.Infinite);
                            }
                            else
                            {
                                MainApp.SendMessage("@_STS021");
                            }
                            // Cleared after use, so the next NotMeasuring sends @_STS021 directly
                            // unless StartMeasurement sets the flag again.
                            _AutoOff = false;

                            //長いプログラムになるため、ここで処理を書かないで関数を呼ぶ
                            Angles angles = GetCurrentAngles();
                            // The display routine gets DataManager.LastSd, the distance stored by
                            // the last accepted result.
                            DispAngleStreamData(angles.HorizontalAngle.Raw, angles.VerticalAngle.Raw, DataManager.LastSd);
                        }
                    }
                    else if (measurementState == MeasurementState.Starting)
                    {
                        //反応なしでタイマー切れしたため、ステータスの送信はここで処理する
                        if (DataManager.IsPrism || (!DataManager.IsPrism && _measurementMode == MeasurementMode.Fine))
                        {
                            // Worked cases: a prism in Coarse or Fine, and direct reflex in Fine,
                            // start here. Direct reflex in Coarse is left to the Measuring branch,
                            // so @_STS020 is never sent twice for one measurement.
                            MainApp.SendMessage("@_STS020");
                            StartMeasureTimer();

                            //長いプログラムになるため、ここで処理を書かないで関数を呼ぶ
                            Angles angles = GetCurrentAngles();
                            DispAngleStreamData(angles.HorizontalAngle.Raw, angles.VerticalAngle.Raw, double.NaN);
                        }
                    }
                },
                false);
            // 測定結果イベント処理
            _measurementUnitControl.RegisterEvent(
                (measurements) =>
                {
                    // Drops the one result that arrives after StopMeasurement, so a cancelled
                    // measurement is never reported as @_AVD. The flag resets after a single skip.
                    if (_stopMeasureAction)
                    {
                        _stopMeasureAction = false;
                        return;
                    }

                    // 斜距離が取れていない
                    // ->  距離オーバー(ConstDstオーバーとLivePD限界オーバー)
                    // ->  距離偏角オーバー(DposとLivepdの限界オーバー)等
                    if (GARTEBEX.Model.Raw.Distance.IsNaN(measurements.SlopeDistance))
                    {
                        // Rejected results return before StopMeasureTimer, so the pending timeout
                        // stays armed and can still send @_ERR0030.
                        App.DebugWriteLine($"WARNING: _measurementUnitControl.RegisterEvent() ==> [{Intercepters.DistanceUnuseReason}]");
                        return;
                    }

                    //斜距離以外がNaNになっていないか
                    if (Angle.IsNaN(measurements.HorizontalAngle) || Angle.IsNaN(measurements.VerticalAngle))
                    {
                        // The same rule applies to NaN angles: the result is dropped quietly and
                        // the timeout keeps running.
                        return;
                    }

                    // A valid result cancels the pending timeout, and StartMeasureTimer below
                    // re-arms it for the next result in a continuous measurement.
                    StopMeasureTimer();

                    // wSD starts as NaN and is always set by one of the branches below. wZD
                    // defaults to the measured vertical angle and is replaced only for
                    // ActiveTrack360.
                    double wSD = double.NaN;
                    double wZD = measurements.VerticalAngle.Raw;

                    // ActiveTrack360 targets get the distance and vertical angle recomputed from
                    // the component distances. Every other target only has its prism value
                    // subtracted from the raw slope distance.
                    if(IsBrimetoActiveTrack360Target())
                    {
                        wSD = BrimetoActiveTrack360TargetMeasurementsSD(measurements);
                        wZD = BrimetoActiveTrack360TargetMeasurementsVA(measurements);
                    }
                    else
                    {
                        //相当ターゲット高用
                        wSD = measurements.SlopeDistance.Raw;
                        //preciss.pcon以下のプログラムで取得
                        int wConst = GetCurrentPrismValue();

                        // GetCurrentPrismValue returns the value for the current target type in
                        // millimetres. For a plain prism that is DataManager.PrismConst.
                        App.TraceWriteLine($"WARNING:斜距離に利用するプリズム定数[{wConst}]");
                        //補正計算後に利用するためここでは計算しない
                        //成果データ利用時は、2重計算となってしまう
                        if (wConst != 0)
                        {
                            // The prism value is in millimetres and the slope distance is in
                            // metres, so it is divided by 1000. Example: -30 mm gives wSD -
                            // (-0.030), which lengthens the distance by 3 cm. A value of 0 leaves
                            // the distance unchanged.
                            wSD = wSD - (wConst / 1000.0);
                        }
                    }

                    // DataManager.AVD formats the raw horizontal angle, the possibly recomputed
                    // vertical angle and the corrected slope distance into the @_AVD message.
                    MainApp.SendMessage("@_AVD" + DataManager.AVD(measurements.HorizontalAngle.Raw, wZD, wSD));
                    //保持
                    DataManager.LastSd = wSD;
                    // Re-armed after every accepted result, so each gap between results in a
                    // continuous measurement gets the full timeout.
                    StartMeasureTimer();
                }
            );
            return true;
        }
        /// <summary>
        /// Rebuilds the slope distance for ActiveTrack360 from its horizontal and vertical distance
        /// components. The share that comes from the prism value is taken out before the weather
        /// correction and added back afterwards, so only the rest is scaled.
        /// </summary>
        private double BrimetoActiveTrack360TargetMeasurementsSD(IMeasurements measurements)
        {
            //Traget高とプリズム定数
            int wConst = GetCurrentPrismValue();
            // wTh is the prism value in metres. For example, -25 mm becomes -0.025, -27 mm becomes
            // -0.027, and 0 stays 0.
            Distance wTh = (Distance)(wConst != 0 ? wConst / 1000.0 : 0);

            //SlopeDistanceは、プリズム定数差し引きの斜距離
            //AngleLは、ターゲット高さ
            //SpaceDistanceは、空間距離
            //HorizontalDistanceは、水平距離
            //VerticalDistanceは、高低差
            //WeatherCorrectionは、気象補正後の距離
            //CorrectedDistanceは、補正後の距離(気象、倾斜、高さ補正がすんでいるもの)
            Distance wAngleL = measurements.HorizontalDistanceRaw;
            // wSD is the hypotenuse of the horizontal distance shifted by wTh and the vertical
            // distance. Example: horizontal 10.000, vertical 0 and wTh -0.025 give wSD =
            // sqrt(10.025²) = 10.025.
            Distance wSV = measurements.VerticalDistanceRaw;

            //斜距離
            Distance wSD = (Distance)Math.Sqrt(Math.Pow((wAngleL - wTh).Raw, 2) + Math.Pow(wSV.Raw, 2));

            //上記までは生データ、Gnd高を除いた距離なので、ターゲット高を戻し、気象補正を入れる
            Distance wTS = wSD * -wTh / (wAngleL - wTh);

            // wTS is the share of wSD that comes from the prism value, scaled along the line of
            // sight. Continuing the example, wTS = 10.025 × 0.025 / 10.025 = 0.025, so wSD2 =
            // 10.000. With wTh at 0 the share is 0 and wSD2 equals wSD.
            Distance wSD2 = wSD - wTS;
            // Only the distance without the prism share is scaled. Example: Ppm 10 on 10.000 adds
            // 10.000 × 10 × 1e-6 = 0.0001, giving 10.0001.
            if (WeatherCorrection.Enabled)
            {
                App.TraceWriteLine($"WARNING:（特殊）Temperature[{WeatherCorrection.Temperature}]:Pressure[{WeatherCorrection.Pressure}]:Humidity[{WeatherCorrection.Humidity}]:RefractiveIndex[{WeatherCorrection.RefractiveIndex}]:CarrierWaveLength[{WeatherCorrection.CarrierWaveLength}]");
                //気象補正の数値を手に入れられないため、計算をここで行う
                wSD2 = wSD2 + (wSD2 * WeatherCorrection.Ppm * 1e-6);
                App.TraceWriteLine("WARNING: BrimetoActiveTrack360TargetMeasurementsSD() ==> [気象補正あり]");
            }
            else
            {
                App.TraceWriteLine("WARNING: BrimetoActiveTrack360TargetMeasurementsSD() ==> [気象補正なし]");
            }
            // The prism share is added back unscaled, so the example gives 10.0001 + 0.025 =
            // 10.0251. That is the value returned and sent in @_AVD.
            wSD2 = wSD2 + wTS;
            App.TraceWriteLine($"WARNING:斜距離に利用するプリズム定数[{wTS}]＠ActiveTrak360");

            return (double)wSD2;
        }

        // 角度_光波による鉛直角を取得する
        private double BrimetoActiveTrack360TargetMeasurementsVA(IMeasurements measurements)
        {
            Angle ang;

            //Target高とプリズム定数
            int wConst = GetCurrentPrismValue();
            Distance wTh = (Distance)(wConst != 0 ? wConst / 1000.0 : 0);

            // Uses the same wTh shift as the distance. Example: horizontal 10.000, wTh -0.025 and
            // vertical 0 give Atan2(10.025, 0) = π/2, a level line of sight. A positive vertical
            // component makes the angle smaller than π/2.
            Distance wAngleL = measurements.HorizontalDistanceRaw;
            Distance wHsv = measurements.VerticalDistanceRaw;
            // Atan2(horizontal, vertical) measures the angle from the vertical axis, so the result
            // is a zenith-style vertical angle that matches the corrected slope distance. The
            // offset is taken from the measured angle so the value is displayed against the same
            // reference.
            ang = (Angle)Math.Atan2((wAngleL - wTh).Raw, wHsv.Raw);
            ang.Offset = measurements.VerticalAngle.Offset;
            return (double)ang;

        }

        /// <summary>
        /// The lock restore timer is stopped and disposed first, then the timeout timer, and the
        /// unit is released last. Each field is nulled so a later InitMeasurementUnitControl
        /// creates new timers.
        /// </summary>
        public void FinalMeasurementUnitControl()
        {
            if (_timer_SetUseTargetLock != null)
            {
                _timer_SetUseTargetLock.Change(Timeout.Infinite, Timeout.Infinite);
                _timer_SetUseTargetLock.Dispose();
                _timer_SetUseTargetLock = null;
            }
            StopMeasureTimer();
            _timer_Measure?.Dispose();
            _timer_Measure = null;
            _measurementUnitControl?.Dispose();
            _measurementUnitControl = null;
        }
        /// <summary>
        /// 距離測定機能が実行中か判定する
        /// </summary>
        /// <returns></returns>
        public bool IsRunningMeasure()
        {
            if (_measurementUnitControl == null)
            {
                return false;
            }
            // Starting and Measuring both count as running; only NotMeasuring reports false.
            return (_measurementUnitControl.MeasurementState != GARTEBEX.InstrumentControl.Unit.Measurement.MeasurementState.NotMeasuring);
        }
        /// <summary>
        /// 距離測定モードを指定する
        /// </summary>
        /// <param name="measurementmode"></param>
        /// <returns></returns>
        public bool SetMeasurementMode(MeasurementMode measurementmode)
        {
            // An unsupported mode is refused without a message and leaves the static mode
            // unchanged. On success @_STS010 is sent even if the mode is the same as before.
            if (_measurementUnitControl == null)
            {
                return false;
            }
            if (!_measurementUnitControl.IsSupported(measurementmode))
            {
                return false;
            }
            _measurementMode = measurementmode;
            MainApp.SendMessage("@_STS010");
            return true;
        }
        /// <summary>
        /// 距離測定モードを取得する
        /// </summary>
        /// <returns></returns>
        public MeasurementMode GetMeasurementMode()
        {
            return _measurementMode;
        }
        /// <summary>
        /// 指定回数の距離測定を開始する
        /// </summary>
        /// <param name="nMeasureCnt"></param>
        /// <returns></returns>
        public bool StartMeasurement(int nMeasureCnt)
        {
            // Returns true once the start has been requested. StartMeasurementAsync is not
            // awaited, so a failed start does not change the returned value.
            if (_measurementUnitControl == null)
            {
                return false;
            }

            // Only a fresh start decides auto-off. Calling this again while a measurement is
            // already running leaves _AutoOff as it was.
            if (IsRunningMeasure() == false)
            {
                //プリズム＆TargetLock使用フラグ＆接続中並行測定フラグが全て立っていたら測定開始
                _AutoOff = false;

                if (_measurementMode == MeasurementMode.Coarse)
                {
                    // In infrared mode with a prism and auto-off enabled, target lock is switched
                    // off for the measurement. _AutoOff records this so the None-state handler can
                    // switch it back on.
                    if (DataManager.IsPrism && DataManager.AutoTargetlockOff && GetUseTargetLock(true) == true)
                    {
                        SetUseTargetLock(false);
                        _AutoOff = true;
                    }
                }
            }

            // Cleared before the start, so an earlier StopMeasurement does not cause the first
            // result of this measurement to be discarded.
            _stopMeasureAction = false;
            _measurementUnitControl.StartMeasurementAsync(_measurementMode, nMeasureCnt);
            return true;
        }
        /// <summary>
        /// 実行中の距離測定を中止する
        /// </summary>
        /// <returns></returns>
        public bool StopMeasurement()
        {
            if (_measurementUnitControl == null)
            {
                return false;
            }

            // The timeout is disarmed whether or not a measurement is running.
            StopMeasureTimer();

            // A running measurement is stopped and its end status is left to the status handler.
            // When nothing is running, @_STS021 is sent here directly.
            if (IsRunningMeasure())
            {
                // Set before stopping so the result handler discards a measurement that arrives
                // late.
                _stopMeasureAction = true;
                _measurementUnitControl.StopMeasurement();
            }
            else
            {
                //測定途中で測定を止めた場合については制御が難しい状況
                //測定途中に中止電文は来ないと思われるためここで対応
                MainApp.SendMessage("@_STS021");
            }
            return true;
        }

        public void TsRec()
        {
            Angles angles = GetCurrentAngles();
            MainApp.SendMessage("@_REC" + DataManager.AVD(angles.HorizontalAngle.Raw, angles.VerticalAngle.Raw, DataManager.LastSd));
        }

        /// <summary>
        /// Both timer helpers return false when the timer does not exist, that is, before
        /// InitMeasurementUnitControl or after FinalMeasurementUnitControl.
        /// </summary>
        private bool StartMeasureTimer()
        {
            if (_timer_Measure == null)
            {
                return false;
            }
            // Both prism and direct-reflex timeouts are currently 30 s. The timer fires once
            // because the period is Infinite.
            return _timer_Measure.Change(DataManager.IsPrism ? _prismTimer : _drTimer, Timeout.Infinite);
        }
        private bool StopMeasureTimer()
        {
            if (_timer_Measure == null)
            {
                return false;
            }
            return _timer_Measure.Change(Timeout.Infinite, Timeout.Infinite);
        }
        #endregion

        #region 電源機能の制御
        /// <summary>
        /// 電源機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitPowerUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_powerUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Power, out _powerUnitControl))
            {
                return false;
            }

            // Defaults to full until the instrument reports a level, so no low-battery warning
            // goes out before real data arrives.
            batteryLevel = 100;
            // PowerSource can be null. In that case batteryLevel stays at 100 and isExternal keeps
            // its previous value until the first power event.
            if (_powerUnitControl.PowerSource != null)
            {
                //最初は外部電源比較で判定するよりTSの反応に依存する方が早い(PowerSourceをキャッチすると外部電源が有効になるまでに時間がかかる)
                //消費が微量すぎて、外部電源フラグが立たない可能性もあるため
                isExternal = _powerUnitControl.PowerSource.IsExternal;
                batteryLevel = _powerUnitControl.PowerSource.Level;
            }

            //最初のバッテリ残量に問題がなくても接続中に電源が切れる可能性があるため強制取得
            _powerUnitControl.StartStreaming();
            //通知送信するタイマーの登録
            _timer_lowBattery = new Timer((args) =>
            {
                // Repeats the warning every 60 s while on battery at or below 5%. The event
                // handler covers the 6–9% band once per change, so the two never both fire for the
                // same level.
                if (!isExternal && LowBatteryLevel_Timer >= batteryLevel)
                {
                    MainApp.SendMessage("@_STS009");
                }
            });
            // The first check runs after 60 s and then every 60 s, until FinalPowerUnitControl
            // stops the timer.
            _timer_lowBattery.Change(LowBatteryInterval, LowBatteryInterval);

            // Each non-null power event replaces both stored values, so the timer acts on the
            // latest level even when this handler sends nothing.
            _powerUnitControl.RegisterEvent((power) =>
            {
                if (power != null)
                {
                    isExternal = power.IsExternal;
                    batteryLevel = power.Level;

                    // Warns once per event in the band 5 < level <= 9. Levels at or below 5 are
                    // left to the repeating timer.
                    if (!isExternal && LowBatteryLevel_Timer < batteryLevel && batteryLevel <= LowBatteryLevel_Event)
                    {
                        //バッテリー低下
                        MainApp.SendMessage("@_STS009");
                        return;
                    }
                }
                else
                {
                    // A null report leaves the stored level and power source unchanged.
                    App.DebugWriteLine("ERROR: PowerEventAction() ==> [power is null]");
                }

            });
            return true;
        }
        /// <summary>
        /// 電源機能を終了する
        /// </summary>
        public void FinalPowerUnitControl()
        {
            // The repeating timer is stopped and disposed before streaming is stopped and the unit
            // is released.
            if (_timer_lowBattery != null)
            {
                _timer_lowBattery.Change(Timeout.Infinite, Timeout.Infinite);
                _timer_lowBattery.Dispose();
                _timer_lowBattery = null;
            }

            _powerUnitControl?.StopStreaming();
            _powerUnitControl?.Dispose();
            _powerUnitControl = null;
        }
        /// <summary>
        /// 外部電源を利用しているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsExternalBattery()
        {
            if (_powerUnitControl == null)
            {
                return false;
            }
            return isExternal;
        }
        /// <summary>
        /// バッテリ残量を取得する
        /// </summary>
        /// <returns></returns>
        public int GetBatteryLevel()
        {
            // Without a power unit this returns 0, not the stored level.
            if (_powerUnitControl == null)
            {
                return 0;
            }
            if (!isExternal)
            {
                return batteryLevel;
            }
            // On external power the level always reads as 100.
            return 100;
        }
        #endregion

        #region 視準線表示機能の制御
        /// <summary>
        /// 視準線表示機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitReticleUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_reticleUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Reticle, out _reticleUnitControl))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 視準線表示機能を終了する
        /// </summary>
        public void FinalReticleUnitControl()
        {
            _reticleUnitControl?.Dispose();
            _reticleUnitControl = null;
        }
        /// <summary>
        /// 視準線表示機能をサポートしているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedUnitReticle()
        {
            if (control == null)
            {
                return false;
            }
            return control.IsSupported(UnitType.Reticle);
        }
        /// <summary>
        /// 視準線表示機能の輝度を取得する
        /// </summary>
        /// <returns></returns>
        public int GetBrightness()
        {
            if (_reticleUnitControl == null)
            {
                return 0;
            }
            return _reticleUnitControl.Brightness;
        }
        /// <summary>
        /// 視準線表示機能の輝度を指定(0～100%)する
        /// </summary>
        /// <param name="nPer"></param>
        /// <returns></returns>
        public bool SetBrightness(int nPer)
        {
            if (_reticleUnitControl == null)
            {
                return false;
            }
            // nPer is passed on as given, and true is returned once the call has been made.
            _reticleUnitControl.SetBrightness(nPer);
            return true;
        }
        #endregion

        #region センサー取得可能機能の制御
        /// <summary>
        /// センサー取得可能機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitSensorUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_sensorUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Sensor, out _sensorUnitControl))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// センサー取得可能機能を終了する
        /// </summary>
        public void FinalSensorUnitControl()
        {
            _sensorUnitControl?.Dispose();
            _sensorUnitControl = null;
        }
        /// <summary>
        /// 気圧取得可能機能をサポートしているか判定する
        /// </summary>
        /// <returns></returns>
        public bool HasPressureFeature()
        {
            if (_sensorUnitControl == null)
            {
                return false;
            }
            return _sensorUnitControl.HasPressureFeature();
        }
        /// <summary>
        /// 気圧値の取得を指定する
        /// </summary>
        /// <returns></returns>
        public double GetPressure()
        {
            // Returns hectopascals. A reading in another unit goes through Pressure.Revert and the
            // Raw of that result is returned, and a NaN reading comes back as NaN.
            if (!_sensorUnitControl.HasPressureFeature())
            {
                return double.NaN;
            }
            GARTEBEX.Model.Raw.Pressure pre = _sensorUnitControl.GetPressure();
            if (double.IsNaN(pre.Raw))
            {
                return double.NaN;
            }
            if (pre.LocalUnitType != PressureUnitType.Hectopascal) {
                return GARTEBEX.Model.Raw.Pressure.Revert(pre.LocalUnitType, pre.Raw).Raw;
            }
            return pre.Raw;
        }
        /// <summary>
        /// 温度取得可能機能をサポートしているか判定する
        /// </summary>
        /// <returns></returns>
        public bool HasTemperatureFeature()
        {
            if (_sensorUnitControl == null)
            {
                return false;
            }
            return _sensorUnitControl.HasTemperatureFeature();
        }
        /// <summary>
        /// 気温値の取得を指定する
        /// </summary>
        /// <returns></returns>
        public double GetTemperature()
        {
            // Uses the same scheme as GetPressure, with Celsius as the target unit and
            // Temperature.Revert for conversion.
            if (!_sensorUnitControl.HasTemperatureFeature())
            {
                return double.NaN;
            }
            GARTEBEX.Model.Raw.Temperature tem = _sensorUnitControl.GetTemperature();
            if (double.IsNaN(tem.Raw))
            {
                return double.NaN;
            }
            if (tem.LocalUnitType != TemperatureUnitType.Celsius) {
                return GARTEBEX.Model.Raw.Temperature.Revert(tem.LocalUnitType, tem.Raw).Raw;
            }
            return tem.Raw;
        }
        #endregion

        #region サーボ機能の制御
        /// <summary>
        /// サーボ機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitServoUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_servoUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Servo, out _servoUnitControl))
            {
                return false;
            }
            // Starts with no pending trigger so the first servo stop after connecting reports
            // nothing.
            _turnTrigger = TurnTrigger.nonTrigger;
            // Only NotMoving is handled, so the start of a motion sends nothing.
            _servoUnitControl.RegisterEvent((ServoState servoState) =>
            {
                switch (servoState)
                {
                    //TSサーボ動作状態を監視して切れた場合に終了ステータスを送信
                    case ServoState.NotMoving:
                        //すでにリバース指示とターンさせる指示が入っていない場合は、何もしない
                        if (_turnTrigger == TurnTrigger.ReverseTrigger)
                        {
                            //手動リバース開始終了
                            MainApp.SendMessage("@_STS005");
                        }
                        else if (_turnTrigger == TurnTrigger.TurnAngleTrigger)
                        {
                            //回転開始完了
                            MainApp.SendMessage("@_STS004");
                        }
                        // Reset after every stop, so a joystick stop or a second stop event sends
                        // no message.
                        _turnTrigger = TurnTrigger.nonTrigger;
                        break;
                }
                return;
            },
            false);
            return true;
        }

        /// <summary>
        /// サーボ機能を終了する
        /// </summary>
        public void FinalServoUnitControl()
        {
            _servoUnitControl?.Dispose();
            _servoUnitControl = null;
        }
        /// <summary>
        /// サーボ機能をサポートしているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedUnitServo()
        {
            if (control == null)
            {
                return false;
            }
            return control.IsSupported(UnitType.Servo);
        }
        /// <summary>
        /// ジョイスティック機能をサポートしているか判定する
        /// </summary>
        /// <returns></returns>
        public bool HasJoystickFeature()
        {
            if (_servoUnitControl == null)
            {
                return false;
            }
            return _servoUnitControl.HasJoystickFeature();
        }

        /// <summary>
        /// 正位反位の限度超え限度内情報の取得
        /// </summary>
        /// <returns></returns>
        public bool HasFaceFeature()
        {
            if (_servoUnitControl == null)
            {
                return false;
            }
            return _servoUnitControl.HasFaceFeature();
        }
        /// <summary>
        /// アクション実行中サーボロック-モーターロック
        /// </summary>
        /// <returns></returns>
        public bool IsRunningServo()
        {
            if (_servoUnitControl == null)
            {
                return false;
            }
            // Only Moving counts. The angle stream handler and the Enter button use this to stay
            // silent while the servo moves.
            return (_servoUnitControl.ServoState == ServoState.Moving);
        }

        /// <summary>
        /// 視準位置を反転させる
        /// </summary>
        /// <returns></returns>
        public bool FlipFace()
        {
            // Without a servo unit, @_NON007 is sent and false is returned.
            if (_servoUnitControl == null)
            {
                MainApp.SendMessage("@_NON007");
                return false;
            }
            // A busy servo is treated as success and no new command is issued.
            if (_servoUnitControl.ServoState == ServoState.Moving)
            {
                return true;
            }

            bool ret = false;
            //リトライをしないものに対して、リトライさせるために強制変更
            _turnTrigger = TurnTrigger.nonTrigger;
            try
            {
                // Set before the face change starts: its end may be reported before FlipFace returns.
                _turnTrigger = TurnTrigger.ReverseTrigger;
                _servoUnitControl.FlipFace();
                ret = true;
            }
            catch (InvalidOperationException)
            {
                // Only InvalidOperationException is caught. The trigger is cleared so the next
                // stop does not send @_STS005, and @_NON007 reports the refusal. Other exceptions
                // pass to the caller.
                _turnTrigger = TurnTrigger.nonTrigger;
                MainApp.SendMessage("@_NON007");
            }
            return ret;
        }

        private bool IsSupported_TurnType(TurnType turnType)
        {
            if (_servoUnitControl == null)
            {
                return false;
            }
            return _servoUnitControl.IsSupported(turnType);
        }
        /// <summary>
        /// 水平角と高低角を指定して、指定方向へ移動させる
        /// </summary>
        /// <param name="radHoriz"></param>
        /// <param name="radVerti"></param>
        public bool TurnToAngles(double radHoriz, double radVerti)
        {
            // Angles are given in radians and cast to Angle. A false return means the turn type is
            // unsupported or there is no servo unit.
            if (IsSupported_TurnType(GARTEBEX.InstrumentControl.Unit.Servo.TurnType.Angles))
            {
                // While the servo is busy the request is dropped, but true is still returned
                // because the turn type is supported.
                if (_servoUnitControl.ServoState != ServoState.Moving)
                {
                    _turnTrigger = TurnTrigger.TurnAngleTrigger;
                    _servoUnitControl.TurnToAngles((Angle)radHoriz, (Angle)radVerti);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 水平角を指定して、指定方向へ移動させる
        /// </summary>
        /// <param name="radHoriz"></param>
        public bool TurnToHorizontal(double radHoriz)
        {
            // Same pattern as TurnToAngles, for the horizontal axis only.
            if (IsSupported_TurnType(GARTEBEX.InstrumentControl.Unit.Servo.TurnType.Horizontal))
            {
                if (_servoUnitControl.ServoState != ServoState.Moving)
                {
                    _turnTrigger = TurnTrigger.TurnAngleTrigger;
                    _servoUnitControl.TurnToHorizontal((Angle)radHoriz);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 高低角を指定して、指定方向へ移動させる
        /// </summary>
        /// <param name="radVerti"></param>
        public bool TurnToVertical(double radVerti)
        {
            // Same pattern as TurnToAngles, for the vertical axis only.
            if (IsSupported_TurnType(GARTEBEX.InstrumentControl.Unit.Servo.TurnType.Vertical))
            {
                if (_servoUnitControl.ServoState != ServoState.Moving)
                {
                    _turnTrigger = TurnTrigger.TurnAngleTrigger;
                    _servoUnitControl.TurnToVertical((Angle)radVerti);
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// ジョイスティックを用いて、指定方向へ指定速度で動作を開始する
        /// </summary>
        /// <param name="dir"></param>
        /// <param name="speed"></param>
        public bool StartJoystick(JoystickDirection dir, JoystickSpeed speed)
        {
            // JoystickTrigger is set before the motion, so the stop that follows sends no
            // completion message. Unlike the turn methods, this does not check the servo state.
            if (HasJoystickFeature())
            {
                _turnTrigger = TurnTrigger.JoystickTrigger;
                return _servoUnitControl.StartJoystick(dir, speed);
            }
            return false;
        }
        /// <summary>
        /// ジョイスティックを用いた動作を終了する
        /// </summary>
        public bool StopJoystick()
        {
            // Short-circuit: without joystick support StopJoystick is not called and false is
            // returned.
            return HasJoystickFeature() && _servoUnitControl.StopJoystick();
        }
#endregion

#region ターゲット機能の制御

        /// <summary>
        /// ターゲットタイプを、バックアップ用プリズムターゲットに退避させる
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private bool BackupPrismTarget(ITarget target, bool slFlag)
        {
            // Direct reflex is never backed up, so _backupPrismTarget always holds a
            // prism-type target.
            if (target == null || target.TargetType == TargetType.DirectReflex)
            {
                return false;
            }

            // Cleared on every call that gets past the check above. It is set again only when a
            // new ActiveTrack360 backup is created.
            _backupSLFlag = false;
            switch (target.TargetType)
            {
                //追尾しないプリズム
                case TargetType.Prism:
                    //バックアップターゲットがない、指定と合っていないなら作り直す
                    if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.Prism)
                    {
                        // The backup is replaced only when its type differs; a backup of the same
                        // type is reused as it is.
                        _backupPrismTarget = null;
                        _backupPrismTarget = _targetUnitControl.CreatePrismTarget();
                    }
                    break;
                //Brimetoアクティブ以外の360度プリズム
                case TargetType.Brimeto360:
                    if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.Brimeto360)
                    {
                        _backupPrismTarget = null;
                        _backupPrismTarget = _targetUnitControl.CreateBrimeto360Target();
                    }
                    break;
                //Brimetoアクティブの360度プリズム
                case TargetType.Brimeto360Active:
                    // For this type, and for BrimetoMultiTrackActive below, the ID and mode are
                    // copied from the target on every call, even when the backup is reused.
                    if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.Brimeto360Active)
                    {
                        _backupPrismTarget = null;
                        _backupPrismTarget = _targetUnitControl.CreateBrimeto360ActiveTarget();
                    }
                    ((IBrimeto360ActiveTarget)_backupPrismTarget).TargetId = ((IBrimeto360ActiveTarget)target).TargetId;
                    ((IBrimeto360ActiveTarget)_backupPrismTarget).Mode = ((IBrimeto360ActiveTarget)target).Mode;

                    break;
                //BrimetoアクティブでないMultiのプリズム
                case TargetType.BrimetoMultiTrack:
                    if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.BrimetoMultiTrack)
                    {
                        _backupPrismTarget = null;
                        _backupPrismTarget = _targetUnitControl.CreateBrimetoMultiTrackTarget();
                    }
                    break;
                //BrimetoアクティブのMultiプリズム
                case TargetType.BrimetoMultiTrackActive:
                    if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.BrimetoMultiTrackActive)
                    {
                        _backupPrismTarget = null;
                        _backupPrismTarget = _targetUnitControl.CreateBrimetoMultiTrackActiveTarget();
                    }
                    ((IBrimetoMultiTrackActiveTarget)_backupPrismTarget).TargetId = ((IBrimetoMultiTrackActiveTarget)target).TargetId;
                    ((IBrimetoMultiTrackActiveTarget)_backupPrismTarget).Mode = ((IBrimetoMultiTrackActiveTarget)target).Mode;
                    break;
                //ファインタゲットロックモード
                case TargetType.PrismFinelock:
                    if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.PrismFinelock)
                    {
                        _backupPrismTarget = null;
                        _backupPrismTarget = _targetUnitControl.CreatePrismFinelockTarget();
                    }
                    break;
                //BrimetoアクテイブTrack360モード - FNL
                case TargetType.BrimetoActiveTrack360:
                    // For ActiveTrack360, the ID and the SL flag are copied only when a new backup
                    // is created. A backup of the same type keeps its earlier ID and flag.
                    if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.BrimetoActiveTrack360)
                    {
                        _backupPrismTarget = null;
                        _backupPrismTarget = _targetUnitControl.CreateBrimetoActiveTrack360Target();
                        ((IBrimetoActiveTrack360Target)_backupPrismTarget).TargetId = ((IBrimetoActiveTrack360Target)target).TargetId;
                        _backupSLFlag = slFlag;
                    }
                    break;
                default:
                    // Unknown types return false and leave _backupPrismTarget unchanged.
                    return false;
            }
            // The backup is always stored with lock off. SetPrismTarget sets the lock explicitly
            // when restoring.
            _backupPrismTarget.UseTargetlock = false;
            return true;
        }
        private bool IsActiveTarget(TargetType type)
        {
            switch (type)
            {
                case TargetType.Brimeto360Active:
                case TargetType.BrimetoMultiTrackActive:
                case TargetType.BrimetoActiveTrack360:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// ターゲット機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitTargetUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_targetUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Target, out _targetUnitControl))
            {
                return false;
            }

            // サポートしているターゲットの先頭を起動時のターゲットとする
            foreach (TargetType type in _targetUnitControl.ListSupportedTargetTypes())
            {
                // Direct reflex is skipped, so the starting target is the first supported
                // prism-type target that can be created.
                if (type == TargetType.DirectReflex)
                {
                    continue;
                }

                ITarget target = null;
                switch (type)
                {
                    case TargetType.Prism:
                        target = _targetUnitControl.CreatePrismTarget();
                        break;
                    case TargetType.Brimeto360:
                        target = _targetUnitControl.CreateBrimeto360Target();
                        break;
                    case TargetType.Brimeto360Active:
                        target = _targetUnitControl.CreateBrimeto360ActiveTarget();
                        break;
                    case TargetType.BrimetoMultiTrack:
                        target = _targetUnitControl.CreateBrimetoMultiTrackTarget();
                        break;
                    case TargetType.BrimetoMultiTrackActive:
                        target = _targetUnitControl.CreateBrimetoMultiTrackActiveTarget();
                        break;
                    case TargetType.PrismFinelock:
                        target = _targetUnitControl.CreatePrismFinelockTarget();
                        break;
                    case TargetType.BrimetoActiveTrack360:
                        target = _targetUnitControl.CreateBrimetoActiveTrack360Target();
                        break;
                    default:
                        break;
                }

                // The first created target is applied and the loop ends. DataManager.IsPrism is
                // true here because direct reflex was skipped. For a plain prism, GetPrismValue
                // returns DataManager.PrismConst, so that value is kept; other types store their
                // fixed value.
                if (target != null)
                {
                    _targetUnitControl.SetTarget(target);
                    DataManager.IsPrism = (target.TargetType != TargetType.DirectReflex);
                    DataManager.PrismConst = GetPrismValue(target.TargetType);
                    BackupPrismTarget(target, false);
                    break;
                }
            }

            // A tracking target that is lost is held for 2 s by default.
            SetLostTargetFollowTime(2);

            // _init stays true until setup finishes, so the target events fired by SetTarget
            // during setup are ignored by the handler below.
            _init = false;
            // Init runs before Backup, so properties the starting target lacks begin at the
            // defaults.
            _backupTargetInfo.Init();
            _backupTargetInfo.Backup(_targetUnitControl.CurrentTarget);

            //ターゲット状態を監視して反射の状態が変わったら状態を送出する
            _targetUnitControl.RegisterEvent((target) =>
            {
                //起動時のイベントは不要
                if (_init) { return; }

                // idUpdate gathers the two causes of @_STS015: a change between prism types, and a
                // changed target ID on the same type. Worked cases: Brimeto360 to
                // BrimetoMultiTrack sends @_STS015, and Prism to DirectReflex or back sends
                // @_STS011.
                bool idUpdate = false;

                // Switching between prism and non-prism sends @_STS011. Switching between prism
                // types counts as an ID change, @_STS015.
                if (target.TargetType != _backupTargetInfo.TargetType)
                {
                    //non-prism/prism間の状態変更について
                    if (target.TargetType == TargetType.DirectReflex)
                    {
                        MainApp.SendMessage("@_STS011");
                    }
                    else
                    {
                        if (_backupTargetInfo.TargetType == TargetType.DirectReflex)
                        {
                            MainApp.SendMessage("@_STS011");
                        }
                        //プリズムの種類が変更になった場合は、IDを更新しなければいけない
                        else
                        {
                            idUpdate = true;
                        }
                    }
                }
                else
                {
                    //DRモードでのレーザ/レーザなし
                    IDirectReflexTarget direct = target as IDirectReflexTarget;
                    // With the type unchanged, a laser on/off change on a direct-reflex target
                    // sends @_STS012. These same-type comparisons of laser, lock and ID are all
                    // skipped when the type changed.
                    if (direct != null && direct.UseLaser != _backupTargetInfo.UseLaser)
                    {
                        MainApp.SendMessage("@_STS012");
                    }

                    //プリズムでの追尾・突撃・到達
                    IPrismTarget prim = target as IPrismTarget;
                    // A toggled UseTargetlock sends @_STS014 and suppresses any lock-state message
                    // for the same event. Locked and Unlocked changes are reported only while
                    // _UseTargetLockAction is true, and other lock states send nothing.
                    if (prim != null)
                    {
                        //突撃モードと通常モード(プリズムの変化)
                        if (prim.UseTargetlock != _backupTargetInfo.UseTargetlock)
                        {
                            MainApp.SendMessage("@_STS014");
                        }
                        else if (_UseTargetLockAction && prim.TargetlockState != _backupTargetInfo.TargetlockState)
                        {
                            //Lock解除
                            if (prim.TargetlockState == TargetlockState.Unlocked)
                            {
                                MainApp.SendMessage("@_STS002");
                            }
                            //Lock状態
                            else if (prim.TargetlockState == TargetlockState.Locked)
                            {
                                MainApp.SendMessage("@_STS001");
                            }
                        }
                    }


                    ITargetIdTarget idTarget = target as ITargetIdTarget;
                    //TargetIDが変更になった場合(ターゲットタイプは変わってない時)
                    if (idTarget != null && idTarget.TargetId != _backupTargetInfo.TargetId)
                    {
                        idUpdate = true;
                    }
                }
                if (idUpdate)
                {
                    MainApp.SendMessage("@_STS015");
                }

                //ターゲットタイプの保管
                DataManager.IsPrism = (target.TargetType != TargetType.DirectReflex);
                // The snapshot is updated after every event, so each comparison above is made
                // against the previous event.
                _backupTargetInfo.Backup(target);
            });

            // Only the NotSearching state is acted on. For a Brimeto360Active target the handler
            // returns at the await and finishes the lock check 2 s later.
            _targetUnitControl.RegisterEvent(async (state) =>
            {
                //サーチ完了
                if (state == SearchState.NotSearching)
                {
                    //サーチキャンセル
                    if (_cancelSearch)
                    {
                        // A cancelled search sends @_STS008 once and skips the lock check. The
                        // flag is cleared here and also by the next StartSearchAsync.
                        _cancelSearch = false;
                        MainApp.SendMessage("@_STS008");
                        return;
                    }

                    //サーチ完了後にターゲットロックの状態を判断して、エラーメッセージを送出する
                    ITarget curTarget = _targetUnitControl.CurrentTarget;
                    // A direct-reflex target is not an IPrismTarget, so a search that ends on it
                    // sends nothing.
                    IPrismTarget curPrismTarget = curTarget as IPrismTarget;
                    if (curPrismTarget != null)
                    {
                        //ATでターゲットID切り替え時にロックに失敗することがあるため、ライブ状態から少し待つ
                        if (curPrismTarget.TargetType == TargetType.Brimeto360Active)
                        {
                            // Waits 2 s before reading the lock state because switching the ID on
                            // this target type can briefly report the lock as failed.
                            await Task.Delay(2000);
                        }

                        // Any state other than Locked after the search counts as not found.
                        if (curPrismTarget.TargetlockState != TargetlockState.Locked)
                        {
                            //ターゲットが見つからない
                            MainApp.SendMessage("@_ERR0020");
                        }
                    }
                }
            },
            false);

            return true;
        }
        /// <summary>
        /// ターゲット機能を終了する
        /// </summary>
        public void FinalTargetUnitControl()
        {
            _timer_AutoFocus?.Dispose();
            _timer_AutoFocus = null;
            _targetUnitControl?.Dispose();
            _targetUnitControl = null;
        }
        /// <summary>
        /// ターゲットが追尾を失ってからの保持時間(秒数)を指定する
        /// </summary>
        /// <param name="second"></param>
        /// <returns></returns>
        public bool SetLostTargetFollowTime(int second)
        {
            // The time is stored in DataManager only when the unit accepts it, so
            // GetLostTargetFollowTime reports the last accepted value.
            if (_targetUnitControl != null && _targetUnitControl.SetLostTargetFollowTime(second))
            {
                DataManager.LostTargetFollowTime = second;
                return true;
            }
            return false;
        }
        /// <summary>
        /// ターゲットが追尾を失ってからの保持時間(秒数)を取得する
        /// </summary>
        /// <returns></returns>
        public int GetLostTargetFollowTime()
        {
            // Reads the stored value instead of asking the instrument, and returns 0 when there is
            // no target unit.
            if (_targetUnitControl != null)
            {
                return (int)DataManager.LostTargetFollowTime;
            }
            return 0;
        }

        /// <summary>
        /// レーザーポインターターゲットがサポートされているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedLaserPointer()
        {
            // This asks whether non-prism (direct reflex) measurement is supported.
            if (_targetUnitControl != null && _targetUnitControl.IsSupported(TargetType.DirectReflex))
            {
                // A direct-reflex target is created only to ask whether the laser is supported; it
                // is never applied.
                IDirectReflexTarget target = _targetUnitControl.CreateDirectReflexTarget();
                if (target != null)
                {
                    return target.IsLaserSupported();
                }
            }
            return false;
        }

        /// <summary>
        /// 追尾ターゲットがサポートされているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedTargetLock()
        {
            if (_targetUnitControl != null)
            {
                foreach (TargetType type in _targetUnitControl.ListSupportedTargetTypes())
                {
                    // Direct reflex falls through to default and creates no target, so it is
                    // skipped.
                    ITarget target = null;
                    switch (type)
                    {
                        case TargetType.Prism:
                            target = _targetUnitControl.CreatePrismTarget();
                            break;
                        case TargetType.Brimeto360:
                            target = _targetUnitControl.CreateBrimeto360Target();
                            break;
                        case TargetType.Brimeto360Active:
                            target = _targetUnitControl.CreateBrimeto360ActiveTarget();
                            break;
                        case TargetType.BrimetoMultiTrack:
                            target = _targetUnitControl.CreateBrimetoMultiTrackTarget();
                            break;
                        case TargetType.BrimetoMultiTrackActive:
                            target = _targetUnitControl.CreateBrimetoMultiTrackActiveTarget();
                            break;
                        case TargetType.PrismFinelock:
                            target = _targetUnitControl.CreatePrismFinelockTarget();
                            break;
                        case TargetType.BrimetoActiveTrack360:
                            target = _targetUnitControl.CreateBrimetoActiveTrack360Target();
                            break;
                        default:
                            break;
                    }

                    if (target != null)
                    {
                        IPrismTarget prism = target as IPrismTarget;
                        // Only the first supported type that produces a target is checked, and its
                        // answer is returned.
                        if (prism != null)
                        {
                            return prism.IsTargetlockSupported();
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 現在のターゲットが DirectReflex か判定する
        /// </summary>
        /// <returns></returns>
        public bool IsCurrentTargetDirectReflex()
        {
            if (_targetUnitControl == null)
            {
                return false;
            }
            return (_targetUnitControl.CurrentTarget.TargetType == TargetType.DirectReflex);
        }
        /// <summary>
        /// 直接反射ターゲットを指定する
        /// </summary>
        /// <param name="bLaserPointer"></param>
        /// <returns></returns>
        public bool SetDirectReflexTarget(bool bLaserPointer)
        {
            if (_targetUnitControl == null)
            {
                return false;
            }

            //現ターゲットがDirectReflexの場合
            IDirectReflexTarget direct = _targetUnitControl.CurrentTarget as IDirectReflexTarget;
            // When the target is already direct reflex, only the laser setting can change, and the
            // target is applied again only when that setting differs.
            if (direct != null)
            {
                //レーザーポインター設定が違う場合
                if (direct.UseLaser != bLaserPointer)
                {
                    direct.UseLaser = bLaserPointer;
                    return _targetUnitControl.SetTarget(direct);
                }
                else
                {
                    return true;
                }
            }

            //プリズムターゲットから直接反射ターゲットになる場合、Targetlockを無効化
            if (GetUseTargetLock(true))
            {
                // Lock is switched off before leaving the prism. The prism is then backed up
                // together with the current SL flag.
                SetUseTargetLock(false);
            }

            //現状のターゲット情報を退避する
            BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);

            //ターゲットを直接反射タイプに変更する
            IDirectReflexTarget wTag = _targetUnitControl.CreateDirectReflexTarget();
            DataManager.NonPrismConst = GetPrismValue(wTag.TargetType);
            //レーザーポインター設定を有効化
            if (bLaserPointer)
            {
                if (_targetUnitControl.SetTarget(wTag) == true)
                {
                    wTag.UseLaser = bLaserPointer;
                    //DRは一度ターゲットを切替えないとレーザーを照射できない(設定しても、切替リプレイ時に送られてきたオフ指示で上書きされる)
                    return _targetUnitControl.SetTarget(wTag);
                }
            }
            else
            {
                wTag.UseLaser = bLaserPointer;
                return _targetUnitControl.SetTarget(wTag);
            }
            // Reached only when the laser is requested and the first SetTarget fails.
            return false;
        }

        /// <summary>
        /// プリズムターゲットを指定する
        /// </summary>
        /// <param name="bTargetLock"></param>
        /// <returns></returns>
        public bool SetPrismTarget(bool bTargetLock)
        {
            if (_targetUnitControl == null)
            {
                App.DebugWriteLine($"ERROR: SetPrismTarget(_targetUnitControl is null)");
                return false;
            }

            //ターゲットロック設定を変更するだけの場合
            IPrismTarget prismTarget = _targetUnitControl.CurrentTarget as IPrismTarget;
            // When the target is already a prism, only the lock changes, and nothing is applied
            // again when the lock already matches.
            if (prismTarget != null)
            {
                if (prismTarget.UseTargetlock != bTargetLock)
                {
                    // _UseTargetLockAction follows the requested lock state, so lock Unlocked/Locked
                    // events are reported only while lock is wanted.
                    _UseTargetLockAction = bTargetLock;
                    prismTarget.UseTargetlock = bTargetLock;

                    //ターゲットロックは現状のターゲットも退避
                    BackupPrismTarget(prismTarget, _T360LS);
                    return _targetUnitControl.SetTarget(prismTarget);
                }
                else
                {
                    return true;
                }
            }

            //プリズムターゲットではない場合、TABLEを再現するターゲットを生成する
            IPrismTarget wPri = null;
            // Rebuilds a prism of the backed-up type. The 360Active and MultiTrackActive types
            // copy the ID and mode, and ActiveTrack360 copies the ID and restores _T360LS.
            switch (_backupPrismTarget.TargetType)
            {
                case TargetType.Prism:
                    wPri = _targetUnitControl.CreatePrismTarget();
                    break;
                case TargetType.Brimeto360:
                    wPri = _targetUnitControl.CreateBrimeto360Target();
                    break;
                case TargetType.Brimeto360Active:
                    wPri = _targetUnitControl.CreateBrimeto360ActiveTarget();
                    ((IBrimeto360ActiveTarget)wPri).TargetId = ((IBrimeto360ActiveTarget)_backupPrismTarget).TargetId;
                    ((IBrimeto360ActiveTarget)wPri).Mode = ((IBrimeto360ActiveTarget)_backupPrismTarget).Mode;
                    break;
                case TargetType.BrimetoMultiTrack:
                    wPri = _targetUnitControl.CreateBrimetoMultiTrackTarget();
                    break;
                case TargetType.BrimetoMultiTrackActive:
                    wPri = _targetUnitControl.CreateBrimetoMultiTrackActiveTarget();
                    ((IBrimetoMultiTrackActiveTarget)wPri).TargetId = ((IBrimetoMultiTrackActiveTarget)_backupPrismTarget).TargetId;
                    ((IBrimetoMultiTrackActiveTarget)wPri).Mode = ((IBrimetoMultiTrackActiveTarget)_backupPrismTarget).Mode;
                    break;
                case TargetType.PrismFinelock:
                    wPri = _targetUnitControl.CreatePrismFinelockTarget();
                    break;
                case TargetType.BrimetoActiveTrack360:
                    wPri = _targetUnitControl.CreateBrimetoActiveTrack360Target();
                    ((IBrimetoActiveTrack360Target)wPri).TargetId = ((IBrimetoActiveTrack360Target)_backupPrismTarget).TargetId;
                    _T360LS = _backupSLFlag;
                    break;
                default:
                    App.DebugWriteLine($"ERROR: SetPrismTarget(_backupPrismTarget.TargetType is unknown[{_backupPrismTarget.TargetType}])");
                    break;
            }
            // An unknown backup type leaves wPri null and returns false without touching the
            // current target.
            if (wPri == null)
            {
                App.DebugWriteLine($"ERROR: SetPrismTarget(nextTarget is null)");
                return false;
            }

            //直接反射(プリズムなし操作)の設定を無効化する(DToLのレーザポインター設定を消さないと、プリズム変更時に、レーザーポインターが照射される)
            if (((IDirectReflexTarget)_targetUnitControl.CurrentTarget).UseLaser)
            {
                ((IDirectReflexTarget)_targetUnitControl.CurrentTarget).UseLaser = false;
                // A laser left on is switched off and applied before the prism replaces the
                // current target.
                _targetUnitControl.SetTarget(_targetUnitControl.CurrentTarget);
            }

            // With lock requested, the prism is set once first and then set again below with lock
            // on, so tracking starts on a target the instrument already holds.
            if (bTargetLock)
            {
                if (_targetUnitControl.SetTarget(wPri) == false)
                {
                    return false;
                }
            }
            // For a plain prism, GetPrismValue returns DataManager.PrismConst, so the value stays
            // as it was; other types store their fixed value.
            DataManager.PrismConst = GetPrismValue(wPri.TargetType);

            // The lock action flag and UseTargetlock follow bTargetLock before the final
            // SetTarget, so the target event that SetTarget causes already sees the new flag.
            _UseTargetLockAction = bTargetLock;
            wPri.UseTargetlock = bTargetLock;
            return _targetUnitControl.SetTarget(wPri);
        }
        /// <summary>
        /// レーザーポインターがオンか判定する
        /// </summary>
        /// <returns></returns>
        public bool GetLaserPointer()
        {
            // True only for a direct-reflex target whose laser is supported and switched on.
            // _targetUnitControl is used without a null check, so the target unit must be present.
            IDirectReflexTarget direct = _targetUnitControl.CurrentTarget as IDirectReflexTarget;
            return (direct != null && direct.IsLaserSupported() && direct.UseLaser);
        }

        /// <summary>
        /// レーザーポインターのオンオフする
        /// </summary>
        public bool SetLaserPointer(bool bOn)
        {
            // Worked cases: turning the laser on always goes through SetDirectReflexTarget and
            // switches a prism to direct reflex with the laser on. Turning it off works only on a
            // direct-reflex target and stays in direct reflex. Turning it off on a prism returns
            // false and changes nothing.
            if (_targetUnitControl != null && (
                bOn || (_targetUnitControl.CurrentTarget as IDirectReflexTarget) != null))
            {
                return SetDirectReflexTarget(bOn);
            }
            return false;
        }

        /// <summary>
        /// ファインロックターゲットがサポートされているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedFineLock()
        {
            if (_targetUnitControl == null)
            {
                return false;
            }

            // Each supported finelock type creates a target that is asked about lock support, and
            // the first positive answer returns true.
            foreach (TargetType type in _targetUnitControl.ListSupportedTargetTypes())
            {
                if (TargetType.PrismFinelock == type && _targetUnitControl.CreatePrismFinelockTarget().IsTargetlockSupported())
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 視準標的を探すためにサーチ機能を開始する
        /// </summary>
        /// <param name="horizRad"></param>
        /// <param name="vertiRad"></param>
        /// <returns></returns>
        public async Task<bool> StartSearchAsync(double horizRad, double vertiRad)
        {
            // The cancel flag is cleared first, even when no target unit exists.
            _cancelSearch = false;
            if (_targetUnitControl == null)
            {
                return false;
            }

            // A search that is already running is reported as success, and no second search is
            // started.
            if (_targetUnitControl.SearchState == SearchState.Searching)
            {
                return true;
            }

            return await _targetUnitControl.StartSearchAsync((Angle)horizRad, (Angle)vertiRad);
        }

        /// <summary>
        /// 視準標的を探すサーチを中止する
        /// </summary>
        /// <returns></returns>
        public bool StopSearch()
        {
            // The flag is set before stopping, so the NotSearching event sees the cancel and sends
            // @_STS008 instead of checking the lock.
            if (_targetUnitControl == null)
            {
                return false;
            }
            _cancelSearch = true;
            return _targetUnitControl.StopSearch();
        }
        /// <summary>
        /// 視準標的を探すサーチ機能が実行中か判定する
        /// </summary>
        /// <returns></returns>
        public bool IsRunningSearch()
        {
            if (_targetUnitControl == null)
            {
                return false;
            }
            return (_targetUnitControl.SearchState == SearchState.Searching);
        }

        /// <summary>
        /// 追尾ターゲットの有無を取得する
        /// </summary>
        /// <returns></returns>
        public bool GetUseTargetLock(bool bCurrent)
        {
            IPrismTarget prismTarget = _targetUnitControl.CurrentTarget as IPrismTarget;
            if (prismTarget != null)
            {
                return prismTarget.UseTargetlock;
            }
            // While in direct reflex mode, bCurrent = false reports the backed-up prism's lock.
            // bCurrent = true reports false.
            return (!bCurrent && _backupPrismTarget?.UseTargetlock == true);
        }
        /// <summary>
        /// 追尾ターゲットをオンオフする
        /// </summary>
        /// <returns></returns>
        public bool SetUseTargetLock(bool bUseTargetLock)
        {
            // Returns false for direct reflex without touching the backup. Unlike SetPrismTarget,
            // it never switches the target type.
            IPrismTarget prismTarget = _targetUnitControl.CurrentTarget as IPrismTarget;
            if (prismTarget != null)
            {
                if (prismTarget.UseTargetlock != bUseTargetLock)
                {
                    // The backup runs before the lock changes, so it holds the current target,
                    // which BackupPrismTarget stores with lock off.
                    BackupPrismTarget(prismTarget, _T360LS);
                    _UseTargetLockAction = bUseTargetLock;
                    prismTarget.UseTargetlock = bUseTargetLock;
                    return _targetUnitControl.SetTarget(prismTarget);
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// 追尾状態を取得する
        /// </summary>
        /// <param name="state"></param>
        /// <returns></returns>
        public bool GetTargetLockState(ref TargetlockState state)
        {
            // state is written only while lock is in use. With lock off or in direct reflex, it
            // keeps the caller's value and the method returns false.
            IPrismTarget prismTarget = _targetUnitControl.CurrentTarget as IPrismTarget;
            if (prismTarget != null)
            {
                if (prismTarget.UseTargetlock)
                {
                    state = prismTarget.TargetlockState;
                }
                return prismTarget.UseTargetlock;
            }
            return false;
        }

        /// <summary>
        /// プリズム種別(psm)を指定する
        /// </summary>
        /// <param name="psmValue"></param>
        public bool SetPsm(int psmValue)
        {
            if (_targetUnitControl == null)
            {
                return false;
            }
            bool ret = false;
            // In direct reflex mode the psm value only updates the prism constant and makes sure
            // the backup is a plain prism. The current target is not replaced, so the connection
            // is not disturbed.
            if (_targetUnitControl.CurrentTarget.TargetType == TargetType.DirectReflex)
            {
                // In direct reflex with no backup, a plain prism backup is created with lock off.
                // An existing plain-prism backup is kept as it is.
                if (_backupPrismTarget == null)
                {
                    _backupPrismTarget = _targetUnitControl.CreatePrismTarget();
                    _UseTargetLockAction = false;
                    _backupPrismTarget.UseTargetlock = false;
                }
                //DRの時にpsmが送られてくると、無条件で以下通信が切れる(行儀が悪いため、条件文追加)
                else if (_backupPrismTarget.TargetType != TargetType.Prism)
                {
                    _backupPrismTarget = null;
                    _backupPrismTarget = _targetUnitControl.CreatePrismTarget();
                    _UseTargetLockAction = false;
                    _backupPrismTarget.UseTargetlock = false;
                }
                DataManager.PrismConst = psmValue;
                ret = true;
            }
            else if (_targetUnitControl.CurrentTarget.TargetType == TargetType.Prism)
            {
                // A plain prism only needs its stored constant updated, because GetPrismValue
                // reads DataManager.PrismConst for that type.
                DataManager.PrismConst = psmValue;
                ret = true;
            }
            else
            {
                // Any other prism type is replaced by a plain prism that keeps the current lock
                // setting. The constant is stored before SetTarget. This path does not back up the
                // previous target.
                DataManager.PrismConst = psmValue;
                // set new target
                IPrismTarget wPri = _targetUnitControl.CreatePrismTarget();
                wPri.UseTargetlock = ((IPrismTarget)_targetUnitControl.CurrentTarget).UseTargetlock;
                _UseTargetLockAction = wPri.UseTargetlock;
                ret = _targetUnitControl.SetTarget(wPri);
            }

            return ret;
        }

        /// <summary>
        /// プリズム情報をセットする
        /// </summary>
        /// <param name="nPrismType"></param>
        /// <param name="homingType"></param>
        /// <param name="targetID"></param>
        /// <param name="senceDown"></param>
        /// <param name="autoOff"></param>
        public bool SetPrismParam(int nPrismType, int homingType, int targetID, int senceDown, int autoOff)
        {
            if (_targetUnitControl == null)
            {
                return false;
            }
            bool ret = false;
            // With a prism target selected, nPrismType and homingType choose the target that
            // replaces it. Each switch backs up the current target first. Unmatched combinations
            // leave ret false.
            if (_targetUnitControl.CurrentTarget.TargetType != TargetType.DirectReflex)
            {
                // The lock setting and lock state are read before any change. The new target
                // inherits the lock setting, and a change of lock state can be reported at the
                // end.
                bool bLock = (((IPrismTarget)_targetUnitControl.CurrentTarget).UseTargetlock);
                TargetlockState oldState = ((IPrismTarget)_targetUnitControl.CurrentTarget).TargetlockState;

                // nPrismType 0 selects a plain prism, 1 the 360 types, 2 the multi-track types,
                // and 3 or 4 ActiveTrack360. For 1 and 2, homingType 0 picks the passive type and
                // 1 the active type with targetID. Any other homingType, or any other nPrismType,
                // leaves ret false and the target unchanged.
                switch (nPrismType)
                {
                    //non-prism
                    case 0:
                        //モードを変えないため、通常タイプを入れることで送信は成立
                        if (_targetUnitControl.CurrentTarget.TargetType != TargetType.Prism)
                        {
                            BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);
                            IPrismTarget target = _targetUnitControl.CreatePrismTarget();
                            target.UseTargetlock = bLock;
                            _targetUnitControl.SetTarget(target);
                        }
                        ret = true;
                        break;
                    //360° or トリンブル以外
                    case 1:
                        //死線が当たらない場合のモードを変えないため、通常タイプを入れることで送信は成立
                        if (homingType == 0)
                        {
                            if (_targetUnitControl.CurrentTarget.TargetType != TargetType.Brimeto360)
                            {
                                BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);
                                IBrimeto360Target target = _targetUnitControl.CreateBrimeto360Target();
                                target.UseTargetlock = bLock;
                                _targetUnitControl.SetTarget(target);
                            }
                            ret = true;
                        }
                        //最短線が当たる場合のモード
                        else if (homingType == 1)
                        {
                            // When the target is already the active 360 type, only a different ID
                            // is written into it, and the target is backed up and applied again.
                            // Mode and lock stay as they were.
                            if (_targetUnitControl.CurrentTarget.TargetType == TargetType.Brimeto360Active)
                            {
                                if (((IBrimeto360ActiveTarget)_targetUnitControl.CurrentTarget).TargetId != targetID)
                                {
                                    BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);
                                    ((IBrimeto360ActiveTarget)_targetUnitControl.CurrentTarget).TargetId = targetID;
                                    _targetUnitControl.SetTarget(_targetUnitControl.CurrentTarget);
                                }
                            }
                            //[Default]
                            else
                            {
                                // A new active 360 target gets targetID, Mastertower mode and the
                                // earlier lock setting.
                                BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);
                                IBrimeto360ActiveTarget target = _targetUnitControl.CreateBrimeto360ActiveTarget();
                                target.TargetId = targetID;
                                //塔順：固定
                                target.Mode = Brimeto360CheckIdMode.Mastertower;
                                target.UseTargetlock = bLock;
                                _targetUnitControl.SetTarget(target);
                            }
                            ret = true;
                        }
                        break;
                    //Brimetoマルチプリズム
                    case 2:
                        if (homingType == 0)
                        {
                            if (_targetUnitControl.CurrentTarget.TargetType != TargetType.BrimetoMultiTrack)
                            {
                                BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);
                                IBrimetoMultiTrackTarget target = _targetUnitControl.CreateBrimetoMultiTrackTarget();
                                target.UseTargetlock = bLock;
                                _targetUnitControl.SetTarget(target);
                            }
                            ret = true;
                        }
                        else if (homingType == 1)
                        {
                            if (_targetUnitControl.CurrentTarget.TargetType == TargetType.BrimetoMultiTrackActive)
                            {
                                if (((IBrimetoMultiTrackActiveTarget)_targetUnitControl.CurrentTarget).TargetId != targetID)
                                {
                                    BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);
                                    ((IBrimetoMultiTrackActiveTarget)_targetUnitControl.CurrentTarget).TargetId = targetID;
                                    _targetUnitControl.SetTarget(_targetUnitControl.CurrentTarget);
                                }
                            }
                            else
                            {
                                BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);
                                IBrimetoMultiTrackActiveTarget target = _targetUnitControl.CreateBrimetoMultiTrackActiveTarget();
                                target.TargetId = targetID;
                                //Anyは死線のみ、Cloasetは最短線
                                target.Mode = BrimetoMultiTrackCheckIdMode.ANY;
                                target.UseTargetlock = bLock;
                                _targetUnitControl.SetTarget(target);
                            }
                            ret = true;
                        }
                        break;
                    //Brimetoアクティブトラック360 - FNL、SL
                    case 3:
                    case 4:
                        // Same pattern for ActiveTrack360, where both branches also update
                        // _T360LS.
                        if (_targetUnitControl.CurrentTarget.TargetType == TargetType.BrimetoActiveTrack360)
                        {
                            if (((IBrimetoActiveTrack360Target)_targetUnitControl.CurrentTarget).TargetId != targetID)
                            {
                                BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);
                                ((IBrimetoActiveTrack360Target)_targetUnitControl.CurrentTarget).TargetId = targetID;
                                _targetUnitControl.SetTarget(_targetUnitControl.CurrentTarget);
                            }
                            // Type 4 is the SL variant of ActiveTrack360 and type 3 the FNL
                            // variant. They differ only in _T360LS, which selects the prism value
                            // -27 or -25.
                            _T360LS = (nPrismType == 4);
                        }
                        else
                        {
                            BackupPrismTarget(_targetUnitControl.CurrentTarget, _T360LS);
                            IBrimetoActiveTrack360Target target = _targetUnitControl.CreateBrimetoActiveTrack360Target();
                            target.TargetId = targetID;
                            target.UseTargetlock = bLock;
                            _targetUnitControl.SetTarget(target);
                            _T360LS = (nPrismType == 4);
                        }
                        ret = true;
                        break;
                }

                // Worked example: SetPrismParam(1, 1, 5, 0, 1) on a plain prism with lock on backs
                // up the prism and applies a Brimeto360Active with ID 5, Mastertower mode and lock
                // on. It sends @_STS015 if auto-off was off, sets PrismConst to -2, and sends
                // @_STS014 if the lock state changed.
                if (ret)
                {
                    // @_STS015 is sent only when the auto-off setting actually changes.
                    if (DataManager.AutoTargetlockOff != (autoOff == 1))
                    {
                        DataManager.AutoTargetlockOff = (autoOff == 1);
                        MainApp.SendMessage("@_STS015");
                    }
                    // The prism constant is recomputed from the new current target, so it always
                    // matches the type that was just set.
                    DataManager.PrismConst = GetPrismValue(_targetUnitControl.CurrentTarget.TargetType, _T360LS);

                    // Only when lock is in use: a lock state that changed with the new target
                    // sends @_STS014.
                    if (bLock && ((IPrismTarget)_targetUnitControl.CurrentTarget).TargetlockState != oldState)
                    {
                        MainApp.SendMessage("@_STS014");
                    }
                }
            }
            else
            {
                // In direct reflex mode only the backup is changed, so the choice takes effect the
                // next time SetPrismTarget switches to a prism.
                switch (nPrismType)
                {
                    // non-prism
                    case 0:
                        // The same nPrismType and homingType rules as above, applied to the backup
                        // only, with no SetTarget and no messages.
                        if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.Prism)
                        {
                            _backupPrismTarget = null;
                            _backupPrismTarget = _targetUnitControl.CreatePrismTarget();
                        }

                        ret = true;
                        break;
                    // 360° or トリンブル以外
                    case 1:
                        if (homingType == 0)
                        {
                            if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.Brimeto360)
                            {
                                _backupPrismTarget = null;
                                _backupPrismTarget = _targetUnitControl.CreateBrimeto360Target();
                            }
                            ret = true;
                        }
                        else if (homingType == 1)
                        {
                            // Unlike the prism path, the ID and mode are written even when the
                            // backup already has this type and ID.
                            if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.Brimeto360Active)
                            {
                                _backupPrismTarget = null;
                                _backupPrismTarget = _targetUnitControl.CreateBrimeto360ActiveTarget();
                            }
                            ((IBrimeto360ActiveTarget)_backupPrismTarget).TargetId = targetID;
                            ((IBrimeto360ActiveTarget)_backupPrismTarget).Mode = Brimeto360CheckIdMode.Mastertower;
                            ret = true;
                        }
                        break;
                    // Brimetoマルチプリズム
                    case 2:
                        if (homingType == 0)
                        {
                            if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.BrimetoMultiTrack)
                            {
                                _backupPrismTarget = null;
                                _backupPrismTarget = _targetUnitControl.CreateBrimetoMultiTrackTarget();
                            }
                            ret = true;
                        }
                        else if (homingType == 1)
                        {
                            if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.BrimetoMultiTrackActive)
                            {
                                _backupPrismTarget = null;
                                _backupPrismTarget = _targetUnitControl.CreateBrimetoMultiTrackActiveTarget();
                            }
                            ((IBrimetoMultiTrackActiveTarget)_backupPrismTarget).TargetId = targetID;
                            ((IBrimetoMultiTrackActiveTarget)_backupPrismTarget).Mode = BrimetoMultiTrackCheckIdMode.ANY;
                            ret = true;
                        }
                        break;
                    // Brimetoアクティブトラック360 - FNL、SL
                    case 3:
                    case 4:
                        if (_backupPrismTarget == null || _backupPrismTarget.TargetType != TargetType.BrimetoActiveTrack360)
                        {
                            _backupPrismTarget = null;
                            _backupPrismTarget = _targetUnitControl.CreateBrimetoActiveTrack360Target();
                        }
                        ((IBrimetoActiveTrack360Target)_backupPrismTarget).TargetId = targetID;
                        _T360LS = (nPrismType == 4);
                        ret = true;
                        break;
                }

                // The backup lock and the lock action flag are forced off, and auto-off is stored
                // without sending @_STS015.
                if (_backupPrismTarget != null && ret)
                {
                    _backupPrismTarget.UseTargetlock = false;
                    _UseTargetLockAction = false;
                    DataManager.AutoTargetlockOff = (autoOff == 1);
                }
            }
            return ret;
        }

        /// <summary>
        /// Inverse of SetPrismParam: maps the target type back to nPrismType, homingType and
        /// targetID. A null target or an unmatched type returns false, with every output at 0
        /// except autoOff.
        /// </summary>
        private bool GetPrismParam_(IPrismTarget prismTarget, ref int nPrismType, ref int homingType, ref int targetID, ref int senceDown, ref int autoOff)
        {
            nPrismType = 0;
            homingType = 0;
            targetID = 0;
            senceDown = 0;
            autoOff = (DataManager.AutoTargetlockOff ? 1 : 0);

            if (prismTarget != null)
            {
                switch (prismTarget.TargetType)
                {
                    // non-prism
                    case TargetType.Prism:
                        nPrismType = 0;
                        return true;
                    // 360° or トリンブル以外
                    case TargetType.Brimeto360:
                        nPrismType = 1;
                        homingType = 0;
                        return true;
                    case TargetType.Brimeto360Active:
                        nPrismType = 1;
                        homingType = 1;
                        targetID = ((IBrimeto360ActiveTarget)prismTarget).TargetId;
                        return true;
                    // Brimetoマルチプリズム
                    case TargetType.BrimetoMultiTrack:
                        nPrismType = 2;
                        homingType = 0;
                        return true;
                    case TargetType.BrimetoMultiTrackActive:
                        nPrismType = 2;
                        homingType = 1;
                        targetID = ((IBrimetoMultiTrackActiveTarget)prismTarget).TargetId;
                        return true;
                    // Brimetoアクティブトラック360 - FNL、SL
                    case TargetType.BrimetoActiveTrack360:
                        // nPrismType is 4 when _T360LS is set and 3 otherwise, matching
                        // SetPrismParam.
                        nPrismType = (_T360LS ? 4 : 3);
                        homingType = 1;
                        targetID = ((IBrimetoActiveTrack360Target)prismTarget).TargetId;
                        senceDown = 0;
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// プリズム情報を取得する
        /// </summary>
        /// <param name="nPrismType"></param>
        /// <param name="homingType"></param>
        /// <param name="targetID"></param>
        /// <param name="senceDown"></param>
        /// <param name="autoOff"></param>
        /// <returns></returns>
        public bool GetPrismParam(ref int nPrismType, ref int homingType, ref int targetID, ref int senceDown, ref int autoOff)
        {
            if (_targetUnitControl == null)
            {
                return false;
            }

            // Worked case: in direct reflex with a Brimeto360 backup, the result is nPrismType 1,
            // homingType 0 and targetID 0, and the method returns true.
            IPrismTarget prismTarget = _targetUnitControl.CurrentTarget as IPrismTarget;
            if (prismTarget != null)
            {
                return GetPrismParam_(prismTarget, ref nPrismType, ref homingType, ref targetID, ref senceDown, ref autoOff);
            }
            return GetPrismParam_(_backupPrismTarget, ref nPrismType, ref homingType, ref targetID, ref senceDown, ref autoOff);
        }

        /// <summary>
        /// Prism values are in millimetres. Prism and direct reflex use their stored constants, and
        /// the Brimeto types use fixed values.
        /// </summary>
        private int GetPrismValue(TargetType type, bool T360SL = false)
        {
            // Worked values: Brimeto360 and its active type give -2, the multi-track types give
            // -10, and ActiveTrack360 gives -25, or -27 with T360SL. Unknown types give 0, which
            // the measurement result handler treats as no prism offset.
            switch (type)
            {
                case TargetType.DirectReflex:
                    return DataManager.NonPrismConst;
                case TargetType.Prism:
                    return DataManager.PrismConst;
                case TargetType.Brimeto360:
                case TargetType.Brimeto360Active:
                    return -2;
                case TargetType.BrimetoMultiTrack:
                case TargetType.BrimetoMultiTrackActive:
                    return -10;
                case TargetType.BrimetoActiveTrack360:
                    return (T360SL == true ? -27 : -25);
                default:
                    return 0;
            }
        }

        public int GetCurrentPrismValue()
        {
            if (_targetUnitControl != null)
            {
                // Passes _T360LS, so ActiveTrack360 gives -27 for SL and -25 for FNL. Returns 0
                // when there is no target unit.
                return GetPrismValue(_targetUnitControl.CurrentTarget.TargetType, _T360LS);
            }
            return 0;
        }

        /// <summary>
        /// Brimeto Active Target 360 状態を判定する
        /// </summary>
        /// <returns></returns>
        public bool IsBrimetoActiveTrack360Target()
        {
            if (_targetUnitControl == null)
            {
                return false;
            }
            return (_targetUnitControl.CurrentTarget.TargetType == TargetType.BrimetoActiveTrack360);
        }
#endregion

#region 傾斜機能の制御

        /// <summary>
        /// 傾斜機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitTiltUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_tiltUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Tilt, out _tiltUnitControl))
            {
                return false;
            }

            // Streaming Starting sends @_STS031 and Stopping sends @_STS032; other states send
            // nothing.
            _tiltUnitControl.RegisterEvent((state) =>
            {
                if(state == StreamingState.Starting) { MainApp.SendMessage("@_STS031"); }
                if (state == StreamingState.Stopping) { MainApp.SendMessage("@_STS032"); }
            },
            false);

            //傾斜情報送信
            _tiltUnitControl.RegisterEvent((tilt) =>
            {
                // If either axis is NaN, a fixed message is sent instead of formatted values.
                string ret;
                if (Angle.IsNaN(tilt.Trunnion) || Angle.IsNaN(tilt.Sighting))
                {
                    //旧プログラムは一律測角値であるため置き換え
                    ret = "@_TSM" + "0" + "0100000" + "0" + "0100000" + "01";
                }
                else
                {
                    // The tilt is converted to display units and scaled by 10000 before being
                    // written as seven digits. The sign goes in a separate field: "0" for positive
                    // and "-" for negative. The last two digits are the tilt state.
                    double wts = Angle.ToDisp(AngleUnitType.Grad, tilt.Trunnion.Raw, true) * 10000;
                    // Worked example: a trunnion value of 0.0123 in display units scales to 123
                    // and is written as 0 followed by 0000123. A value of -0.0015 scales to -15
                    // and is written as - followed by 0000015. ToString rounds any remaining
                    // fraction, so 12.6 becomes 0000013.
                    string wtsf = wts >= 0 ? "0" : "-";
                    wts = Math.Abs(wts);
                    double stf = Angle.ToDisp(AngleUnitType.Grad, tilt.Sighting.Raw, true) * 10000;
                    string stsf = stf >= 0 ? "0" : "-";
                    stf = Math.Abs(stf);
                    // TiltState's integer value written as two digits; for example, 1 becomes 01.
                    string tileState = string.Format("{0:00}", (int)_tiltUnitControl.TiltState);
                    //トラニオンは①の状態で左
                    //視準軸は①の状態で上
                    ret = ("@_TSM" + wtsf + wts.ToString("0000000") + stsf + stf.ToString("0000000") + tileState);
                }

                // One @_TSM message is sent per tilt event.
                MainApp.SendMessage(ret);
            });

            //正
            _tiltUnitControl.RegisterEvent((state) =>
            {
                // Level state is reported only while the compensator is on.
                if(_tiltUnitControl.CompensatorState != CompensatorState.Disabled)
                {
                    MainApp.SendMessage(state != TiltState.Ok ? "@_STS006" : "@_STS007");
                }
            },
            false);

            return true;
        }
        /// <summary>
        /// 傾斜機能を終了する
        /// </summary>
        public void FinalTiltUnitControl()
        {
            _tiltUnitControl?.Dispose();
            _tiltUnitControl = null;
        }
        /// <summary>
        /// 傾斜の有効設定する
        /// </summary>
        public bool SetCompensatorState(bool bOn)
        {
            if (_tiltUnitControl == null)
            {
                return false;
            }
            // Messages are sent only when the unit accepts the change. If it does not, false is
            // returned without a message.
            if (_tiltUnitControl.SetCompensatorState(bOn ? CompensatorState.Enabled : CompensatorState.Disabled))
            {
                if (bOn)
                {
                    MainApp.SendMessage(_tiltUnitControl.TiltState != TiltState.Ok ? "@_STS006" : "@_STS007");
                }
                else
                {
                    // With the compensator off, the level is always reported as OK (@_STS007).
                    MainApp.SendMessage("@_STS007");
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// 傾斜の有効設定を取得する
        /// </summary>
        /// <returns></returns>
        public bool GetCompensatorState()
        {
            if (_tiltUnitControl == null)
            {
                return false;
            }
            return (_tiltUnitControl.CompensatorState == CompensatorState.Enabled);
        }
        /// <summary>
        /// 傾斜のストリーム表示を開始する
        /// </summary>
        /// <returns></returns>
        public bool StartTiltStreaming()
        {
            if (_tiltUnitControl == null)
            {
                return false;
            }
            //オンオフはメッセージ通知するが、使用者の要求仕様からメッセージ送信する必要がない可能性もある
            //(項目は持っているため、処理は可能のはず)
            if (_tiltUnitControl.StreamingState == StreamingState.Streaming)
            {
                // An active stream is stopped before it is started again, so the stream is always
                // freshly started.
                _tiltUnitControl.StopStreaming();
            }
            return _tiltUnitControl.StartStreaming();
        }
        /// <summary>
        /// 傾斜のストリーム表示を停止する
        /// </summary>
        /// <returns></returns>
        public bool StopTiltStreaming()
        {
            if (_tiltUnitControl == null)
            {
                return false;
            }
            return _tiltUnitControl.StopStreaming();
        }
        /// <summary>
        /// 傾斜のストリーム表示状態を取得する
        /// </summary>
        /// <returns></returns>
        public StreamingState GetTiltStreamingState()
        {
            if (_tiltUnitControl == null)
            {
                return StreamingState.NotStreaming;
            }
            return _tiltUnitControl.StreamingState;
        }
        /// <summary>
        /// 実行中の角度のストリーム表示を判定する
        /// </summary>
        /// <returns></returns>
        public bool IsRunningTiltStream()
        {
            return GetTiltStreamingState() == StreamingState.Streaming;
        }
        /// <summary>
        /// 傾斜の状態を取得する
        /// </summary>
        /// <returns></returns>
        public TiltState GetTiltState()
        {
            if (_tiltUnitControl == null)
            {
                // Returns Unknown when there is no tilt unit.
                return TiltState.Unknown;
            }
            return _tiltUnitControl.TiltState;
        }
        #endregion

        #region 用途不明機能
        /// <summary>
        /// ビジリアル撮影機能を初期化する
        /// </summary>
        /// <returns></returns>
        public bool InitVisionUnitControl()
        {
            if (control == null)
            {
                return false;
            }
            if (_visionUnitControl != null)
            {
                return true;
            }

            if (!control.GetUnitControl(UnitType.Vision, out _visionUnitControl))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// ビジリアル撮影機能を終了する
        /// </summary>
        public void FinalVisionUnitControl()
        {
            _visionUnitControl?.Dispose();
            _visionUnitControl = null;
        }
        /// <summary>
        /// ビジリアル撮影機能をサポートしているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedUnitVision()
        {
            if (control == null)
            {
                return false;
            }
            return control.IsSupported(UnitType.Vision);
        }
        #endregion

#region TS管理用パラメータ
        public void Dispose()
        {
            Dispose(true);
        }
        protected virtual void Dispose(bool disposing)
        {
        }

        public void Init(App app)
        {
            // MainApp must be set before any handler can send a message.
            MainApp = app;

            // Disposes any earlier instance before Init so Init can be called again. Init errors
            // are swallowed.
            InstrumentManagement.Dispose();
            _linkDownFlag = false;

            // Any exception from InstrumentManagement.Init is ignored, so this method never
            // reports a failure to its caller.
            try
            {
                InstrumentManagement.Init("YOUR_APP_ID", "YOUR_LICENSE_KEY");
            }
            catch { }
        }
        /// <summary>
        /// 端末機能／計測機能の管理オブジェクトを生成します。 
        /// </summary>
        private void InitController()
        {
            // The target unit is set up after measurement and servo, and the display unit last.
            // The shutdown below runs in reverse order.
            InitAngleUnitControl();
            // Return values are ignored. A unit that cannot be obtained leaves its field null, and
            // its wrappers return their fallbacks.
            InitFocusUnitControl();
            InitInputUnitControl();
            InitLightUnitControl();
            InitMeasurementUnitControl();
            InitPowerUnitControl();
            InitReticleUnitControl();
            InitSensorUnitControl();
            InitServoUnitControl();
            InitTargetUnitControl();
            InitTiltUnitControl();
            InitVisionUnitControl();
            InitDisplayUnitControl();
        }
        /// <summary>
        /// 現在のコントロール全て終了する
        /// </summary>
        private void FinalController()
        {
            // Each Final method tolerates a unit that was never obtained. This lets the same
            // routine serve disconnects and the cleanup of a connect that failed partway.
            FinalDisplayUnitControl();
            FinalVisionUnitControl();
            FinalTiltUnitControl();
            FinalTargetUnitControl();
            FinalServoUnitControl();
            FinalSensorUnitControl();
            FinalReticleUnitControl();
            FinalPowerUnitControl();
            FinalMeasurementUnitControl();
            FinalLightUnitControl();
            FinalInputUnitControl();
            FinalFocusUnitControl();
            FinalAngleUnitControl();
        }
        /// <summary>
        /// 現在の装置名を取得する
        /// </summary>
        /// <returns></returns>
        public string GetName()
        {
            // The four info getters each return an empty string when not connected.
            if (control != null)
            {
                return control.Name;
            }
            return string.Empty;
        }
        /// <summary>
        /// 現在の装置型式を取得する
        /// </summary>
        /// <returns></returns>
        public string GetModel()
        {
            if (control != null)
            {
                return control.Model;
            }
            return string.Empty;
        }
        /// <summary>
        /// 現在の装置シリアル番号を取得する
        /// </summary>
        /// <returns></returns>
        public string GetSerialNumber()
        {
            if (control != null)
            {
                return control.SerialNumber;
            }
            return string.Empty;
        }
        /// <summary>
        /// 現在の装置ファームウェアを取得する
        /// </summary>
        /// <returns></returns>
        public string GetFirmware()
        {
            if (control != null)
            {
                return control.Firmware;
            }
            return string.Empty;
        }
#endregion
#region 端末制御管理
        /// <summary>
        /// Bluetooth通信経由で装置へ接続しているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsConnectBluetooth()
        {
            // _connectionType is set only after a connect completes and reset only by a failed
            // connect. The disconnect methods leave it as it was.
            return (_connectionType == ConnectionType.Bluetooth);
        }
        /// <summary>
        /// Bluetooth無線機経由で装置へ接続しているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsConnectBluetoothRadio()
        {
            return (_connectionType == ConnectionType.BluetoothRadio);
        }
        /// <summary>
        /// Bluetooth経由での通信をサポートしているか判定する
        /// </summary>
        /// <returns></returns>
        public bool IsSupportedBluetoothRadio()
        {
            if (control == null)
            {
                return false;
            }
            // Asks the connection whether BluetoothRadio is supported, and returns false when not
            // connected.
            return control.IsSupported(ConnectionType.BluetoothRadio);
        }
        /// <summary>
        /// Bluetoothを経由して装置へ接続する
        /// </summary>
        /// <param name="bluetoothAddr"></param>
        /// <returns></returns>
        private ConnectionResult ConnectBluetoothTs(string bluetoothAddr, ConnectionType connectionType = ConnectionType.Bluetooth)
        {
            App.DebugWriteLine("INFORMATION: ConnectBluetoothTs(" + bluetoothAddr + ")");
            // Stays FailedNotSupported if an exception is thrown before OpenConnection returns.
            ConnectionResult nRes = ConnectionResult.FailedNotSupported;
            // An existing control is reported as Success without reconnecting.
            if (control != null)
            {
                App.DebugWriteLine("INFORMATION: ConnectBluetoothTs( is connected )");
                return ConnectionResult.Success;
            }
            try
            {
                // A theodolite control is created and opened with a parameter built from the
                // hardware address.
                control = InstrumentManagement.CreateInstrumentControl(InstrumentType.Theodolite);
                IConnectionParameter parameter = BluetoothConnectionParameter.CreateFromHardwareAddress(bluetoothAddr);
                nRes = control.OpenConnection(connectionType, parameter, 0);
                if (nRes != ConnectionResult.Success)
                {
                    App.DebugWriteLine($"ERROR: ConnectBluetoothTs( control.OpenConnection => {nRes} )");
                    // A failed open is turned into an exception so the catch block tears down the
                    // partly built controls. The original nRes is still returned.
                    throw new Exception();
                }

                // The instrument's identity and settings are only logged here.
                App.DebugWriteLine($"INFORMATION: control.InstrumentType({control.InstrumentType})");
                App.DebugWriteLine("INFORMATION: control.Id(" + control.Id + ")");
                App.DebugWriteLine("INFORMATION: control.Name(" + control.Name + ")");
                App.DebugWriteLine("INFORMATION: control.Model(" + control.Model + ")");
                App.DebugWriteLine("INFORMATION: control.SerialNumber(" + control.SerialNumber + ")");
                App.DebugWriteLine("INFORMATION: control.Firmware(" + control.Firmware + ")");
                App.DebugWriteLine("INFORMATION: control.FirmwareWarrantyDate(" + control.FirmwareWarrantyDate + ")");
                App.DebugWriteLine("INFORMATION: control.FirmwareExpireDate(" + control.FirmwareExpireDate + ")");
                App.DebugWriteLine("INFORMATION: control.RefractiveIndex(" + control.RefractiveIndex + ")");
                App.DebugWriteLine("INFORMATION: control.CarrierWaveLength(" + control.CarrierWaveLength + ")");
                App.DebugWriteLine($"INFORMATION: control.InstalledMemory({control.InstalledMemory})");
                App.DebugWriteLine($"INFORMATION: control.LinkDownWaitTimeout({control.LinkDownWaitTimeout})");

                // These parameters are used internally in the SlopeDistance class.
                //should be set in accordance with the EDM.
                WeatherCorrection.RefractiveIndex = control.RefractiveIndex;
                // The refractive index and carrier wave length are copied from the connected
                // instrument into WeatherCorrection before the units are set up.
                WeatherCorrection.CarrierWaveLength = control.CarrierWaveLength;

                // Humidity is fixed at 60 for the weather correction. Temperature and pressure are
                // not set here.
                WeatherCorrection.Humidity = 60;

                // Units are obtained only after WeatherCorrection is set. An exception from
                // InitController also lands in the catch below.
                InitController();
                _connectionType = connectionType;
            }
            catch (Exception e)
            {
                // The catch releases any units already obtained, disposes control and resets the
                // connection type, so a failed connect leaves the instance as if it had never
                // connected.
                App.DebugWriteLine($"ERROR: ConnectBluetoothTs( Exception, nRes ) = ex[{e.Message}],nRes[{nRes}]");
                FinalController();
                control?.Dispose();
                control = null;

                _connectionType = ConnectionType.None;
            }

            if (control != null)
            {
                // The connection-state handler is registered only when control survived the
                // connect.
                control.RegisterEvent((state) =>
                {
                    if (state == ConnectionState.Disconnected)
                    {
                       _linkDownFlag = true;
                    }
                    else if (state == ConnectionState.Reconnected)
                    {
                        // A reconnect sends @_ERR0990 only when a disconnect was seen first, and
                        // only once per drop.
                        if (_linkDownFlag)
                        {
                            MainApp.SendMessage("@_ERR0990");
                            _linkDownFlag = false;
                        }
                    }
                });
            }
            // Returns the OpenConnection result, or FailedNotSupported when an exception came
            // before it.
            return nRes;
        }
        /// <summary>
        /// 接続中の装置を切断する(非同期)
        /// </summary>
        /// <returns></returns>
        public async Task<bool> DisConnectTsAsync()
        {
            // A control that is not Connected is released without being closed; only a failed
            // close keeps it.
            if (control != null)
            {
                if (control.ConnectionState == ConnectionState.Connected)
                {
                    // When the close fails, the controls are left in place and false is returned.
                    if (await control.CloseConnectionAsync() == false)
                    {
                        return false;
                    }
                }
                FinalController();
                control.Dispose();
                control = null;
            }
            return true;
        }
        /// <summary>
        /// 接続中の装置を切断する
        /// </summary>
        /// <returns></returns>
        public bool DisConnectTs()
        {
            // Synchronous version of DisConnectTsAsync, following the same rules.
            if (control != null)
            {
                if (control.ConnectionState == ConnectionState.Connected)
                {
                    if (control.CloseConnection() == false)
                    {
                        return false;
                    }
                }
                FinalController();
                control.Dispose();
                control = null;
            }
            return true;
        }
        /// <summary>
        /// 装置と接続しているか判定する
        /// </summary>
        /// <returns>接続中ならtrue</returns>
        public bool IsConnecet()
        {
            // True while control exists, whatever its connection state.
            return (control != null);
        }
        /// <summary>
        /// 実行コマンドパラメータに従って、接続コマンドを処理する
        /// </summary>
        /// <param name="param">実行コマンドパラメータ</param>
        /// <returns>成功ならtrue</returns>
        public bool ConnectionTS(string param)
        {
            // A null or empty parameter sends @_CON00 and returns false.
            if (string.IsNullOrEmpty(param))
            {
                App.DebugWriteLine($"ERROR: ConnectionTS() ==> コマンドパラメータが不正:[@$CON{param}]");
                MainApp.SendMessage("@_CON00");
                return false;
            }

            bool bResult = false;
            try
            {
                //加工してコマンド取り出し
                int nCmd = int.Parse(param.SubstringByte(0, 1));
                // The first character selects the command: 0 disconnects, 1 connects, and anything
                // else sends @_CON00. A non-numeric character makes int.Parse throw, and the catch
                // turns that into @_CON00.
                switch (nCmd)
                {
                    // 切断
                    case 0:
                        if (DisConnectTs())
                        {
                            App.DebugWriteLine("INFORMATION: ConnectionTS(切断＠成功)");
                            MainApp.SendMessage("@_CON10");
                            bResult = true;
                        }
                        //切れない
                        else
                        {
                            App.DebugWriteLine("ERROR: ConnectionTS(切断＠失敗)");
                            MainApp.SendMessage("@_CON00");
                            bResult = false;
                        }
                        break;
                    // 接続
                    case 1:
                        ConnectionResult nRes = ConnectionResult.FailedNotSupported;
                        // The connect parameters follow the command digit: a 17-long address
                        // field, then two 3-long numbers for the manufacturer and the connection
                        // method.
                        string wBrtIDStr = param.SubstringByte(1, 17);

                        int wMfr = int.Parse(param.SubstringByte(18, 3));
                        int wComnectM = int.Parse(param.SubstringByte(21, 3));
                        //不定の場合は、Bluetoothで直接接続する
                        if ((wMfr < 0) || (wComnectM < 0))
                        {
                            // A negative manufacturer or method value, such as -01, connects
                            // directly over Bluetooth. Otherwise ConnectBlutoothRadio is called
                            // with the address and both numbers.
                            nRes = ConnectBluetoothTs(wBrtIDStr);
                        }
                        else
                        {
                            //他社製PC無線機優先利用
                            nRes = ConnectBlutoothRadio(wBrtIDStr, wMfr, wComnectM);
                        }

                        // 成功した場合は電文送信
                        if (nRes == ConnectionResult.Success)
                        {
                            App.DebugWriteLine("INFORMATION: ConnectionTS(接続成功)");
                            MainApp.SendMessage("@_CON10");
                            bResult = true;
                        }
                        else
                        {
                            // The failure code after @_CON0 is 1 for Failed, 2 for Exist, 3 for
                            // LevelOver and 0 for anything else.
                            string wIFNum = "0";
                            switch (nRes)
                            {
                                // 電波干渉検出テスト結果 失敗
                                case ConnectionResult.Failed:
                                    wIFNum = "1";
                                    break;
                                // 電波干渉検出テスト結果 対向相手発見
                                case ConnectionResult.Exist:
                                    wIFNum = "2";
                                    break;
                                // 電波干渉検出テスト結果 レベルオーバー
                                case ConnectionResult.LevelOver:
                                    wIFNum = "3";
                                    break;
                            }
                            App.DebugWriteLine($"INFORMATION: ConnectionTS(接続失敗{nRes})");
                            // Example: ConnectionResult.Exist sends @_CON02, and any result not
                            // listed above sends @_CON00.
                            MainApp.SendMessage("@_CON0" + wIFNum);
                            bResult = false;
                        }
                        break;
                    default:
                        App.DebugWriteLine($"INFORMATION: ConnectionTS(unknown[@$CON{nCmd}])");
                        MainApp.SendMessage("@_CON00");
                        bResult = false;
                        break;
                }
            }
            catch (Exception e) {
                // Any exception, including parse errors and errors from the connect calls, sends
                // @_CON00.
                App.DebugWriteLine($"ERROR: ConnectionTS:[" + e.Message + "]");
                MainApp.SendMessage("@_CON00");
            }

            return bResult;

        }
#endregion
    }
}
