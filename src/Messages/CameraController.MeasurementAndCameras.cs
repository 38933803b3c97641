/*
 * Turns tracking packets from the instrument into observation containers and idle-angle updates,
 * and manages the camera device channels used for intrinsics reads and image captures.
 * ProcessMeasurement fills a TrackingRecord from a SessionBundle2 and hands it to
 * BuildObservations, which corrects it for the prism type and looks up accuracies in the
 * measurementData tables. It then raises the observations, updates idle angles and the lock state,
 * and applies level tilt. StartCameras and StartPlummetCamera register channels 23 and 24 and wrap
 * them in CameraDevice handles. These must precede the Stop calls, GetCameraDevice,
 * ReadCameraIntrinsics and CaptureImage, which all use those handles and channels.
 */
using Brimeto.Core.XnpProtocol;
using TorvaDor;
using TorvaDor.Connection;
using TorvaDor.Interfaces;
using TorvaDor.Interfaces.Vision.Camera;
using TorvaDor.Interfaces.Vision.CaptureParameter;

namespace Messages
{
	internal partial class CameraController : RecordWrapper
	{
		/// <summary>
		/// Returns observations in a fixed order: time, angles with their accuracy and precision,
		/// distance with its accuracy and precision, then tilt. Each group is added only when the
		/// record's matching flag is set.
		/// </summary>
		private System.Collections.Generic.IEnumerable<TorvaDor.Interfaces.TotalStation.Observations.IObservation> BuildObservations(TrackingRecord record, bool includeAll)
		{
			// Default to zero and are overwritten only in the compensated branch below.
			double angleAccuracyFirst = default, angleAccuracySecond = default, firstPrecision = default, secondPrecision = default;
			// The correction rewrites record.SlopeDistance and record.VerticalAngle in place, so it must run before they
			// are read below. It applies only when both distance and angles are present.
			if (record.IsPrimaryFace && record.IsCompensated)
				this.ConfigureObservationRequest(ref record);

			System.Collections.Generic.List<TorvaDor.Interfaces.TotalStation.Observations.IObservation> observations = new System.Collections.Generic.List<TorvaDor.Interfaces.TotalStation.Observations.IObservation>();
			if (record.HasTime)
				observations.Add(new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.TimeObservation(record.Time, record.TimeValue));

			// Angle precision divides the vertical offset by the slope distance on the primary
			// face, and by 100 otherwise. For example, an offset of 0.002 at a distance of 50
			// gives 0.00004.
			double divisor = 100d;
			if (record.IsPrimaryFace)
			{
				divisor = record.SlopeDistance;
			}

			if (record.IsCompensated)
			{
				observations.Add(new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.AngleObservation(record.HorizontalAngle, record.VerticalAngle));
				// Passing true as the second selector means only fields p,q (reflectorless) or x,y
				// (not reflectorless) can be chosen here.
				this.ReadAngleAccuracy(state.IsReflectorless, true, out angleAccuracyFirst, out angleAccuracySecond);
				observations.Add(new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.AngleAccuracyObservation(angleAccuracyFirst, angleAccuracySecond));
				// Offsets within 1e-07 of zero are treated as absent, so no precision observations
				// are added.
				if (System.Math.Abs(record.VerticalOffset) > 1e-07)
				{
					firstPrecision = record.VerticalOffset / divisor;
					secondPrecision = record.VerticalOffset / divisor;
					observations.Add(new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.AnglePrecisionObservation(secondPrecision, firstPrecision));
					observations.Add(new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.DirectionalPrecisionObservation(record.VerticalOffset));
				}
			}

			if (record.IsPrimaryFace)
			{
				observations.Add(new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.DistanceObservation(record.SlopeDistance));
				// Uses the same reflectorless/second-table selection as the angle accuracy above,
				// so distance and angle accuracies come from the same table column.
				observations.Add(new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.DistanceAccuracyObservation(this.ComputeDistanceAccuracy(state.IsReflectorless, true, record.SlopeDistance)));
				if (System.Math.Abs(record.HorizontalOffset) > 1e-07)
				{
					observations.Add(new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.DistancePrecisionObservation(record.HorizontalOffset));
				}
			}

			if (record.HasTilt)
			{
				TorvaDor.Interfaces.Tilt.TiltState tiltState = default;
				// Quick records are marked OutOfTilt. Every other tilt record keeps the default
				// TiltState.
				if (record.IsQuick)
				{
					tiltState = TorvaDor.Interfaces.Tilt.TiltState.OutOfTilt;
				}

				// Y goes first. Because ProcessMeasurement stores Group.Start in Tilt.Y and
				// Group.End in Tilt.X, the observation receives (Start, End).
				observations.Add(new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.TiltObservation(record.Tilt.Y, record.Tilt.X, tiltState));
			}

			return observations;
		}

