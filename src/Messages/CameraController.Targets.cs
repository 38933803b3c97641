/*
 * Reads and sets the instrument's active target over a request/response channel, and turns measure
 * replies into observation containers. SelectTarget asks which target is active and builds a
 * matching ITarget from the factory. ConfigureTarget sends an ITarget back to the instrument as
 * set-target commands. Both write the shared state flags IsReflectorless and UseLaserPointer, and
 * TakeObservation later reads IsReflectorless. IsConnected decides whether the DR2 message pair or
 * the DR request pair is used for direct reflex targets. TakeObservation keeps the last horizontal
 * and vertical values so that a zero horizontal reuses the previous one.
 */
using System;
using System.Collections.Generic;
using TorvaDor;
using TorvaDor.Interfaces.TotalStation.Observations;
using TorvaDor.Interfaces.TotalStation.Targets;
using TorvaDor.DriverCommon.Interfaces.TotalStation.Observations;

namespace Messages
{
	internal partial class CameraController : RecordWrapper
	{
		/// <summary>
		/// Uses two requests: the first reads the active target kind, the second reads that kind's
		/// detail. A direct reflex target yields a laser pointer target when IsConnected is true
		/// and a direct reflex target when it is false. A prism yields PrismAdvanced in High mode
		/// only for HighAccuracy. Any other active kind sets target to null and leaves state
		/// untouched.
		/// </summary>
		internal void SelectTarget(out ITarget target, ISsiTargets targetFactory)
		{
			GetActiveTargetMessage activeTarget;
			this.ExecuteRequest<GetActiveTargetMessage>(new GetActiveTargetParams(), out activeTarget);
			if (activeTarget.ActiveTarget == TrackKind.DirectReflex)
			{
				this.state.IsReflectorless = true;
				if (this.IsConnected())
				{
					GetDrTarget2Message drTarget;
					this.ExecuteRequest<GetDrTarget2Message>(new GetDrTarget2Request(), out drTarget);
					// The cast expects the factory to return an ILaserPointerAdvancedTarget for
					// LaserPointer; any other type throws InvalidCastException here.
					ILaserPointerAdvancedTarget laserPointerAdvancedTarget = (ILaserPointerAdvancedTarget)targetFactory.CreateTarget(TargetType.LaserPointer);
					// A Mode not listed here keeps the factory's default OperationMode and leaves
					// state.UseLaserPointer as it was.
					switch (drTarget.Payload.Mode)
					{
					case ProfileKind.Off:
						laserPointerAdvancedTarget.OperationMode = LaserPointerOperationMode.None;
						this.state.UseLaserPointer = false;
						break;
					case ProfileKind.On:
						laserPointerAdvancedTarget.OperationMode = LaserPointerOperationMode.InsertedWhiteTape;
						this.state.UseLaserPointer = true;
						break;
					case ProfileKind.Extended:
						// Mirrors ConfigureLaserPointer: Extended with non-Default Options reads
						// back as red site tape, and Extended with Default reads back as white
						// double tape.
						laserPointerAdvancedTarget.OperationMode = ((drTarget.Payload.Options != ThemeKind.Default) ? LaserPointerOperationMode.InsertedRedSiteTape : LaserPointerOperationMode.InsertedWhiteDoubleTape);
						this.state.UseLaserPointer = true;
						break;
					}
					target = laserPointerAdvancedTarget;
					return;
				}
				GetDrTargetResponse drTargetResponse;
				this.ExecuteRequest<GetDrTargetResponse>(new GetDrTargetRequest(), out drTargetResponse);
				IDirectReflexTarget directReflexTarget = (IDirectReflexTarget)targetFactory.CreateTarget(TargetType.DirectReflex);
				// The laser pointer flag is true only when the reply's Text is Visible.
				directReflexTarget.UseLaserPointer = (drTargetResponse.Target.Text == VisibilityKind.Visible);
				this.state.UseLaserPointer = directReflexTarget.UseLaserPointer;
				target = directReflexTarget;
				return;
			}
			if (activeTarget.ActiveTarget == TrackKind.Prism)
			{
				this.state.IsReflectorless = false;
				GetPrismTargetResponse prismTarget;
				this.ExecuteRequest<GetPrismTargetResponse>(new GetPrismTargetRequest(), out prismTarget);
				// Every header other than HighAccuracy, Standard included, comes back as a plain
				// Prism.
				if (prismTarget.Target.Value != Header.HighAccuracy)
				{
					target = targetFactory.CreateTarget(TargetType.Prism);
					return;
				}
				IPrismAdvancedTarget prismAdvancedTarget = (IPrismAdvancedTarget)targetFactory.CreateTarget(TargetType.PrismAdvanced);
				prismAdvancedTarget.WorkingMode = WorkingMode.High;
				target = prismAdvancedTarget;
				return;
			}
			target = null;
		}

