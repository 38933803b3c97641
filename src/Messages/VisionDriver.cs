/*
 * Connects and disconnects a camera-equipped instrument sensor. The constructor creates the
 * connection and the CameraController device. DoConnect registers the instrument manager, starts
 * the cameras, loads scan data, builds the interface list from the device's capabilities, and
 * starts instrument data and tracking. DoDisconnect undoes these steps, guided by two flags.
 * IsInitialized counts as successful once running tasks apply within three tries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.DriverCommon;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.Interfaces.Vision.Camera;

namespace Messages
{
	internal class VisionDriver : Sx10SensorBase<CameraController, CameraFeature>
	{
		private bool camerasStarted;

		private bool instrumentRegistered;

		private CameraInformation cameraInfo;

		public CameraInformation CameraInfo
		{
			get
			{
				return cameraInfo;
			}
			set
			{
				cameraInfo = value;
			}
		}

		public VisionDriver(ExceptionMappingDriver driver)
			: base(driver)
		{
			// The connection is created before its events are subscribed, and the device is
			// created after both.
			this.Connection = new SsiConnection(typeof(VisionDriver).GetTypeInfo().Assembly, driver);
			base.SubscribeConnectionEvents();
			this.Device = new CameraController(this);
		}

		/// <summary>
		/// Returns true if the device is powered, supports scanning or supports panorama; together
		/// with user rights, this gates the full interface set.
		/// </summary>
		private bool HasScanFeatures()
		{
			if (Device.IsPowered())
			{
				return true;
			}
			if (Device.SupportsScanning())
			{
				return true;
			}
			return Device.SupportsPanorama();
		}

		private void BuildInterfaces(List<ISsiInterface> list)
		{
			// Interfaces from an earlier build are closed before the list is cleared.
			foreach (ICloseable item in list.OfType<ICloseable>())
			{
				item.Close();
			}
			bool hasUserRights = TestUserRights();
			bool hasScanFeatures = HasScanFeatures();
			bool fullAccess = hasUserRights && hasScanFeatures;
			list.Clear();
			// The provider receives the negation of the scan-feature flag.
			list.Add(new SensorPropertyProvider(this, hasUserRights, !hasScanFeatures));
			list.Add(new ServiceInfoProvider(this));
			list.Add(new PpmCorrectionParameters(this));
			list.Add(new PinAuthentication(this));
			list.Add(new CorrectionValuesAdapter(this));
			list.Add(new AccuracyProvider(this));
			// Without both user rights and scan features, only the six base interfaces above are
			// offered.
			if (!fullAccess)
			{
				return;
			}
			list.Add(new PowerSourceManager(this.Device, this));
			if (Device.HasPressureSensor())
			{
				list.Add(new PressureSensorParameters(this));
			}
			if (Device.SupportsWifi())
			{
				list.Add(new WifiConfigurationProvider(Device));
			}
			if (Device.SupportsHaLow())
			{
				list.Add(new HaLowConfigurator(Device));
			}
			// GetItems returns a bool here; when it is true, startup and radio configuration are
			// added together.
			if (Device.GetItems())
			{
				list.Add(new StartupConfigurationProvider(this));
				list.Add(new RadioConfigurationDriver(this));
			}
			list.Add(new HorizontalAngleAdapter(this));
			list.Add(new CalibrationAdapter(this));
			if (Device.IsTiltEnabled())
			{
				list.Add(new LevelTiltDriver(this));
				list.Add(new TiltCompensatorDriver(this));
			}
			if (Device.IsLaserEnabled())
			{
				list.Add(new TurnToServoDriver(this));
				list.Add(new FaceAdapter(this));
				list.Add(new JoystickDriver(this));
			}
			list.Add(new IdleAnglesAdapter(this));
			if (Device.IsReady())
			{
				list.Add(new TargetsDriver(this));
				list.Add(new TargetAimingDriver(this));
			}
			if (Device.IsConnected())
			{
				interfaces.Add(new ServoFocusDriver(this));
			}
			if (Device.IsInActiveState())
			{
				list.Add(new MeasurementDriver(this));
				list.Add(new TrackingDriver(this));
			}
			if (Device.IsPowered())
			{
				list.Add(new TargetSearch(this));
			}
			if (Device.HasCameraFeatures())
			{
				list.Add(new VisionInterface(this));
			}
			if (Device.SupportsStatusLight())
			{
				list.Add(new StatusLightController(this));
			}
			if (Device.SupportsScanning())
			{
				list.Add(new PointCloudScanner(this));
			}
		}

		protected override void DoConnect(Descriptor descriptor, CancelToken token)
		{
			TargetsDriver targets = null;
			try
			{
				base.DoConnect(descriptor, token);
			}
			catch (Exception ex)
			{
				// A failure in the base connect goes to LogAndThrowException before any device
				// setup starts.
				LogAndThrowException(Logger.GetMethodName("DoConnect"), ex, "", "");
			}
			// If the connection is shutting down, all device setup is skipped.
			if (this.Connection.IsShuttingDown)
			{
				return;
			}
			try
			{
				// Both flags are reset first, so a failure partway through lets DoDisconnect undo
				// only the steps that finished.
				camerasStarted = instrumentRegistered = false;
				Device.RegisterInstrumentManager();
				instrumentRegistered = true;
				// Cancellation is checked between stages; a cancel lands in the catch below, which
				// disconnects.
				token.ThrowIfCanceled();
				Device.StartCameras();
				camerasStarted = true;
				token.ThrowIfCanceled();
				Device.StartPlummetCamera();
				camerasStarted = true;
				token.ThrowIfCanceled();
				Device.ResetScanData();
				Device.LoadScanData();
				// Interfaces are built after the device steps above and before running tasks are
				// applied with false.
				BuildInterfaces(interfaces);
				Device.ApplyRunningTasks(false);
				Device.StartInstrumentData();
				Device.StartTracking();
				// Target selection runs only when the targets interface was built, which happens
				// only when Device.IsReady returned true.
				targets = FindInterface<TargetsDriver>();
				if (targets != null)
				{
					ITarget target;
					Device.SelectTarget(out target, targets);
					targets.ApplyTarget(target);
				}
				token.ThrowIfCanceled();
			}
			catch (Exception ex2)
			{
				// Any setup failure tears down what was started, and then the exception goes to
				// LogAndThrowException.
				DoDisconnect(DisconnectMode.Normal);
				LogAndThrowException(Logger.GetMethodName("DoConnect"), ex2, "", "");
			}
		}

		protected override bool IsInitialized()
		{
			// Initialization succeeds once ApplyRunningTasks(true) succeeds within three tries.
			return TryApplyScanPlan(3);
		}

		/// <summary>
		/// Counts down before each try, so 3 gives at most three calls to ApplyRunningTasks. Returns
		/// false only if all of them throw.
		/// </summary>
		private bool TryApplyScanPlan(int attempts)
		{
			attempts--;
			try
			{
				Device.ApplyRunningTasks(true);
			}
			catch (Exception)
			{
				// Example: a first call with 3 makes attempts 2; a failure recurses so it becomes
				// 1 and then 0, and the third failure returns false.
				if (attempts > 0)
				{
					return TryApplyScanPlan(attempts);
				}
				return false;
			}
			return true;
		}

		protected override void DoDisconnect(DisconnectMode mode)
		{
			// In Shutdown mode, all device teardown is skipped and only the base disconnect runs.
			if (mode != DisconnectMode.Shutdown)
			{
				try
				{
					// Tracking and instrument data are stopped only while registered and still
					// connected. Each teardown stage has its own try, so a failure in one does not
					// skip the rest.
					if (instrumentRegistered && Connection.IsConnected)
					{
						this.Device.StopTracking();
						this.Device.StopInstrumentData();
					}
				}
				catch (Exception ex)
				{
					ErrorLog(Logger.GetMethodName("DoDisconnect"), ex, "%s \n %s", "StopTracking", "StopInstrumentData");
				}
				try
				{
					if (camerasStarted)
					{
						Device.StopPlummetCamera();
						Device.StopCameras();
					}
					// The flag is cleared even when the cameras were never started; if a stop
					// throws, it stays set.
					camerasStarted = false;
				}
				catch (Exception ex2)
				{
					ErrorLog(Logger.GetMethodName("DoDisconnect"), ex2, "%s \n %s", "UnregisterPlummetCamera", "UnregisterCcbCamera");
				}
				try
				{
					if (instrumentRegistered)
					{
						Device.UnregisterInstrumentManager();
					}
					instrumentRegistered = false;
				}
				catch (Exception ex3)
				{
					ErrorLog(Logger.GetMethodName("DoDisconnect"), ex3, "%s", "UnregisterInstrumentManager");
				}
				// The interface list is dropped and a garbage collection is forced before the base
				// disconnect runs.
				interfaces.Clear();
				GC.Collect();
			}
			base.DoDisconnect(mode);
		}
	}
}