		/// <summary>
		/// Picks one group of four measurementData fields from the two flags. The mapping is
		/// (false,false) r,s,t,u; (false,true) v,w,x,y; (true,false) j,k,l,m; (true,true) n,o,p,q.
		/// ComputeDistanceAccuracy and ReadAngleAccuracy use the same mapping, so a change here
		/// must be mirrored there.
		/// </summary>
		public void ReadMeasurementValues(bool firstTable, bool secondTable, out double firstAngleAccuracy, out double secondAngleAccuracy, out double distanceConstant, out double distanceScale)
		{
			if (!firstTable && !secondTable)
			{
				firstAngleAccuracy = measurementData.t;
				secondAngleAccuracy = measurementData.u;
				// The stored value is scaled into a multiplier, so a stored 2 becomes 1.000002 and
				// a stored 0 becomes exactly 1.
				distanceScale = measurementData.s / 1000000d + 1d;
				distanceConstant = measurementData.r;
			}
			else if (!firstTable && secondTable)
			{
				firstAngleAccuracy = measurementData.x;
				secondAngleAccuracy = measurementData.y;
				distanceScale = measurementData.w / 1000000d + 1d;
				distanceConstant = measurementData.v;
			}
			else if (firstTable && !secondTable)
			{
				firstAngleAccuracy = measurementData.l;
				secondAngleAccuracy = measurementData.m;
				distanceScale = measurementData.k / 1000000d + 1d;
				distanceConstant = measurementData.j;
			}
			else
			{
				firstAngleAccuracy = measurementData.p;
				secondAngleAccuracy = measurementData.q;
				distanceScale = measurementData.o / 1000000d + 1d;
				distanceConstant = measurementData.n;
			}
		}

		/// <summary>
		/// Result is the table constant plus the absolute difference between the distance scaled by
		/// ToScaleFactor and the distance itself. It grows with the distance and never falls below
		/// the constant.
		/// </summary>
		private double ComputeDistanceAccuracy(bool firstTable, bool secondTable, double distance)
		{
			double constant = 0, partsPerMillion = 0;
			if (firstTable)
				if (!secondTable)
				{
					constant = measurementData.j;
					partsPerMillion = measurementData.k;
				}
				else
				{
					constant = measurementData.n;
					partsPerMillion = measurementData.o;
				}
			else if (!secondTable)
			{
				constant = measurementData.r;
				partsPerMillion = measurementData.s;
			}
			else
			{
				constant = measurementData.v;
				partsPerMillion = measurementData.w;
			}

			return constant + System.Math.Abs(distance * AngleMath.ToScaleFactor(partsPerMillion) - distance);
		}

		/// <summary>
		/// Same flag-to-field mapping as ReadMeasurementValues, limited to its two accuracy fields.
		/// </summary>
		private void ReadAngleAccuracy(bool firstTable, bool secondTable, out double firstAccuracy, out double secondAccuracy)
		{
			if (firstTable)
			{
				if (!secondTable)
				{
					firstAccuracy = measurementData.l;
					secondAccuracy = measurementData.m;
				}
				else
				{
					firstAccuracy = measurementData.p;
					secondAccuracy = measurementData.q;
				}
			}
			else if (secondTable)
			{
				firstAccuracy = measurementData.x;
				secondAccuracy = measurementData.y;
			}
			else
			{
				firstAccuracy = measurementData.t;
				secondAccuracy = measurementData.u;
			}
		}

		/// <summary>
		/// Performs the same idle-angle and lock-state update that ends ProcessMeasurement, with
		/// the option to skip the angle update.
		/// </summary>
		private void ApplyConfiguration(bool skipOffset, ConfigurationBundle bundle)
		{
			if (!skipOffset)
			{
				this.ApplyOffset(bundle.Reference);
			}

			this.SetLockState(bundle.BaseValue);
		}

		private static double ToDisplayUnits(double value)
		{
			// Payload is divided by 100000, so a raw 1234567 becomes 12.34567. ToInternalUnits
			// reverses this exactly.
			return value / 100000d;
		}

