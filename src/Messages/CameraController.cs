/*
 * Wraps an instrument connection for the vision driver. LoadScanData fills one record with
 * instrument limits, survey values and capability texts, which the read-only properties expose; a
 * second record keeps atmosphere and target state, and ResetScanData restores both records'
 * defaults. After a connect or reconnect, ApplyRunningTasks reads one snapshot of the instrument's
 * running tasks and brings each driver found on the connection in line with it, stopping or
 * restarting tasks where needed. RegisterInstrumentManager opens the event channel that
 * StartInstrumentData waits on, so it has to run first. Dispose(true) stops the three work queues
 * created in the constructor and disposes the camera handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.XnpProtocol;
using TorvaDor;
using TorvaDor.Interfaces.Scanner;
using TorvaDor.Interfaces.Scanner.Points;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.Panorama;

namespace Messages
{
	internal partial class CameraController : RecordWrapper
	{
		/// <summary>
		/// Each of the three queues gets a work handler and an error handler, and the camera queue
		/// is capped at two items. cameraStates gets a fresh entry for every value of
		/// CameraInformation, so a lookup by any defined value finds an entry. cameraPresets starts
		/// empty.
		/// </summary>
		public CameraController(VisionDriver driver) : base(driver.Connection)
		{
			this.connection = driver;
			this.pointQueue = new ProcessingQueue<ScanUpdateMessage>();
			this.pointQueue.DoWork += this.OnWorkItemProcessed;
			this.pointQueue.WorkException += this.OnWorkError;
			this.cameraQueue = new ProcessingQueue<MeasureEventArgs>();
			this.cameraQueue.DoWork += this.OnWorkCompleted;
			this.cameraQueue.WorkException += this.OnWorkFailed;
			this.cameraQueue.MaxQueueSize = 2;
			this.eventQueue = new ProcessingQueue<PanoramaUpdateMessage>();
			this.eventQueue.DoWork += this.HandleWorkCompleted;
			this.eventQueue.WorkException += this.OnZoomWorkFailed;
			this.cameraPresets = new Dictionary<CameraInformation, Dictionary<int, CameraDevice.CalibrationEntry>>();
			this.cameraStates = new Dictionary<CameraInformation, CameraSettingsState>();
			this.headerFileName = "ScanHeaderFile.xnp";
			foreach (CameraInformation key in Enum.GetValues(typeof(CameraInformation)).Cast<CameraInformation>())
			{
				this.cameraStates[key] = new CameraSettingsState();
			}
		}

		/// <summary>
		/// Only the managed path does any work: with disposing false nothing is released. The
		/// queues are stopped before the presets are cleared, and each handle is disposed only if
		/// it is set.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!disposing)
			{
				return;
			}
			this.pointQueue.Stop();
			this.cameraQueue.Stop();
			this.eventQueue.Stop();
			this.cameraPresets.Clear();
			if (this.PrimaryHandle != null)
			{
				this.PrimaryHandle.Dispose();
			}
			if (this.SecondaryHandle != null)
			{
				this.SecondaryHandle.Dispose();
			}
		}

		/// <summary>
		/// Reads -1.0 after ResetScanData until LoadScanData derives it from the survey checksum.
		/// </summary>
		internal double OriginX
		{
			get
			{
				return this.measurementData.f;
			}
		}

		internal double OriginY
		{
			get
			{
				return this.measurementData.g;
			}
		}

		public double HorizontalStart
		{
			get
			{
				return 0.0;
			}
		}

		/// <summary>
		/// Like the other limit-based properties, this is filled by LoadScanData and is not touched
		/// by ResetScanData.
		/// </summary>
		public double HorizontalAngle
		{
			get
			{
				return this.measurementData.a;
			}
		}

		public double FocalLengthX
		{
			get
			{
				return this.measurementData.b;
			}
		}

		public double FocalLengthY
		{
			get
			{
				return 0.0;
			}
		}

		public double DistortionK1
		{
			get
			{
				return 6.283185307179586;
			}
		}

		public double AzimuthStep
		{
			get
			{
				return this.measurementData.c;
			}
		}

		public double BoresightX
		{
			get
			{
				return this.measurementData.d;
			}
		}

		public double BoresightY
		{
			get
			{
				return this.measurementData.e;
			}
		}

		public string CameraName
		{
			get
			{
				return this.measurementData.z;
			}
		}

		public string Description
		{
			get
			{
				return this.measurementData.aa;
			}
		}

		public string FirmwareVersion
		{
			get
			{
				return this.measurementData.ad;
			}
		}

		public string ModelName
		{
			get
			{
				return this.measurementData.ac;
			}
		}

		public string ErrorMessage
		{
			get
			{
				return this.measurementData.ab;
			}
		}

		/// <summary>
		/// Filled by GetStepperLimits at the end of LoadScanData; ResetScanData does not set it.
		/// </summary>
		public int ActiveScanCount
		{
			get
			{
				return this.measurementData.af;
			}
		}

		public int FrameHeight
		{
			get
			{
				return this.measurementData.ag;
			}
		}

		private CameraDevice PrimaryHandle
		{
			get
			{
				return this.primaryHandle;
			}
			set
			{
				this.primaryHandle = value;
			}
		}

		private CameraDevice SecondaryHandle
		{
			get
			{
				return this.secondaryHandle;
			}
			set
			{
				this.secondaryHandle = value;
			}
		}

		/// <summary>
		/// Restores the defaults used before LoadScanData runs. Pressure and temperature start at
		/// 1013.25 and 20.0, and both origins start at -1.0. Any text field left untouched by
		/// LoadScanData reads as empty.
		/// </summary>
		internal void ResetScanData()
		{
			// StartInstrumentData later overwrites Pressure and Temperature through
			// ApplyAtmosphere. The 1013.25 here matches StandardPressureHpa.
			this.state.Pressure = 1013.25;
			this.state.Temperature = 20.0;
			this.state.LastHorizontal = 0.001;
			this.state.LastVertical = 0.001;
			this.state.UseLaserPointer = false;
			this.state.IsReflectorless = false;
			this.state.IsMeasuring = false;
			this.state.IsLocked = false;
			this.state.PrismType = PrismKind.Default;
			// LoadScanData assigns every field from f to y, so these numeric defaults last only
			// until it runs.
			this.measurementData.f = -1.0;
			this.measurementData.g = -1.0;
			this.measurementData.h = 2.0;
			this.measurementData.i = 5000.0;
			this.measurementData.j = 0.0;
			this.measurementData.k = 0.0;
			this.measurementData.l = 0.0;
			this.measurementData.m = 0.0;
			this.measurementData.n = 0.0;
			this.measurementData.o = 0.0;
			this.measurementData.p = 0.0;
			this.measurementData.q = 0.0;
			this.measurementData.r = 0.0;
			this.measurementData.s = 0.0;
			this.measurementData.t = 0.0;
			this.measurementData.u = 0.0;
			this.measurementData.v = 0.0;
			this.measurementData.w = 0.0;
			this.measurementData.x = 0.0;
			this.measurementData.y = 0.0;
			this.measurementData.z = string.Empty;
			this.measurementData.aa = string.Empty;
			this.measurementData.ab = string.Empty;
			this.measurementData.ac = string.Empty;
			this.measurementData.ad = string.Empty;
			this.measurementData.ae = false;
		}

		internal void LoadScanData()
		{
			GetInstrumentLimitsV2Response limits;
			// Each ExecuteRequest sends a request and fills the typed reply through its out
			// parameter. The five limit values are cast to double and stored in the record's first
			// five fields.
			this.ExecuteRequest<GetInstrumentLimitsV2Response>(new GetInstrumentLimitsV2Command2(), out limits);
			this.measurementData.a = (double)limits.AxisThreeLimits;
			this.measurementData.b = (double)limits.AxisOneLimits;
			this.measurementData.c = (double)limits.AxisTwoLimits;
			this.measurementData.d = (double)limits.AxisFiveLimits;
			this.measurementData.e = (double)limits.AxisSixLimits;
			GetSurveyInstrumentDataMessage2 surveyData;
			this.ExecuteRequest<GetSurveyInstrumentDataMessage2>(new GetSurveyInstrumentDataParams(), out surveyData);
			// Both origins are scaled from the same checksum value by two different constants, so
			// they always change together.
			this.measurementData.f = (double)surveyData.Checksum * 0.2695780903034789;
			this.measurementData.g = (double)surveyData.Checksum * 0.9317755415316391;
			this.measurementData.h = (double)surveyData.Status;
			this.measurementData.i = (double)surveyData.Flags;
			this.measurementData.j = (double)surveyData.AngleData.Tertiary;
			this.measurementData.k = (double)surveyData.AngleData.Quaternary;
			this.measurementData.l = (double)surveyData.AngleData.Primary;
			this.measurementData.m = (double)surveyData.AngleData.Secondary;
			this.measurementData.n = (double)surveyData.TiltData.Tertiary;
			this.measurementData.o = (double)surveyData.TiltData.Quaternary;
			this.measurementData.p = (double)surveyData.TiltData.Primary;
			this.measurementData.q = (double)surveyData.TiltData.Secondary;
			this.measurementData.r = (double)surveyData.DistanceData.Tertiary;
			this.measurementData.s = (double)surveyData.DistanceData.Quaternary;
			this.measurementData.t = (double)surveyData.DistanceData.Primary;
			this.measurementData.u = (double)surveyData.DistanceData.Secondary;
			this.measurementData.v = (double)surveyData.Extras.Tertiary;
			this.measurementData.w = (double)surveyData.Extras.Quaternary;
			this.measurementData.x = (double)surveyData.Extras.Primary;
			this.measurementData.y = (double)surveyData.Extras.Secondary;
			// Walks every capability entry once. Options is cut to its low 16 bits before the
			// cast. Entries whose feature has no case are skipped, and if a feature appears twice,
			// the later entry wins.
			WorkspaceState[] entries = this.Source.CapabilitySet;
			int num = 0;
			while (num < entries.Length)
			{
				WorkspaceState entry = entries[num];
				CameraFeature feature = (CameraFeature)((ushort)entry.Options);
				switch (feature)
				{
				case CameraFeature.PinPukRequired:
					this.measurementData.ad = (string)entry.Tertiary;
					break;
				case CameraFeature.ImuTiltDetermined:
					this.measurementData.ac = (string)entry.Tertiary;
					break;
				case CameraFeature.ImuZeroMotionAlignmentInProgress:
					this.measurementData.ab = (string)entry.Tertiary;
					break;
				case CameraFeature.ImuDynamicAlignmentInitialized:
					this.measurementData.z = (string)entry.Tertiary;
					break;
				case CameraFeature.ImuAttitudeLost:
					this.measurementData.aa = (string)entry.Tertiary;
					break;
				case CameraFeature.TransitionToScreen:
					// Set when either the start or the limit return type equals Invalid.
					this.measurementData.ae = (entry.Start == ReturnType.Invalid || entry.Limit == ReturnType.Invalid);
					break;
				}
				num++;
			}
			// Passing the record's fields by out lets GetStepperLimits write ActiveScanCount and
			// FrameHeight directly.
			this.GetStepperLimits(out this.measurementData.af, out this.measurementData.ag);
		}

		internal void RegisterInstrumentManager()
		{
			// Opens channel 16 and subscribes to its events. UnregisterInstrumentManager undoes both steps and must
			// be called only after this. A channel a shutdown left registered ended with its session;
			// its events stop reaching this controller first, so they are not handled twice.
			if (this.transferContext != null)
			{
				this.transferContext.Changed -= this.QueueEvent;
			}
			// The out argument replaces transferContext, so the old context has to be unsubscribed
			// above, before this line runs.
			this.connection.Connection.RegisterPrimaryClient(16, 0U, out this.transferContext);
			this.transferContext.Changed += this.QueueEvent;
		}

		internal void UnregisterInstrumentManager()
		{
			if (this.transferContext == null)
			{
				// Calling this without a prior RegisterInstrumentManager throws. Calling it twice
				// in a row also throws, because the context is cleared at the end.
				throw new InvalidOperationException("Device handler object must not be null.");
			}
			// The channel is closed only while the connection reports it is connected. The handler is
			// unsubscribed and the context cleared either way.
			if (this.connection.Connection.IsConnected)
			{
				this.connection.Connection.UnregisterClient(16, 0U);
			}
			this.transferContext.Changed -= this.QueueEvent;
			this.transferContext = null;
		}

		private bool IsFlagSet(CameraFeature feature)
		{
			// The numeric value of the feature is used as the flag checked by the base class's
			// Matches.
			return this.Matches((CapabilityFlag)feature);
		}

		internal bool SupportsWifi()
		{
			if (!this.IsFlagSet(CameraFeature.Failed) && !this.IsFlagSet(CameraFeature.InvalidParameters))
			{
				this.IsFlagSet(CameraFeature.Locking);
			}
			return true;
		}

		internal bool GetItems()
		{
			return this.IsFlagSet(CameraFeature.HardwareFailure);
		}

		internal bool HasEightMegapixelCameras()
		{
			return this.IsFlagSet(CameraFeature.Offline);
		}

		internal bool SupportsHaLow()
		{
			return this.IsFlagSet(CameraFeature.Preparing);
		}

		private bool IsTaskRunning(GetRunningTasksReply2 runningTasks, BackgroundTaskId kind)
		{
			// Compares only the low byte of each task's Preferences with the kind. An empty task
			// list yields false.
			return runningTasks.Tasks.Any((TaggedPreferences task) => (BackgroundTaskId)(byte)task.Preferences == kind);
		}

		/// <summary>
		/// Builds one flag per task kind from a single running-tasks reply. Every flag later read
		/// in ApplyRunningTasks comes from this snapshot, so a task that starts after the query is not
		/// seen.
		/// </summary>
		private RunningTaskFlags ReadRunningTasks()
		{
			GetRunningTasksReply2 runningTasks;
			this.ExecuteRequest<GetRunningTasksReply2>(new GetRunningTasksMessage(), out runningTasks);
			RunningTaskFlags plan = new RunningTaskFlags
			{
				Option1 = false,
				Tracking = false,
				InstrumentStatus = this.IsTaskRunning(runningTasks, BackgroundTaskId.InstrumentStatus),
				Joystick = this.IsTaskRunning(runningTasks, BackgroundTaskId.Joystick),
				TurnTo = this.IsTaskRunning(runningTasks, BackgroundTaskId.TurnTo),
				Measurement = this.IsTaskRunning(runningTasks, BackgroundTaskId.Measurement),
				Scan = this.IsTaskRunning(runningTasks, BackgroundTaskId.Scan),
				BubbleTilt = this.IsTaskRunning(runningTasks, BackgroundTaskId.BubbleTilt),
				TiltOffsetCalibration = this.IsTaskRunning(runningTasks, BackgroundTaskId.TiltOffsetCalibration),
				TrackerCollimationErrorCalculation = this.IsTaskRunning(runningTasks, BackgroundTaskId.TrackerCollimationErrorCalculation),
				Search = this.IsTaskRunning(runningTasks, BackgroundTaskId.Search),
				Panorama = this.IsTaskRunning(runningTasks, BackgroundTaskId.Panorama),
				CameraCollimationPoints = this.IsTaskRunning(runningTasks, BackgroundTaskId.CameraCollimationPoints)
			};
			// Option6 is set only here. When a scan or panorama task is running, no scan-state
			// request is sent and Option6 keeps its default of false.
			if (!plan.Scan && !plan.Panorama)
			{
				GetScanStateResponse scanState;
				this.ExecuteRequest<GetScanStateResponse>(new GetScanStateRequest(), out scanState);
				plan.Option6 = (scanState.State == LaneKind.Lane1);
			}
			// Tracking details are fetched only when a tracking task is running. Otherwise
			// Option1 and Tracking stay false, as set in the initializer above.
			if (this.IsTaskRunning(runningTasks, BackgroundTaskId.Tracking))
			{
				GetActiveTrackingReply2 tracking;
				this.ExecuteRequest<GetActiveTrackingReply2>(new GetActiveTrackingMessage(), out tracking);
				// Both flags need tracking settings to be on, and TrackingState picks at most one
				// of them: None sets Option1, Tier3 sets Tracking, and any other state leaves both
				// false.
				plan.Option1 = ((bool)tracking.TrackingSettings && tracking.TrackingState == TierKind.None);
				plan.Tracking = ((bool)tracking.TrackingSettings && tracking.TrackingState == TierKind.Tier3);
			}
			return plan;
		}

		/// <summary>
		/// On a first connect (isReconnect false), this starts instrument data if it is not running
		/// and pushes each task flag into its driver. On a reconnect it instead stops any joystick,
		/// positioning and instrument-data tasks still running. Both paths then sync level tilt,
		/// tracking, scan, panorama and servo focus state.
		/// </summary>
		internal void ApplyRunningTasks(bool isReconnect)
		{
			CameraLookup lookup = new CameraLookup();
			RunningTaskFlags plan = this.ReadRunningTasks();
			if (!isReconnect)
			{
				if (!plan.InstrumentStatus)
				{
					// StartInstrumentData waits on transferContext, so RegisterInstrumentManager
					// must have run before a first-connect call.
					this.StartInstrumentData();
				}
				MeasurementDriver measurementDriver = this.connection.FindInterface<MeasurementDriver>();
				// The measurement driver is reset only while no measurement task is running and its
				// state is still the default. Because Measurement is false here, the reset is always
				// called with false.
				if (measurementDriver != null && !plan.Measurement && measurementDriver.MeasurementState == default(MeasurementState))
				{
					measurementDriver.ResetMeasurementState(plan.Measurement);
				}
				JoystickDriver joystickDriver = this.connection.FindInterface<JoystickDriver>();
				if (joystickDriver != null)
				{
					joystickDriver.UpdateTurningState(plan.Joystick);
				}
				TurnToServoDriver turnToDriver = this.connection.FindInterface<TurnToServoDriver>();
				if (turnToDriver != null)
				{
					turnToDriver.UpdateTurnToState(plan.TurnTo);
				}
				CalibrationAdapter calibrationAdapter = this.connection.FindInterface<CalibrationAdapter>();
				if (calibrationAdapter != null)
				{
					// Calibration tasks still running are stopped before the adapter injects its
					// calibration states.
					if (plan.TiltOffsetCalibration)
					{
						this.StopTiltOffsetCalibration();
					}
					if (plan.TrackerCollimationErrorCalculation)
					{
						this.StopTrackerCollimationErrorCalculation();
					}
					if (plan.CameraCollimationPoints)
					{
						this.StopCameraCollimationPoints();
					}
					calibrationAdapter.InjectCalibrationStates();
				}
				TargetSearch targetSearch = this.connection.FindInterface<TargetSearch>();
				if (targetSearch != null)
				{
					targetSearch.OnManualLockChanged(plan.Search);
				}
			}
			else
			{
				// These stops end tasks the instrument kept running from the earlier session. On
				// this path the joystick and turn-to drivers are not updated.
				if (plan.Joystick)
				{
					this.StopJoystickTurn();
				}
				if (plan.TurnTo)
				{
					this.StopPositioning();
				}
				if (plan.InstrumentStatus)
				{
					this.StopInstrumentData();
				}
			}
			LevelTiltDriver levelTiltDriver = this.connection.FindInterface<LevelTiltDriver>();
			if (levelTiltDriver != null)
			{
				// The bubble-tilt and tracking flags are pushed into their drivers on both connect
				// and reconnect.
				levelTiltDriver.UpdateStreamingState(plan.BubbleTilt);
			}
			TrackingDriver trackingDriver = this.connection.FindInterface<TrackingDriver>();
			if (trackingDriver != null)
			{
				trackingDriver.UpdateTrackingState(plan.Tracking);
			}
			PointCloudScanner scanner = this.connection.FindInterface<PointCloudScanner>();
			if (scanner != null)
			{
				// Scan and Option6 can both be set from one plan only if the scan-state query
				// ran. That query only runs when Scan is false, so in practice at most one of
				// these two branches sets a state.
				if (plan.Scan && scanner.ScanningState != ScanState.Stopping)
				{
					scanner.SetScanState(ScanState.Stopping);
				}
				if (plan.Option6 && scanner.ScanningState != ScanState.PausingByStoppingCorrelation)
				{
					scanner.SetScanState(ScanState.PausingByStoppingCorrelation);
				}
				// Handles a scanner still marked Stopping while no scan task runs. On reconnect
				// the pending scan is loaded and an Aborted error is reported; otherwise the
				// scanner returns to Idle. For example, isReconnect false, Scan false and state
				// Stopping gives SetScanState(Idle).
				if (!plan.Scan && scanner.ScanningState == ScanState.Stopping)
				{
					if (isReconnect)
					{
						this.TryLoadPendingScan();
						this.ReportError(null, WindowKind.Aborted);
					}
					else
					{
						scanner.SetScanState(ScanState.Idle);
					}
				}
			}
			lookup.cameraProvider = this.connection.FindInterface<VisionInterface>();
			if (lookup.cameraProvider != null)
			{
				// True when any available camera is panoramic and its panorama feature reports
				// ready. With no cameras it is false.
				bool panoramaActive = lookup.cameraProvider.ListAvailableCameras()
					.Select((CameraInformation info) => lookup.GetCamera(info))
					.Where((ICamera camera) => PanoramaCameraFilter.Instance.IsPanoramic(camera))
					.Select((ICamera camera) => PanoramaCameraFilter.Instance.GetPanoramaFeature(camera))
					.Any((ICameraFeaturePanorama panorama) => PanoramaCameraFilter.Instance.IsPanoramaReady(panorama));
				if (plan.Panorama)
				{
					if (!panoramaActive)
					{
						// The stopping state is set on the default CameraInformation value, not on
						// a camera taken from the list.
						lookup.cameraProvider.SetPanoramaState(default(CameraInformation), PanoramaState.Stopping);
					}
				}
				if (!plan.Panorama && panoramaActive)
				{
					if (isReconnect)
					{
						this.LoadPanoramaFiles();
						this.ReportError(null);
					}
					else
					{
						// Only cameras for which the lookup reports a panorama are set to Stopped.
						foreach (CameraInformation camera in lookup.cameraProvider.ListAvailableCameras().Where((CameraInformation info) => lookup.HasPanorama(info)))
						{
							lookup.cameraProvider.SetPanoramaState(camera, PanoramaState.Stopped);
						}
					}
				}
			}
			ServoFocusDriver servoFocusDriver = this.connection.FindInterface<ServoFocusDriver>();
			if (servoFocusDriver != null)
			{
				// Servo focus is always reported as not running, because the snapshot holds no
				// servo-focus flag.
				servoFocusDriver.UpdateServoFocusState(false);
			}
		}

		internal void StartInstrumentData()
		{
			StartInstrumentStatusResponse response;
			InstrumentStatusMessage status;
			// Sends the start request and waits on transferContext, with a timeout argument of
			// 5000, for both the response and a status message.
			IOperationResult result = this.transferContext.WaitForEvents<StartInstrumentStatusResponse, InstrumentStatusMessage>(new StartInstrumentStatusRequest
			{
				Status = AlignKind.Align4
			}, 5000, out response, out status);
			// A ClientSoftwareError failure does not throw. In that case the atmosphere is still
			// applied from whatever status the wait returned.
			if (!result.Succeeded && result.Status != RequestStatus.ClientSoftwareError)
			{
				throw this.connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, this.Source.CapabilityNames);
			}
			this.ApplyAtmosphere(status);
		}

		internal void StopInstrumentData()
		{
			this.SendRequest(new StopInstrumentStatusRequest());
		}

		internal void StopPositioning()
		{
			this.SendRequest(new StopPositioningRequest());
		}

		internal void StopMeasurement()
		{
			this.SendRequest(new StopMeasurementRequest2());
		}

		internal bool HasServiceDate()
		{
			return this.IsFlagSet(CameraFeature.SoftDocked);
		}

		public DateTime GetNextServiceDate()
		{
			DateTime result;
			AngleMath.TryToDateTime(this.Source.ServiceInfos, TimeSpan.Zero, out result);
			return result;
		}

		public bool HasInvalidReturns()
		{
			return this.measurementData.ae;
		}

		/// <summary>
		/// The connection takes the network id before the channel, the opposite order to these parameters.
		/// </summary>
		internal void GetRadioConfiguration(out int channel, out int networkId)
		{
			this.connection.Connection.GetPairValues(out networkId, out channel);
		}

		/// <summary>
		/// The connection also takes the network id first here.
		/// </summary>
		public void SetRadioConfiguration(int channel, int networkId)
		{
			this.connection.Connection.SetLimits(networkId, channel);
		}

		internal void ReadDeviceId(out uint deviceId)
		{
			deviceId = this.connection.Connection.GetDeviceHandle();
		}

		public void SetPin(string pin)
		{
			this.connection.Connection.SetDeviceName(pin);
		}

		public void GetPinAndPuk(out string pin, out string puk)
		{
			this.connection.Connection.GetSessionInfo(out pin, out puk);
		}

		public PinStatus GetAuthorizationLevel()
		{
			return this.connection.Connection.GetAuthorizationLevel();
		}

		internal bool HasPressureSensor()
		{
			return this.IsFlagSet(CameraFeature.AtrOccupied);
		}

		public double GetPressure()
		{
			return this.state.Pressure;
		}

		public double GetTemperature()
		{
			return this.state.Temperature;
		}

		private void ApplyAtmosphere(InstrumentStatusMessage status)
		{
			// Pressure is read as an unsigned 16-bit count of tenths and temperature as a signed
			// one. For example, raw 10132 gives 1013.2 and raw -55 gives -5.5.
			this.state.Pressure = (ushort)status.Details / 10.0;
			this.state.Temperature = (short)status.Status / 10.0;
		}

		/// <summary>
		/// Returns the horizontal circle adjustment reply.
		/// </summary>
		public double GetHorizontalCircleAdjustment()
		{
			GetHorizontalCircleAdjustReply reply;
			this.ExecuteRequest<GetHorizontalCircleAdjustReply>(new GetHorizontalCircleAdjustMessage2(), out reply);
			return (double)reply.Adjustment;
		}

		public void SetHorizontalCircleAdjustment(double value)
		{
			// The value is wrapped as a DoubleValue before it is sent, and no reply value is
			// returned to the caller.
			this.SendRequest(new SetHorizontalCircleAdjustMessage2((DoubleValue)value));
		}

		/// <summary>
		/// The driver whose Connection carries every request. The constructor also passes that
		/// connection to the base class.
		/// </summary>
		private readonly VisionDriver connection;

		private readonly List<int> blockedIds = new List<int>();

		private string headerFileName;

		private readonly List<int> pendingIndices = new List<int>();

		private string currentFileName;

		private IDeviceChannel angleChannel;

		private IDeviceChannel panoramaDevice;

		private IDeviceChannel pixelChannel;

		/// <summary>
		/// Set by RegisterInstrumentManager and cleared by UnregisterInstrumentManager;
		/// StartInstrumentData waits on it.
		/// </summary>
		private IDeviceChannel transferContext;

		private PointFormatType pointFormat;

		/// <summary>
		/// Written field by field in ResetScanData and LoadScanData, and read by the public
		/// properties.
		/// </summary>
		private SurveyRecord measurementData;

		/// <summary>
		/// Assigned field by field. ResetScanData sets its defaults, and ApplyAtmosphere updates
		/// pressure and temperature.
		/// </summary>
		private ControllerState state;

		private bool isModeOne;

		private bool isModeTwo;

		private bool isDefaultRouteActive;

		private bool isAlternateRouteActive;

		private TransferMode activeSource;

		private readonly ProcessingQueue<ScanUpdateMessage> pointQueue;

		/// <summary>
		/// Holds at most two items, the limit set in the constructor.
		/// </summary>
		private readonly ProcessingQueue<MeasureEventArgs> cameraQueue;

		private readonly ProcessingQueue<PanoramaUpdateMessage> eventQueue;

		private Dictionary<CameraInformation, Dictionary<int, CameraDevice.CalibrationEntry>> cameraPresets;

		/// <summary>
		/// Given an entry for every CameraInformation value in the constructor.
		/// </summary>
		private Dictionary<CameraInformation, CameraController.CameraSettingsState> cameraStates;

		private CameraDevice primaryHandle;

		private CameraDevice secondaryHandle;

		private const double StandardTemperatureKelvin = 293.15;

		private const double CelsiusToKelvinOffset = 273.15;

		private const double StandardPressureHpa = 1013.25;

		private DocumentRecord batchConfig;

		/// <summary>
		/// The target, tracking and atmosphere state the controller keeps between requests.
		/// </summary>
		private struct ControllerState
		{
			public bool IsReflectorless;
			public bool UseLaserPointer;
			public bool IsMeasuring;
			public bool IsLocked;
			public PrismKind PrismType;
			public double Pressure;
			public double Temperature;
			public double HorizontalAngle;
			public double VerticalAngle;
			public double LastHorizontal;
			public double LastVertical;
		}

		/// <summary>
		/// The prism whose offset ConfigureObservationRequest corrects for.
		/// </summary>
		private enum PrismKind
		{
			/// <summary>
			/// ResetScanData selects this value.
			/// </summary>
			Default,
			Mini,
			Omni
		}
	}
}
