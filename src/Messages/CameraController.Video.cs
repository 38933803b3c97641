/*
 * Applies and tracks video settings for each camera: starting and stopping video, zoom,
 * brightness, sharpness, white balance, frame rate and focus mode, and it hands finished queue
 * work on as frames. Each camera identity maps to a TransferMode source through ToCameraSource,
 * and OnWorkCompleted maps sources back to cameras. Two per-camera tables are shared:
 * cameraPresets, the zoom-step table that InitializeCamera adds, and cameraStates, the last values
 * the device accepted. The zoom and preset methods index cameraPresets by camera without a
 * presence check, so InitializeCamera has to have added that camera first. SetVideoParameters
 * starts video and then runs ApplyImageSettings, ApplyVideoParameters changes settings on a camera
 * that is already streaming, and StopVideo ends the stream and clears queued work.
 */
using System.Collections.Generic;
using System.Linq;

namespace Messages
{
    internal partial class CameraController : RecordWrapper
    {
        /// <summary>
        /// Sets zoom first, if a zoom parameter is present, and then the image settings. It returns
        /// the first failing result; on success it returns the result of ApplyImageSettings.
        /// </summary>
        internal IOperationResult ApplyVideoParameters(TorvaDor.Interfaces.Vision.CaptureParameter.IVideoCaptureParameter[] parameters, TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            // A camera that isn't streaming is an exception here, not a failed result.
            if (!this.GetCameraDevice(cameraInformation).IsStreaming) throw new TorvaDor.NotSupportedModeException("Video not running!");

            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoDigitalZoom zoom = parameters.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoDigitalZoom>().SingleOrDefault();
            CameraDevice device = GetCameraDevice(cameraInformation);
            TransferMode source = ToCameraSource(cameraInformation);
            // With no zoom parameter this default StatusResponse is the result that the Succeeded
            // check below tests.
            IOperationResult result = new StatusResponse(default(Brimeto.Core.XnpProtocol.RequestStatus));
            int zoomValue;
            CameraDevice.CalibrationEntry entry;
            if (null != zoom)
            {
                // The zoom step is the preset key, and the entry's Id is the value sent to the
                // device. For example, step 3 with preset {3 → Id 7} sends 7, and a step with no
                // preset sends 1.
                if (cameraPresets[cameraInformation].TryGetValue(GetZoomStep(zoom), out entry))
                    zoomValue = entry.Id;
                else
                    zoomValue = 1;
                result = device.Zoom(source, zoomValue);
                // Gain holds the device zoom value (the entry Id, not the step);
                // GetCurrentZoomPreset maps it back to a step.
                cameraStates[cameraInformation].Gain = zoomValue;
            }
            if (!result.Succeeded)
                return result;

            result = this.ApplyImageSettings(parameters, cameraInformation);
            return result;
        }

        /// <summary>
        /// Returns the zoom step for the stored device zoom value by reverse lookup in the camera's
        /// preset table.
        /// </summary>
        public int GetCurrentZoomPreset(TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            int zoomValue = this.cameraStates[cameraInformation].Gain;
            return this.FindPresetKeyByZoom(cameraInformation, zoomValue);
        }

        /// <summary>
        /// Scans the presets in dictionary enumeration order and returns the key of the first entry
        /// whose Id matches. If two steps share an Id the first one found wins, and a value with no
        /// match gives 1, the same fallback step GetZoomStep uses.
        /// </summary>
        private int FindPresetKeyByZoom(TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation, int zoomValue)
        {
            foreach (KeyValuePair<int, CameraDevice.CalibrationEntry> preset in cameraPresets[cameraInformation])
                if (preset.Value.Id == zoomValue)
                    return preset.Key;
            return 1;
        }