		private static double ToInternalUnits(double value)
		{
			return value * 100000d;
		}

		/// <summary>
		/// Prism kinds other than Mini and Omni leave the record unchanged. The ref parameter lets
		/// the AngleMath helpers rewrite the caller's copy of the struct fields.
		/// </summary>
		private void ConfigureObservationRequest(ref TrackingRecord record)
		{
			PrismKind mode = state.PrismType;
			if (mode == PrismKind.Mini)
			{
				AngleMath.ProjectPolarCorrected(ref record.SlopeDistance, ref record.VerticalAngle);
			}
			else if (mode == PrismKind.Omni)
			{
				AngleMath.ApplyDistortion(ref record.SlopeDistance, ref record.VerticalAngle, false);
			}
		}

		internal bool IsMeasuring()
		{
			return state.IsMeasuring;
		}

		/// <summary>
		/// Reads the latest TrackingMessage held by the wrapper and returns only its reference
		/// part.
		/// </summary>
		public SessionRecord4 GetLastResult()
		{
			TrackingMessage message;
			this.GetItem<TrackingMessage>(out message);

			return message.Payload.Reference;
		}

		/// <summary>
		/// Uses Position mode with no tier and leaves IsMeasuring untouched, unlike
		/// StartMeasurement.
		/// </summary>
		internal void StartTracking()
		{
			this.SendCommand(TrackingModeKind.Position, TierKind.None);
		}

		internal void StartMeasurement(TrackingModeKind mode)
		{
			this.SendCommand(mode, TierKind.Tier3);
			// Runs only if SendCommand returned without throwing.
			state.IsMeasuring = true;
		}

		/// <summary>
		/// A failed request throws, except when its status is ClientSoftwareError. That case
		/// returns silently, so callers go on as if the request succeeded.
		/// </summary>
		private void SendCommand(TrackingModeKind mode, TierKind tier)
		{
			StartTrackingCommand command = new StartTrackingCommand { Options = tier, Mode = mode };
			IOperationResult result = transferContext.Request<StartTrackingResponse>(command, out var response);
			if (!result.Succeeded && result.Status != RequestStatus.ClientSoftwareError)
			{
				throw connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
			}
		}

		internal void StopTracking()
		{
			this.SendRequest(new StopTrackingCommand());
			state.IsMeasuring = false;
		}

		/// <summary>
		/// Data flows from bundle to TrackingRecord to BuildObservations to the TrackingDriver
		/// event. The idle-angle, lock-state and level-tilt side effects follow only after the
		/// observations are raised.
		/// </summary>
		private void ProcessMeasurement(SessionBundle2 bundle)
		{
			TrackingRecord record = new TrackingRecord();
			// Time is used only when both the index and the record parts of the bundle are valid.
			record.HasTime = bundle.Index.IsValid && bundle.Record.IsValid;
			record.IsPrimaryFace = bundle.Descriptor.Status == FormatKind.Format0;
			// Compensated means the reference mode is Off. ApplyOffset acts only on the default
			// mode, so the two paths are chosen by the same field.
			record.IsCompensated = bundle.Reference.Id == ModeSwitch.Off;
			// The payload is cast to uint before scaling into the slope distance.
			record.SlopeDistance = ToDisplayUnits((uint)bundle.Descriptor.Payload);
			// Horizontal and vertical angles come from the reference Start and End, normalized by
			// AngleMath.
			record.HorizontalAngle = AngleMath.NormalizeAngle(bundle.Reference.Start);
			record.VerticalAngle = AngleMath.NormalizeAngle(bundle.Reference.End);
			// Offsets start at zero, so the precision branches in BuildObservations are taken only
			// if something sets them afterwards.
			record.HorizontalOffset = 0d;
			record.VerticalOffset = 0d;
			// Tilt is reported for the default region and regions Settled and OutOfRange. Only OutOfRange with mark
			// On flags it as out of tilt.
			record.HasTilt = bundle.Group.Mode == default(RegionKind) || bundle.Group.Mode == RegionKind.Settled || bundle.Group.Mode == RegionKind.OutOfRange;
			record.IsQuick = bundle.Group.Mode == RegionKind.OutOfRange && bundle.Group.Quality == MarkKind.On;

			if (record.HasTime)
			{
				// The return value is not checked. If the conversion fails, record.Time keeps
				// whatever TryToDateTime wrote.
				AngleMath.TryToDateTime(bundle.Index, Source.TimeOffset, out record.Time);
				record.TimeValue = bundle.Record.Value;
			}

			if (record.HasTilt)
			{
				record.Tilt.X = bundle.Group.End;
				record.Tilt.Y = bundle.Group.Start;
			}

			TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.ObservationContainer container = new TorvaDor.DriverCommon.Interfaces.TotalStation.Observations.ObservationContainer(this.BuildObservations(record, true));

			connection.FindInterface<TrackingDriver>().RaiseNewObservations(container, record.IsQuick);
			this.ApplyOffset(bundle.Reference);
			this.SetLockState(bundle.BaseValue);
			// When the level tilt driver is already streaming, the bundle's tilt group is not
			// applied here.
			if (connection.FindInterface<LevelTiltDriver>().StreamingState == StreamingState.Streaming)
			{
				return;
			}

			this.ApplyLevelTilt(bundle.Group);
		}