		/// <summary>
		/// Short-circuiting means the cast runs only for LaserPointer targets. Only a laser pointer
		/// with a mode other than None depends on PrimaryHandle.CanAdjustSettings, and every other
		/// target is valid.
		/// </summary>
		internal bool IsTargetValid(ITarget target)
		{
			return target.TargetType != TargetType.LaserPointer || ((ILaserPointerAdvancedTarget)target).OperationMode == LaserPointerOperationMode.None || this.PrimaryHandle.CanAdjustSettings();
		}

		internal void ConfigureTarget(ITarget target)
		{
			// PrismType is reset first, so only the Mini and Prism360 cases leave a non-default
			// value. They set it after ConfigurePrism, so a throw there leaves Default. An unknown
			// type also leaves Default before the ArgumentException.
			this.state.PrismType = PrismKind.Default;
			switch (target.TargetType)
			{
			case TargetType.DirectReflex:
				this.ConfigureReflexTarget((IDirectReflexTarget)target);
				return;
			case TargetType.Prism:
				// A plain prism sends the Standard header, the same command that ConfigurePrism
				// sends for WorkingMode.Normal.
				this.StopMeasuring();
				return;
			case TargetType.PrismAdvanced:
				this.ConfigurePrism((IPrismAdvancedTarget)target);
				return;
			case TargetType.MiniPrism:
				this.ConfigurePrism((IPrismAdvancedTarget)target);
				this.state.PrismType = PrismKind.Mini;
				return;
			case TargetType.Prism360:
				this.ConfigurePrism((IPrismAdvancedTarget)target);
				this.state.PrismType = PrismKind.Omni;
				return;
			case TargetType.LaserPointer:
				this.ConfigureLaserPointer((ILaserPointerAdvancedTarget)target);
				return;
			}
			throw new ArgumentException("Invalid target type.");
		}

		/// <summary>
		/// When connected, this sends the DR2 command with Off/Default, but state.UseLaserPointer
		/// takes the target's own UseLaserPointer value. When not connected, it sends Hidden and
		/// clears the flag.
		/// </summary>
		private void ConfigureReflexTarget(IDirectReflexTarget target)
		{
			if (this.IsConnected())
			{
				SetActiveTargetDr2Message command = new SetActiveTargetDr2Message(new ModeState
				{
					Mode = ProfileKind.Off,
					Options = ThemeKind.Default
				});
				this.SendRequest(command);
				if (this.state.UseLaserPointer != target.UseLaserPointer)
				{
					this.state.UseLaserPointer = target.UseLaserPointer;
				}
			}
			else
			{
				SetActiveTargetDrRequest request = new SetActiveTargetDrRequest(new LnWrapper
				{
					Text = VisibilityKind.Hidden
				});
				this.SendRequest(request);
				this.state.UseLaserPointer = false;
			}
			this.state.IsReflectorless = true;
		}

		/// <summary>
		/// Starts from Off/Default and chooses Mode from the operation mode. flag is false only for
		/// None. Example: InsertedWhiteDoubleTape gives Extended/Default when idle, but
		/// On/Measuring while measuring.
		/// </summary>
		private void ConfigureLaserPointer(ILaserPointerAdvancedTarget target)
		{
			bool flag = true;
			ModeState settings = new ModeState
			{
				Mode = ProfileKind.Off,
				Options = ThemeKind.Default
			};
			switch (target.OperationMode)
			{
			case LaserPointerOperationMode.None:
				flag = false;
				break;
			case LaserPointerOperationMode.InsertedWhiteTape:
				settings.Mode = ProfileKind.On;
				break;
			case LaserPointerOperationMode.InsertedWhiteDoubleTape:
				if (!this.IsMeasuring())
				{
					settings.Mode = ProfileKind.Extended;
				}
				else
				{
					settings.Mode = ProfileKind.On;
				}
				break;
			case LaserPointerOperationMode.InsertedRedSiteTape:
				settings.Mode = ProfileKind.Extended;
				settings.Options = ThemeKind.Alternate;
				break;
			}
			// This runs after the switch, so Measuring replaces any Options set there, including
			// Alternate for red site tape.
			if (this.IsMeasuring())
			{
				settings.Options = ThemeKind.Measuring;
			}
			SetActiveTargetDr2Message command = new SetActiveTargetDr2Message(settings);
			this.SendRequest(command);
			if (flag != this.state.UseLaserPointer)
			{
				this.state.UseLaserPointer = flag;
			}
			this.state.IsReflectorless = true;
		}