        /// <summary>
        /// Sends brightness, then the reference window, sharpness, white balance and frame rate,
        /// and stops at the first failing result. A setting with no parameter re-sends the value
        /// stored in cameraStates, so every call re-asserts all of them. Each stored value is
        /// updated only after the device accepts it.
        /// </summary>
        private IOperationResult ApplyImageSettings(TorvaDor.Interfaces.Vision.CaptureParameter.IVideoCaptureParameter[] parameters, TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            CameraDevice device = GetCameraDevice(cameraInformation);
            TransferMode source = ToCameraSource(cameraInformation);

            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterBrightness brightnessParameter = parameters.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterBrightness>().SingleOrDefault();
            // Width holds the brightness for this camera.
            int brightness = ((null == brightnessParameter) ? cameraStates[cameraInformation].Width : brightnessParameter.Brightness);
            // The explicit cast to short keeps only the low 16 bits of the int in an unchecked
            // context.
            IOperationResult result = device.ChangeVideoBrightness(source, (Int16Value)((short)brightness));
            if (!result.Succeeded)
                return result;
            cameraStates[cameraInformation].Width = brightness;

            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterBrightnessReferenceWindow referenceWindow = parameters.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterBrightnessReferenceWindow>().SingleOrDefault();
            if (null != referenceWindow)
            {
                double centerColumn = referenceWindow.NormalizedCenterColumn;
                double centerRow = referenceWindow.NormalizedCenterRow;
                double windowSize = referenceWindow.NormalizedWindowSize;

                // Only the window size is scaled to a percentage; the centres go through still
                // normalized. For example, size 0.25 becomes 25 and centre 0.5 stays 0.5.
                result = device.SetImageWindow(source, windowSize * 100, centerColumn, centerRow);
            }

            // With no reference window, result is still the brightness result, which has already
            // succeeded.
            if (!result.Succeeded)
                return result;

            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterSharpness sharpnessParameter = parameters.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterSharpness>().SingleOrDefault();
            // Height holds the sharpness for this camera.
            int sharpness = ((null == sharpnessParameter) ? cameraStates[cameraInformation].Height : sharpnessParameter.SharpnessModifier);
            result = device.ChangeVideoSharpness(source, (UInt16Value)((ushort)sharpness));
            if (!result.Succeeded)
                return result;
            cameraStates[cameraInformation].Height = sharpness;

            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterWhiteBalance whiteBalanceParameter = parameters.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterWhiteBalance>().SingleOrDefault();

            // White balance falls back to the stored type. ToWhiteBalanceMode throws for any type
            // it doesn't map.
            TorvaDor.Interfaces.Vision.Image.WhiteBalanceType whiteBalance = ((null == whiteBalanceParameter) ? cameraStates[cameraInformation].WhiteBalance : whiteBalanceParameter.WhiteBalanceType);
            result = device.ChangeVideoWhiteBalance(source, CameraController.ToWhiteBalanceMode(whiteBalance));
            if (!result.Succeeded)
                return result;
            cameraStates[cameraInformation].WhiteBalance = whiteBalance;

            // The connection-based default is used unless a quality parameter is given. The frame
            // rate is quality × 100 truncated, so 0.5 gives 50 and 0.333 gives 33.
            double quality = this.GetDefaultVideoQuality();
            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoQuality qualityParameter = parameters.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoQuality>().SingleOrDefault();
            if (null != qualityParameter)
                quality = qualityParameter.Quality;
            // The frame-rate call has no result check, so the value returned below is the
            // white-balance result.
            device.SetFrameRate((int)(quality * 100));

            return result;
        }

        internal bool CanAdjustZoom(TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation, int zoomStep)
        {
            // While the laser pointer is in use, the overview camera can't zoom at all and the embedded camera
            // is limited to steps below 5. Other cameras always allow zoom.
            if (cameraInformation == TorvaDor.Interfaces.Vision.Camera.CameraInformation.overview)
                return !this.state.UseLaserPointer;
            else if (cameraInformation == TorvaDor.Interfaces.Vision.Camera.CameraInformation.embedded)
                return !this.state.UseLaserPointer || zoomStep < 5;
            else
                return true;
        }