		/// <summary>
		/// Updates the cached angles on state before raising the event, so handlers that read state
		/// see the new values.
		/// </summary>
		private void ApplyOffset(SessionRecord4 record)
		{
			// Idle angles are updated only for the default mode. In mode On the angles travel as
			// observations instead.
			if (record.Id == default(ModeSwitch))
			{
				IdleAnglesAdapter adapter = connection.FindInterface<IdleAnglesAdapter>();
				state.HorizontalAngle = AngleMath.NormalizeAngle(record.Start);
				state.VerticalAngle = AngleMath.NormalizeAngle(record.End);
				adapter.RaiseIdleAnglesChanged(state.HorizontalAngle, state.VerticalAngle);
			}
		}

		/// <summary>
		/// True exactly when SupportsCameraInfo would return true for at least one camera. These
		/// four flags are the only ones its cases check.
		/// </summary>
		internal bool HasCameraFeatures()
		{
			if (this.IsFlagSet(CameraFeature.NoLockingResponse) || this.IsFlagSet(CameraFeature.PrismEdgeFoundScanning) || this.IsFlagSet(CameraFeature.AxisOverloaded) || this.IsFlagSet(CameraFeature.PredictPositionAfterLock))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// FocusForLm maps to AxisOverloaded and is served by the plummet (secondary) handle in
		/// GetCameraDevice. Unlisted camera values are reported as unsupported.
		/// </summary>
		internal bool SupportsCameraInfo(CameraInformation camera)
		{
			switch (camera)
			{
				case CameraInformation.Fac:
					return this.IsFlagSet(CameraFeature.PredictPositionAfterLock) || this.IsFlagSet(CameraFeature.NoLockingResponse) || this.IsFlagSet(CameraFeature.PrismEdgeFoundScanning);
				case CameraInformation.Field:
					return this.IsFlagSet(CameraFeature.PredictPositionAfterLock);
				case CameraInformation.FocusForDfc:
					return this.IsFlagSet(CameraFeature.NoLockingResponse);
				case CameraInformation.FocusForMm:
					return this.IsFlagSet(CameraFeature.PrismEdgeFoundScanning);
				case CameraInformation.FocusForLm:
					return this.IsFlagSet(CameraFeature.AxisOverloaded);
				case CameraInformation.FocusForIs4Rgb:
					return this.IsFlagSet(CameraFeature.NoLockingResponse) || this.IsFlagSet(CameraFeature.PrismEdgeFoundScanning);
				default:
					return false;
			}
		}

		/// <summary>
		/// Only Abort transfers qualify, and only while fast mode is on.
		/// </summary>
		internal bool CanUseGroup(TransferMode mode)
		{
			return mode == TransferMode.Abort && this.IsFastModeEnabled();
		}

		/// <summary>
		/// Needs both UDP enabled on the connection and the AtrOff feature flag. StartCameras and
		/// StopCameras each call this, so the answer must not change between them.
		/// </summary>
		internal bool IsFastModeEnabled()
		{
			return connection.UdpEnabled && this.IsFlagSet(CameraFeature.AtrOff);
		}

		internal bool SupportsFragments()
		{
			return this.IsFlagSet(CameraFeature.Transition);
		}

		internal void StartCameras()
		{
			// Cameras a disconnect left started (a shutdown, or a connect failing before the plummet
			// camera started, skips StopCameras) ended with that session; this controller's handlers
			// come off their old channels and the old handle is disposed, so they notify it no more.
			if (PrimaryHandle != null)
			{
				angleChannel.Changed -= new NotificationHandler(this.ValidateNotification);
				if (panoramaDevice != null)
				{
					panoramaDevice.Changed -= new NotificationHandler(this.OnNotification);
					panoramaDevice = null;
				}

				PrimaryHandle.FrameReceived -= new CameraDevice.FrameDataHandler(this.EnqueueWork);
				PrimaryHandle.Dispose();
				PrimaryHandle = null;
			}

			// Channel 23 is always registered over the regular link. In fast mode a second
			// registration on the same id uses UDP and becomes panoramaDevice, which stays null
			// otherwise.
			connection.Connection.RegisterClient(23, 0u, out angleChannel, false);
			if (this.IsFastModeEnabled())
			{
				Source.OpenUdpLink();
				connection.Connection.RegisterClient(23, 0u, out panoramaDevice, true);
				panoramaDevice.Changed += new NotificationHandler(this.OnNotification);
			}

			// The device is wired to the channels before the frame and notification handlers are
			// attached, so no notification reaches a handler before PrimaryHandle exists.
			PrimaryHandle = new CameraDevice(angleChannel, panoramaDevice, connection);
			PrimaryHandle.FrameReceived += new CameraDevice.FrameDataHandler(this.EnqueueWork);
			angleChannel.Changed += new NotificationHandler(this.ValidateNotification);

			if (this.SupportsFragments())
			{
				// Fragments are 10000 bytes normally and 65000 in fast mode. Both fit in a ushort,
				// whose maximum is 65535.
				ushort fragmentSize = 10000;
				if (this.IsFastModeEnabled())
				{
					fragmentSize = 65000;
				}

				IOperationResult result = PrimaryHandle.SetMaxFragmentSize(fragmentSize);
				if (!result.Succeeded)
				{
					throw connection.CreateRequestException(result.Status, result.Outcome, "Set camera max fragment size failed;", Source.CapabilityNames);
				}
			}
		}

		internal void StopCameras()
		{
			// Throws when StartCameras was never called or the cameras are already stopped.
			if (angleChannel == null)
			{
				throw new System.InvalidOperationException("CCB camera Device handler object must not be null.");
			}

			// Illumination is switched off while the handle is still valid. It is disposed below.
			PrimaryHandle.SetIllumination(LinkMode.Mode2, false, 1);
			angleChannel.Changed -= new NotificationHandler(this.ValidateNotification);
			if (this.IsFastModeEnabled())
			{
				panoramaDevice.Changed -= new NotificationHandler(this.OnNotification);
			}

			PrimaryHandle.FrameReceived -= new CameraDevice.FrameDataHandler(this.EnqueueWork);
			PrimaryHandle.Dispose();
			PrimaryHandle = null;
			// Channels are unregistered only while the link is up. Either way the fields are
			// cleared, so a later StartCameras starts fresh.
			if (connection.Connection.IsConnected)
			{
				connection.Connection.UnregisterDeviceHandler(angleChannel);
				if (this.IsFastModeEnabled())
				{
					connection.Connection.UnregisterDeviceHandler(panoramaDevice);
				}
			}

			angleChannel = null;
			panoramaDevice = null;
		}

		internal void StartPlummetCamera()
		{
			// As in StartCameras, a plummet camera left started comes off its old channel first.
			if (SecondaryHandle != null)
			{
				pixelChannel.Changed -= new NotificationHandler(this.ValidateNotification);
				SecondaryHandle.FrameReceived -= new CameraDevice.FrameDataHandler(this.EnqueueWork);
				SecondaryHandle.Dispose();
				SecondaryHandle = null;
			}

			// Channel 24 is registered without UDP and with no panorama device, even in fast mode.
			connection.Connection.RegisterClient(24, 0u, out pixelChannel, false);
			SecondaryHandle = new CameraDevice(pixelChannel, null, connection);
			SecondaryHandle.FrameReceived += new CameraDevice.FrameDataHandler(this.EnqueueWork);
			pixelChannel.Changed += new NotificationHandler(this.ValidateNotification);
		}

		internal void StopPlummetCamera()
		{
			// Throws when StartPlummetCamera was never called or the camera is already stopped.
			if (pixelChannel == null)
			{
				throw new System.InvalidOperationException("Plummet camera device handler object must not be null.");
			}

			pixelChannel.Changed -= new NotificationHandler(this.ValidateNotification);
			SecondaryHandle.FrameReceived -= new CameraDevice.FrameDataHandler(this.EnqueueWork);
			SecondaryHandle.Dispose();
			SecondaryHandle = null;
			if (connection.Connection.IsConnected)
			{
				connection.Connection.UnregisterDeviceHandler(pixelChannel);
			}

			pixelChannel = null;
		}

		private CameraDevice GetCameraDevice(CameraInformation camera)
		{
			// Returns null if the matching Start method has not run, and callers then fail when
			// they use the device.
			if (camera == CameraInformation.FocusForLm)
			{
				return SecondaryHandle;
			}

			return PrimaryHandle;
		}

		internal Profile ReadCameraIntrinsics(CameraInformation camera)
		{
			CameraDevice device = this.GetCameraDevice(camera);
			TransferMode source = ToCameraSource(camera);
			Profile intrinsics = new Profile();
			// A failed read throws a request exception, so the default Profile is never returned
			// on failure.
			IOperationResult result = device.ReadCameraIntrinsic(source, out intrinsics);
			if (!result.Succeeded)
			{
				throw connection.CreateRequestException(result.Status, result.Outcome, "Read camera intrinsic values failed;", Source.CapabilityNames);
			}

			return intrinsics;
		}

		internal System.IO.Stream CaptureImage(ICaptureParameter[] captureParameters, CameraInformation camera, out DocumentRecord header)
        {
            CameraDevice device = this.GetCameraDevice(camera);
            TransferMode source = ToCameraSource(camera);
            // SingleOrDefault throws InvalidOperationException if more than one brightness window
            // parameter is passed. With none, the full image centered at 0.5 is used.
            ICaptureParameterBrightnessReferenceWindow window = System.Linq.Enumerable.SingleOrDefault(System.Linq.Enumerable.OfType<ICaptureParameterBrightnessReferenceWindow>(captureParameters));
            double centerColumn = 0.5, centerRow = 0.5, windowSize = 1;
            if (window != null)
            {
                centerColumn = window.NormalizedCenterColumn;
                centerRow = window.NormalizedCenterRow;
                windowSize = window.NormalizedWindowSize;
            }

            // The window must lie inside the unit square. Center 0.5 with size 1 reaches exactly 0
            // and 1 and passes. Center 0.8 with size 0.5 reaches 1.05 and throws.
            if (centerRow + windowSize / 2 > 1 || centerColumn + windowSize / 2 > 1 || centerRow - windowSize / 2 < 0 || centerColumn - windowSize / 2 < 0)
            {
                throw new System.ArgumentOutOfRangeException(nameof(captureParameters), window, "Brightness window exceeds the image size.");
            }

            // The window size is passed as a percentage, so 0.25 becomes 25.
            IOperationResult result = device.SetImageWindow(source, windowSize * 100, centerColumn, centerRow);
            if (!result.Succeeded)
            {
                throw connection.CreateRequestException(result.Status, result.Outcome, "Capture image failed;", Source.CapabilityNames);
            }

            TrackerSettings imageParameters = this.BuildImageParameters(captureParameters, source);
            TrackerSettings currentParameters = this.BuildCurrentParameters(camera);
            System.IO.MemoryStream imageStream = new System.IO.MemoryStream { Position = 0 };
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(imageStream);
            ConnectionStateWatcher watcher = new ConnectionStateWatcher();
            watcher.IsConnected = false;
            System.EventHandler<ConnectionStateChangedEventArgs> handler = new System.EventHandler<ConnectionStateChangedEventArgs>(watcher.OnConnectionStateChanged);
            // The handler is attached only for the duration of the capture call and detached right
            // after, whatever the result.
            connection.ConnectionStateChanged += handler;
            result = device.CaptureImage(imageParameters, currentParameters, out header, out string message, ref writer);
            connection.ConnectionStateChanged -= handler;
            if (!result.Succeeded)
            {
                // When the watcher's flag was set during the call, the failure is reported as
                // NotConnectedException instead of a request exception.
                if (watcher.IsConnected)
                {
                    throw new NotConnectedException("Linkdown occured during command.");
                }

                throw connection.CreateRequestException(result.Status, result.Outcome, "Capture image failed;", Source.CapabilityNames);
            }

            // The stream is rewound so the caller reads the image from the start. The caller owns
            // the returned MemoryStream.
            imageStream.Position = 0;
            return imageStream;
        }
    }
}