		/// <summary>
		/// Puts the instrument on the Standard prism header and clears both reflectorless and laser
		/// pointer state.
		/// </summary>
		private void StopMeasuring()
		{
			SetActiveTargetPrismCommand command = new SetActiveTargetPrismCommand(new BfWrapper
			{
				Value = Header.Standard
			});
			this.SendRequest(command);
			this.state.IsReflectorless = false;
			this.state.UseLaserPointer = false;
		}

		private void ConfigurePrism(IPrismAdvancedTarget target)
		{
			Header header = Header.Standard;
			// Normal maps to Standard and High maps to HighAccuracy. Any other mode throws before
			// a command is sent, so the state is unchanged.
			switch (target.WorkingMode)
			{
			case WorkingMode.Normal:
				break;
			case WorkingMode.High:
				header = Header.HighAccuracy;
				break;
			default:
				throw new ArgumentException("Invalid target working mode.");
			}
			SetActiveTargetPrismCommand command = new SetActiveTargetPrismCommand(new BfWrapper
			{
				Value = header
			});
			this.SendRequest(command);
			this.state.IsReflectorless = false;
			this.state.UseLaserPointer = false;
		}

		/// <summary>
		/// Locked sets IsLocked true and every other mode sets it false. RefreshPrismState on the
		/// TargetsDriver runs only when the value flips, so repeating the same mode triggers no
		/// refresh.
		/// </summary>
		private void SetLockState(BaseRecord mode)
		{
			bool flag = this.state.IsLocked;
			this.state.IsLocked = (mode == BaseRecord.Locked);
			if (flag != this.state.IsLocked)
			{
				this.connection.FindInterface<TargetsDriver>().RefreshPrismState();
			}
		}

		internal bool IsLocked()
		{
			return this.state.IsLocked;
		}

		internal void LaserPointerAckFlash(int correctionValue)
		{
			// The int is cast to ByteValue. The response is discarded, so the call only waits,
			// with a timeout argument of 8000, for the completion message.
			LaserPointerAckFlashMessage command = new LaserPointerAckFlashMessage((ByteValue)correctionValue);
			LaserPointerAckFlashCompleteMessage response;
			this.RequestItem<LaserPointerAckFlashCompleteMessage>(command, 8000, out response);
		}

		/// <summary>
		/// Returns fixed bounds of 0 to 5 seconds without any request to the instrument.
		/// </summary>
		public double GetMinimumLostTargetFollowTime()
		{
			return 0.0;
		}

		public double GetMaximumLostTargetFollowTime()
		{
			return 5.0;
		}

		public double GetPredictiveTrackingTime()
		{
			PredictiveTrackingTimeMessage response;
			this.ExecuteRequest<PredictiveTrackingTimeMessage>(new PredictiveTrackingTimeRequest(), out response);
			// The instrument reports milliseconds, so a payload of 1500 returns 1.5 seconds.
			return TimeSpan.FromMilliseconds(Convert.ToDouble((int)response.Payload)).TotalSeconds;
		}

		public void SetPredictiveTrackingTime(double seconds)
		{
			// Seconds become rounded milliseconds: 0.25 gives 250. Convert.ToInt32 rounds
			// midpoints to even and throws OverflowException outside the int range.
			SetPredictiveTrackingTimeRequest request = new SetPredictiveTrackingTimeRequest((UInt32Value)Convert.ToInt32(seconds * 1000.0));
			this.SendRequest(request);
		}

		internal void SearchRelative(double horzRevolveAngle, double vertRevolveAngle)
		{
			StartSearchRelativeRequest request = new StartSearchRelativeRequest((DoubleValue)horzRevolveAngle, (DoubleValue)vertRevolveAngle);
			SearchCompleteMessage response;
			// Waits with a timeout argument of 120000. Unavailable throws WorkingModeException,
			// NotFound throws NoTargetException, and any other result returns normally.
			this.RequestItem<SearchCompleteMessage>(request, 120000, out response);
			if (response.SearchResult == SearchResultKind.Unavailable)
			{
				throw new WorkingModeException();
			}
			if (response.SearchResult == SearchResultKind.NotFound)
			{
				throw new NoTargetException("Target not found.");
			}
		}

		internal void StopSearch()
		{
			this.SendRequest(new StopSearchRequest());
		}

		internal void SignalCompletion()
		{
			// Sets the connection's responseSignal, which releases whatever is waiting on that
			// signal.
			this.connection.Connection.responseSignal.Set();
		}

		internal bool IsInActiveState()
		{
			// True when either the MeasurementProgram flag or the SetupProgram flag is set.
			return this.IsFlagSet(CameraFeature.MeasurementProgram) || this.IsFlagSet(CameraFeature.SetupProgram);
		}