        internal double GetDefaultVideoQuality()
        {
            // Emulation connections use 0.4 and the other connection types use 0.5, or 0.3 when
            // connection.Connection.UsesSecureService is set. Multiplied by 100, these become the default frame
            // rates 40, 50 and 30.
            double factor = 0.5;
            switch (connection.ConnectionSettings.ConnectionType)
            {
                case TorvaDor.Connection.ConnectionType.TcpipEmulationMode:
                case TorvaDor.Connection.ConnectionType.ComPortEmulationMode:
                    factor = 0.4;
                    break;

                default:
                    if (connection.Connection.UsesSecureService)
                        factor = 0.3;
                    break;
            }
            return factor;
        }

        /// <summary>
        /// Starts video on the camera with the zoom from the parameters, marks streaming active,
        /// applies the image settings and subscribes to device messages. It throws a request
        /// exception on any device failure. The enumerable is copied to an array once so that each
        /// parameter type can be searched in it.
        /// </summary>
        internal void SetVideoParameters(IEnumerable<TorvaDor.Interfaces.Vision.CaptureParameter.IVideoCaptureParameter> parameters, TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            TorvaDor.Interfaces.Vision.CaptureParameter.IVideoCaptureParameter[] source = parameters.ToArray();
            int zoomValue;
            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoDigitalZoom zoom = source.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoDigitalZoom>().SingleOrDefault();
            CameraDevice.CalibrationEntry entry;
            // With no zoom parameter GetZoomStep gives step 1, so preset 1 is looked up. If that
            // step has no preset, the zoom value is 1.
            bool found = cameraPresets[cameraInformation].TryGetValue(CameraController.GetZoomStep(zoom), out entry);
            zoomValue = (!found ? 1 : entry.Id);
            // activeSource is recorded before the device call.
            activeSource = CameraController.ToCameraSource(cameraInformation);

            CameraDevice device = this.GetCameraDevice(cameraInformation);
            // Embedded and fine both map to TransferMode.Abort, so the third argument, true only
            // for fine, is what tells them apart at the device.
            IOperationResult result = device.StartVideo(CameraController.ToCameraSource(cameraInformation), zoomValue, (cameraInformation == TorvaDor.Interfaces.Vision.Camera.CameraInformation.fine), CanUseGroup(CameraController.ToCameraSource(cameraInformation)));
            if (!result.Succeeded)
                throw this.connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
            // Gain is set only after StartVideo succeeded, since the failure case has already
            // thrown.
            this.cameraStates[cameraInformation].Gain = zoomValue;

            // Sets the default-route flag, which moves the distance mode to Link4 (see
            // UpdateStreamState).
            UpdateStreamState(true, RouteMode.Default);
            result = ApplyImageSettings(source, cameraInformation);
            if (!result.Succeeded)
                throw this.connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);

            // Removing the handler before adding it leaves one subscription, even when
            // SetVideoParameters runs again on the same device.
            device.MessageReceived -= new SettingsChangedHandler(this.HandleBotUpdate);
            device.MessageReceived += new SettingsChangedHandler(this.HandleBotUpdate);
        }


        /// <summary>
        /// Reads a device file from the given area into a new MemoryStream through a BinaryWriter
        /// and returns that stream.
        /// </summary>
        private System.IO.Stream DownloadFileStream(Brimeto.Core.FileTransfer.FileArea area, string path)
        {
            DeviceFileOperations fileOperations = new DeviceFileOperations(transferContext, null);
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream);
            fileOperations.ReadFileFromDevice(area, path, writer);
            return stream;
        }

        private void UpdateStreamState(bool enabled, RouteMode route)
        {
            // Default-route streaming and alternate-route focus each keep their own flag. The
            // distance mode stays on Link4 while either flag is set and returns to Link1 only when both
            // are cleared.
            if (route == RouteMode.Default)
                this.isDefaultRouteActive = enabled;
            else
                this.isAlternateRouteActive = enabled;

            LinkKind mode;
            if (this.isDefaultRouteActive || this.isAlternateRouteActive)
                mode = LinkKind.Link4;
            else
                mode = LinkKind.Link1;
            // The distance-mode message is sent on every call, even when the mode doesn't change.
            SetVideoDistanceModeMessage message = new SetVideoDistanceModeMessage(mode);
            this.SendRequest(message);
        }

        /// <summary>
        /// Shuts down the vision interface; HandleBotUpdate opens it again when the device sends a
        /// message.
        /// </summary>
        internal void NotifyBotStart()
        {
            this.connection.FindInterface<VisionInterface>().Shutdown();
        }

        /// <summary>
        /// Does nothing when there is no device or it isn't streaming. Once the device stop
        /// succeeds, it clears the default-route flag, drops queued frame work and clears
        /// batchConfig, which OnWorkCompleted sets.
        /// </summary>
        internal void StopVideo(TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            CameraDevice device = GetCameraDevice(cameraInformation);
            if (null == device || !device.IsStreaming) return;

            IOperationResult result = device.StopVideo(ToCameraSource(cameraInformation));
            if (!result.Succeeded)
                throw this.connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);

            UpdateStreamState(false, RouteMode.Default);

            this.cameraQueue.ClearWorkItems();
            this.batchConfig = null;
        }

        /// <summary>
        /// Keeps one flag per route (isModeOne for default, isModeTwo for alternate), each set when
        /// the mode is FocusMode2.Value2. The device gets (FocusMode2)2 while either flag is set
        /// and (FocusMode2)1 otherwise. For example, Value2 on the default route followed by
        /// another mode on the alternate route still sends 2.
        /// </summary>
        public void SetFocusMode(FocusMode2 mode, TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation, RouteMode route)
        {
            if (route == RouteMode.Default)
                isModeOne = mode == FocusMode2.Value2;
            else
            {
                isModeTwo = mode == FocusMode2.Value2;
                // Only the alternate route feeds the distance-mode state; default-route streaming
                // is set by SetVideoParameters and StopVideo.
                UpdateStreamState(isModeTwo, RouteMode.Alternate);
            }

            int focusValue;
            if (isModeOne || isModeTwo)
                focusValue = 2;
            else
                focusValue = 1;
            FocusMode2 focusMode = (FocusMode2)focusValue;
            // Without a device the flags, and for the alternate route the distance-mode message,
            // are still applied; only the device call is skipped.
            if (GetCameraDevice(cameraInformation) == null) return;
            IOperationResult result = GetCameraDevice(cameraInformation).ReadDeviceInfo(focusMode);
            if (result.Succeeded)
                return;
            throw this.connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
        }

        /// <summary>
        /// Passes the value as a DoubleValue to the device's FocusAbs call. It does nothing when
        /// the camera has no device and throws a request exception on failure.
        /// </summary>
        public void SetDigitalZoom(double zoom, TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            if (GetCameraDevice(cameraInformation) == null) return;
            IOperationResult result = GetCameraDevice(cameraInformation).FocusAbs((DoubleValue)zoom);
            if (result.Succeeded)
                return;
            throw this.connection.CreateRequestExceptionNoContext(result.Status, result.Outcome, Source.CapabilityNames);
        }


        /// <summary>
        /// The message text isn't used; any device message reopens the vision interface.
        /// </summary>
        private void HandleBotUpdate(string message)
        {
            this.connection.FindInterface<VisionInterface>().Open();
        }

        /// <summary>
        /// Maps each camera to its device source; embedded and fine share Abort. Any other value
        /// throws ArgumentException.
        /// </summary>
        private static TransferMode ToCameraSource(TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            switch (cameraInformation)
            {
                case TorvaDor.Interfaces.Vision.Camera.CameraInformation.pano:
                    return TransferMode.Start;

                case TorvaDor.Interfaces.Vision.Camera.CameraInformation.overview:
                    return TransferMode.Progress;

                case TorvaDor.Interfaces.Vision.Camera.CameraInformation.lrf:
                    return TransferMode.Pause;

                case TorvaDor.Interfaces.Vision.Camera.CameraInformation.thermal:
                    return TransferMode.Finish;

                case TorvaDor.Interfaces.Vision.Camera.CameraInformation.embedded:
                    return TransferMode.Abort;

                case TorvaDor.Interfaces.Vision.Camera.CameraInformation.fine:
                    return TransferMode.Abort;
            }
            throw new System.ArgumentException("Invalid camera ID.", "cameraInformation");
        }

        /// <summary>
        /// Builds a camera's zoom-step table once; later calls return at the ContainsKey check.
        /// When the Parking flag is set the table is read from the device. If that flag is off or
        /// the read gives no entries, the table is built by BuildCalibrationTable instead.
        /// </summary>
        internal void InitializeCamera(TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            TransferMode source;
            Dictionary<int, CameraDevice.CalibrationEntry> presets;

            if (this.cameraPresets.ContainsKey(cameraInformation))
                return;

            CameraDevice device = this.GetCameraDevice(cameraInformation);
            source = ToCameraSource(cameraInformation);
            presets = new Dictionary<int, CameraDevice.CalibrationEntry>();
            if (this.IsFlagSet(CameraFeature.Parking))
                presets = device.ReadCameraZoomProperties(source, cameraInformation == TorvaDor.Interfaces.Vision.Camera.CameraInformation.fine);
            if (presets.Count == 0)
                presets = device.BuildCalibrationTable(source);
            // The ContainsKey check above keeps this Add from seeing a key that is already there.
            this.cameraPresets.Add(cameraInformation, presets);

            this.OnCameraInitialized(cameraInformation);
        }

        private void OnCameraInitialized(TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
        }

        /// <summary>
        /// Returns each preset's NormalizedValue in dictionary enumeration order, not sorted by
        /// step. An empty table gives the single scale 1.0.
        /// </summary>
        internal double[] GetZoomScales(TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            int index = 0;
            double[] scales = new double[this.cameraPresets[cameraInformation].Count];
            using (Dictionary<int, CameraDevice.CalibrationEntry>.Enumerator enumerator = this.cameraPresets[cameraInformation].GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    KeyValuePair<int, CameraDevice.CalibrationEntry> current = enumerator.Current;
                    scales[index++] = current.Value.NormalizedValue;
                }
            }
            if (scales.Length == 0)
                scales = new double[]
                {
                    1.0
                };
            return scales;
        }


        /// <summary>
        /// Builds tracker settings from the parameters alone, not from cameraStates. Brightness and
        /// sharpness default to 0 and white balance to None.
        /// </summary>
        private TrackerSettings BuildImageParameters(TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameter[] parameters, TransferMode source)
        {
            TrackerSettings settings = new TrackerSettings(source);

            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterBrightness brightness = parameters.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterBrightness>().SingleOrDefault();
            if (null != brightness)
                settings.Brightness = (Int16Value)(short)brightness.Brightness;
            else
                settings.Brightness = (Int16Value)0;

            // Brightness is doubled after the default is chosen, so 30 becomes 60 and a missing
            // value stays 0.
            settings.Brightness = (Int16Value)(short)((short)settings.Brightness * 2);

            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterSharpness sharpness = parameters.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterSharpness>().SingleOrDefault();
            if (null != sharpness)
                settings.Sharpness = (UInt16Value)(ushort)sharpness.SharpnessModifier;
            else
                settings.Sharpness = (UInt16Value)0;

            TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterWhiteBalance whiteBalance = parameters.OfType<TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterWhiteBalance>().SingleOrDefault();
            if (null != whiteBalance)
                settings.Gravity = CameraController.ToWhiteBalanceMode(whiteBalance.WhiteBalanceType);
            else
                settings.Gravity = CameraController.ToWhiteBalanceMode(TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.None);

            return settings;
        }

        /// <summary>
        /// Builds the same settings from the stored camera state. Brightness here isn't doubled,
        /// unlike in BuildImageParameters.
        /// </summary>
        private TrackerSettings BuildCurrentParameters(TorvaDor.Interfaces.Vision.Camera.CameraInformation cameraInformation)
        {
            return new TrackerSettings(ToCameraSource(cameraInformation))
            {
                Brightness = (Int16Value)(short)this.cameraStates[cameraInformation].Width,
                Sharpness = (UInt16Value)(ushort)this.cameraStates[cameraInformation].Height,
                Gravity = CameraController.ToWhiteBalanceMode(this.cameraStates[cameraInformation].WhiteBalance)
            };
        }

        /// <summary>
        /// Maps the four white-balance types to request kinds; any other value throws
        /// ArgumentException.
        /// </summary>
        private static RequestKind ToWhiteBalanceMode(TorvaDor.Interfaces.Vision.Image.WhiteBalanceType whiteBalance)
        {
            switch (whiteBalance)
            {
                case TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.None:
                    return RequestKind.Query;

                case TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.Auto:
                    return RequestKind.Set;

                case TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.OnePush:
                    return RequestKind.Get;

                case TorvaDor.Interfaces.Vision.Image.WhiteBalanceType.Manual:
                    return RequestKind.Reset;
            }
            throw new System.ArgumentException("Unsupported white balance type.");
        }

        /// <summary>
        /// A missing zoom parameter counts as step 1.
        /// </summary>
        private static int GetZoomStep(TorvaDor.Interfaces.Vision.CaptureParameter.ICaptureParameterVideoDigitalZoom zoom)
        {
            int step = 1;
            if (null != zoom)
                step = zoom.ZoomStep;
            return step;
        }

        /// <summary>
        /// Ignores finished work unless the connection is Connected. Otherwise it maps the work's
        /// source back to a camera, records its location in batchConfig and passes the payload on
        /// with that camera's stored white balance.
        /// </summary>
        private void OnWorkCompleted(object sender, TorvaDor.ProcessingQueueEventArgs<MeasureEventArgs> args)
        {
            if (TorvaDor.Connection.ConnectionState.Connected != connection.ConnectionState) return;

            // Embedded is the camera for any mode the switch doesn't list.
            TorvaDor.Interfaces.Vision.Camera.CameraInformation camera = TorvaDor.Interfaces.Vision.Camera.CameraInformation.embedded;
            switch (args.Work.Mode)
            {
                case TransferMode.Start:
                    camera = TorvaDor.Interfaces.Vision.Camera.CameraInformation.pano;
                    break;

                case TransferMode.Progress:
                    camera = TorvaDor.Interfaces.Vision.Camera.CameraInformation.overview;
                    break;

                case TransferMode.Pause:
                    camera = TorvaDor.Interfaces.Vision.Camera.CameraInformation.lrf;
                    break;

                case TransferMode.Finish:
                    camera = TorvaDor.Interfaces.Vision.Camera.CameraInformation.thermal;
                    break;

                case TransferMode.Abort:
                    // Abort is shared by embedded and fine, so the work's IsActive flag picks
                    // fine.
                    if (args.Work.IsActive)
                        camera = TorvaDor.Interfaces.Vision.Camera.CameraInformation.fine;
                    else
                        camera = TorvaDor.Interfaces.Vision.Camera.CameraInformation.embedded;
                    break;
            }

            this.batchConfig = args.Work.Location;
            // cameraStates has to hold an entry for the mapped camera, since it's indexed directly
            // here.
            this.connection.FindInterface<VisionInterface>().ProcessFrame(camera, args.Work.Payload, args.Work.Location, this.cameraStates[camera].WhiteBalance);
        }

        private void OnWorkFailed(object sender, TorvaDor.ProcessingQueueExceptionEventArgs<MeasureEventArgs> args)
        {
        }

        private void EnqueueWork(object sender, MeasureEventArgs work)
        {
            // Work queued here is dropped by StopVideo's ClearWorkItems.
            this.cameraQueue.QueueForWork(work);
        }

        private void OnZoomWorkFailed(object sender, TorvaDor.ProcessingQueueExceptionEventArgs<PanoramaUpdateMessage> args)
        {
        }
    }
}