		public double GetLastHorizontal()
		{
			return this.state.LastHorizontal;
		}

		public double GetLastVertical()
		{
			return this.state.LastVertical;
		}

		internal void FireLastMeasurement()
		{
			this.SendRequest(new FireLastMeasurementMessage());
		}

		internal IObservationContainer TakeObservation(bool faceIsLeft, double hwValue, double vwValue)
		{
			StateFlag measurementFace = faceIsLeft ? StateFlag.Left : StateFlag.Right;
			// double.Epsilon is the smallest positive double, so this test is true only for
			// exactly zero (positive or negative). A zero horizontal then reuses the last stored
			// horizontal, while the vertical is never replaced.
			if (Math.Abs(hwValue) < double.Epsilon)
			{
				hwValue = this.GetLastHorizontal();
			}
			double xvalue = ToInternalUnits(hwValue);
			double yvalue = ToInternalUnits(vwValue);
			PairRecord8 position = new PairRecord8((DoubleValue)xvalue, (DoubleValue)yvalue);
			MeasureCompleteMessage response;
			this.RequestItem<MeasureCompleteMessage>(new MeasureCommand
			{
				Mode = measurementFace,
				Options = position
			}, 12000, out response);
			// The left face is the primary one, which carries the distance. The reflectorless
			// flag is read at measure time, so ConfigureTarget must run before this call.
			IEnumerable<IObservation> source = this.BuildObservations(response.Payload, measurementFace == StateFlag.Left, this.state.IsReflectorless);
			// The values are stored in caller units, before conversion, and only after
			// BuildObservations returns. If it throws, the previous pair is kept.
			this.state.LastHorizontal = hwValue;
			this.state.LastVertical = vwValue;
			return new ObservationContainer(source);
		}

		private IEnumerable<IObservation> BuildObservations(ConfigurationBundle measureData, bool isPrimaryFace, bool isReflectorless)
		{
			// Time counts as present only when both Index and Record are valid. The primary face
			// requires both the left face and a Descriptor status of Format0. Compensation is read
			// from Reference.Id.
			TrackingRecord record = default(TrackingRecord);
			record.HasTime = measureData.Index.IsValid && measureData.Record.IsValid;
			record.IsPrimaryFace = isPrimaryFace && measureData.Descriptor.Status == FormatKind.Format0;
			record.IsCompensated = measureData.Reference.Id == ModeSwitch.On;
			record.SlopeDistance = ToDisplayUnits((uint)measureData.Descriptor.Payload);
			// Reference.Start gives the horizontal angle and Reference.End gives the vertical
			// angle, each normalised by AngleMath.
			record.HorizontalAngle = AngleMath.NormalizeAngle((double)measureData.Reference.Start);
			record.VerticalAngle = AngleMath.NormalizeAngle((double)measureData.Reference.End);
			record.HorizontalOffset = ToDisplayUnits((double)measureData.Options.First);
			record.VerticalOffset = ToDisplayUnits((double)measureData.Options.Second);
			// Tilt counts as present both when the region is Ok and when it is Settled.
			record.HasTilt = measureData.Group.Mode == RegionKind.Ok || measureData.Group.Mode == RegionKind.Settled;
			record.IsQuick = false;
			if (record.HasTime)
			{
				AngleMath.TryToDateTime(measureData.Index, Source.TimeOffset, out record.Time);
				record.TimeValue = measureData.Record.Value;
			}
			if (record.HasTilt)
			{
				// The order is crossed: Tilt.X comes from Group.End and Tilt.Y comes from
				// Group.Start.
				record.Tilt.X = (double)measureData.Group.End;
				record.Tilt.Y = (double)measureData.Group.Start;
			}
			// The observations are built before the status is checked, so the Tracking and Stable
			// cases can carry them inside InvalidMeasurementException, each with its own flag set.
			IEnumerable<IObservation> observations = this.BuildObservations(record, false);
			switch (measureData.Header)
			{
			case SeriesKind.Measured:
				return observations;
			case SeriesKind.Tracking:
				throw new InvalidMeasurementException(new ObservationContainer(observations), false, true, false, false);
			case SeriesKind.NoTarget:
				throw new NoTargetException("No Target");
			case SeriesKind.TargetLost:
				throw new TargetLostException("Target lost");
			case SeriesKind.Stable:
				throw new InvalidMeasurementException(new ObservationContainer(observations), true, false, false, false);
			case SeriesKind.NoDistance:
				throw new NoTargetException("No distance could be retrieved");
			default:
				// Any other status throws SsiException, with the status value in the message and
				// code 0.
				throw new SsiException(string.Format("MeasureData.Status unexpected: {0}", measureData.Header), 0);
			}
		}
	}
}
