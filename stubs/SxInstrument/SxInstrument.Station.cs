// The SX-Series stand-in instrument's station: the telescope's direction, a prism standing in the
// field, the target, tilt, power, the light and the camera's focus motor, and the station's answers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		// Vertical limits (radians: face 1 up to, face 2 from), turn speed (radians a second) and
		// accuracies (radians; metres and ppm).
		private const double Face1VerticalMax = Math.PI, Face2VerticalMin = Math.PI, MaxSpeed = 1.5, AngleAccuracy = 4.85e-6, DistanceAccuracy = 0.001, DistancePpm = 1.5, MinDistance = 1.5, MaxDistance = 2500;

		// Tasks the instrument runs, as the driver asks for them: tracking (streaming the angles) and
		// tilt streaming send their values every StreamPeriodMs to the device that started them; video
		// frames (SxInstrument.Video.cs) go at the same tick.
		private readonly HashSet<BackgroundTaskId> tasks = new HashSet<BackgroundTaskId>();

		private const BackgroundTaskId Tracking = BackgroundTaskId.Tracking, TiltStream = BackgroundTaskId.BubbleTilt, StatusStream = BackgroundTaskId.InstrumentStatus;

		private const int StreamPeriodMs = 100;

		private readonly Timer streamer;

		private readonly Dictionary<BackgroundTaskId, Tuple<Client, uint>> streams = new Dictionary<BackgroundTaskId, Tuple<Client, uint>>();

		// The telescope's direction (radians; vertical from the zenith), a prism standing in the
		// field; elsewhere the ground is GroundDistance away.
		private double horizontal, vertical = Math.PI / 2;

		private const double PrismHorizontal = 0.5, PrismVertical = 1.55, PrismDistance = 25.0, GroundDistance = 10.0, Aperture = 0.005;

		// The instrument's tilt (radians, trunnion and sighting axes) and the compensator's range.
		private double trunnionTilt = 0.0001, sightingTilt = -0.0002;

		private const double TiltRange = 0.0005;

		// The instrument's calibration: the tilt sensor's offset (trunnion, sighting) and the
		// tracker's collimation error (horizontal, vertical), radians.
		private double trunnionOffset = 0.00002, sightingOffset = -0.00001, trackerHorizontal = 0.00003, trackerVertical = -0.00002;

		private uint sequence;

		// The joystick's turn rates (radians a second), applied at each stream tick.
		private double horizontalRate, verticalRate;

		private readonly System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();

		private double lastTick;

		// How tracking was started: what it follows and at which level.
		private TrackingModeKind trackingMode;

		private TierKind trackingTier;

		private double temperature = 20.0, pressure = 1013.2;

		// The camera's focus motor: its steps and the distance (m) each step is sharp at.
		private const ushort FocusSteps = 4000;

		private const double FocusNear = 1.5, FocusStep = 0.05;

		private ushort focusPosition = 200;

		// The target measured: a prism (standard or high accuracy) or direct reflex, with or without
		// the laser pointer.
		private TrackKind target = TrackKind.DirectReflex;

		private Header prismMode = Header.Standard;

		private bool laserPointer;

		// The horizontal circle's adjustment (radians) set by the driver.
		private double horizontalAdjustment;

		// The target illumination light (the status light the driver offers).
		private LinkMode illumination;

		// The radio: channel, network and the radio the instrument starts with.
		private byte radioChannel = 3;

		private sbyte radioNetwork = 1;

		private Handle activeRadio = Handle.Primary;

		// The internal battery's charge (%), feeding the instrument; no backup battery, no mains.
		private uint battery = 80;

		private ValueWrapper Station(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case GetInstrumentLimitsV2Command2 _:
				return new GetInstrumentLimitsV2Response((DoubleValue)Face1VerticalMax, (DoubleValue)Face2VerticalMin, (DoubleValue)Face1VerticalMax, (DoubleValue)0.0, (DoubleValue)MaxSpeed, (DoubleValue)MaxSpeed);
			case GetSurveyInstrumentDataParams _:
				return new GetSurveyInstrumentDataMessage2(Bundle(AngleAccuracy, AngleAccuracy, DistanceAccuracy, DistancePpm), Bundle(AngleAccuracy, AngleAccuracy, DistanceAccuracy, DistancePpm), Bundle(AngleAccuracy, AngleAccuracy, ReflectorlessAccuracy, ReflectorlessPpm), Bundle(0, 0, DistanceAccuracy, DistancePpm), (DoubleValue)MinDistance, (DoubleValue)MaxDistance, (DoubleValue)0.0, (DoubleValue)PpmReference);
			case GetRunningTasksMessage _:
				return new GetRunningTasksReply2((ItemList<TaggedPreferences>)tasks.Select(task => new TaggedPreferences(task, (ByteValue)(byte)task)).ToArray());
			case GetScanStateRequest _:
				return new GetScanStateResponse(LaneKind.Lane0);
			case StartInstrumentStatusRequest _:
				tasks.Add(StatusStream);
				client.Raised.Add(new InstrumentStatusMessage((Int16Value)(short)Math.Round(temperature * 10), (UInt16Value)(ushort)Math.Round(pressure * 10)));
				return new StartInstrumentStatusResponse();
			case StopInstrumentStatusRequest _:
				tasks.Remove(StatusStream);
				return new StopInstrumentStatusResponse();
			case StartTrackingCommand start:
				trackingMode = start.Mode;
				trackingTier = start.Options;
				Run(Tracking, client);
				return new StartTrackingResponse();
			case StopTrackingCommand _:
				tasks.Remove(Tracking);
				return new StopTrackingResponse();
			case GetActiveTrackingMessage _:
				return new GetActiveTrackingReply2((BoolValue)tasks.Contains(Tracking), trackingMode, trackingTier);
			case StartBubbleTiltMessage2 _:
				Run(TiltStream, client);
				return new StartBubbleTiltReply();
			case StopBubbleTiltMessage2 _:
				tasks.Remove(TiltStream);
				return new StopBubbleTiltReply();
			case TurnToCommand turn:
				horizontal = Normalize((double)turn.Second);
				vertical = Normalize((double)turn.Third);
				client.Raised.Add(new TurnToCompleteMessage());
				return new TurnToResponse();
			case TurnToHaParams turn:
				horizontal = Normalize((double)turn.Angle);
				client.Raised.Add(new TurnToCompleteMessage());
				return new TurnToHaMessage2();
			case TurnToVaParams turn:
				vertical = Normalize((double)turn.Angle);
				client.Raised.Add(new TurnToCompleteMessage());
				return new TurnToVaMessage2();
			case StopPositioningRequest _:
				Move();
				horizontalRate = verticalRate = 0;
				client.Raised.Add(new JoystickTurnCompleteMessage());
				return new StopPositioningResponse();
			case JoystickTurnRadPerSecCommand2 joystick:
				Move();
				horizontalRate = (double)joystick.FirstTurnRate;
				verticalRate = (double)joystick.SecondTurnRate;
				return new JoystickTurnRadPerSecResponse();
			case ChangeFaceRequest _:
				horizontal = Normalize(horizontal + Math.PI);
				vertical = Normalize(2 * Math.PI - vertical);
				client.Raised.Add(new ChangeFaceCompleteMessage());
				return new ChangeFaceResponse();
			case StartSearchRelativeRequest search:
			{
				// Finds the prism inside the window (full widths) around the telescope's direction.
				bool found = Math.Abs(Math.IEEERemainder(PrismHorizontal - horizontal, 2 * Math.PI)) <= (double)search.PrimaryRange / 2 && Math.Abs(PrismVertical - vertical) <= (double)search.SecondaryRange / 2;
				if (found)
				{
					horizontal = PrismHorizontal;
					vertical = PrismVertical;
				}
				client.Raised.Add(new SearchCompleteMessage(found ? SearchResultKind.Found : SearchResultKind.NotFound));
				return new StartSearchRelativeResponse();
			}
			case StopSearchRequest _:
				return new StopSearchResponse();
			case MeasureCommand measure:
				client.Raised.Add(new MeasureCompleteMessage(new ConfigurationBundle(SeriesKind.Measured, (UInt32Value)(++sequence), FileTime(DateTime.UtcNow), BaseRecord.Default,
					Reading(), new SessionRecord4(ModeSwitch.On, (DoubleValue)horizontal, (DoubleValue)vertical), Tilt(), measure.Options)));
				return new MeasureResponse();
			case FireLastMeasurementMessage _:
				return new FireLastMeasurementReply();
			case GetActiveTargetParams _:
				return new GetActiveTargetMessage(target);
			case GetPrismTargetRequest _:
				return new GetPrismTargetResponse(new BfWrapper(prismMode));
			case GetDrTargetRequest _:
				return new GetDrTargetResponse(new LnWrapper(laserPointer ? VisibilityKind.Visible : VisibilityKind.Hidden));
			case SetActiveTargetPrismCommand prism:
				target = TrackKind.Prism;
				prismMode = prism.Target.Value;
				return new SetActiveTargetPrismResponse();
			case SetActiveTargetDrRequest reflex:
				target = TrackKind.DirectReflex;
				laserPointer = reflex.Target.Text == VisibilityKind.Visible;
				return new SetActiveTargetDrResponse();
			case SetActiveTargetDr2Message reflex:
				target = TrackKind.DirectReflex;
				laserPointer = reflex.Payload.Mode != ProfileKind.Off;
				return new SetActiveTargetDr2Request();
			case GetTiltCalibrationOffsetMessage _:
				return new GetTiltCalibrationOffsetReply(new MeasurePair((DoubleValue)sightingOffset, (DoubleValue)trunnionOffset));
			case GetTrackerCollimationErrorCommand _:
				return new GetTrackerCollimationErrorResponse(new SlotPair((DoubleValue)trackerHorizontal, (DoubleValue)trackerVertical));
			case GetHorizontalCircleAdjustMessage2 _:
				return new GetHorizontalCircleAdjustReply((DoubleValue)horizontalAdjustment);
			case SetHorizontalCircleAdjustMessage2 adjust:
				horizontalAdjustment = (double)adjust.Adjustment;
				return new SetHorizontalCircleAdjustReply();
			case SetTargetIlluminationCommand light:
				illumination = light.Target;
				return new SetTargetIlluminationEmpty();
			case GetCirronetNetworkConfigurationRequest _:
				return new GetCirronetNetworkConfigurationResponse((SByteValue)radioNetwork, (ByteValue)radioChannel);
			case SetCirronetNetworkConfigurationRequest radio:
				radioNetwork = (sbyte)radio.NetworkConfig;
				radioChannel = (byte)radio.RadioConfig;
				return new SetCirronetNetworkConfigurationResponse();
			case GetActiveRadioRequest _:
				return new GetActiveRadioReply((ItemList<SingleValueRecord>)new[] { new SingleValueRecord(activeRadio) });
			case SetActiveRadioRequest radios:
				activeRadio = radios.ActiveRadios.Select(radio => radio.Mode).FirstOrDefault();
				return new SetActiveRadioResponse();
			case GetNetworkInfoRequest _:
				// The Wi-Fi access point is named after the instrument.
				return new GetNetworkInfoResponse { Parameters = (UnicodeStringValue)("SX12-" + SerialLow) };
			case ApplyWirelessChangesRequest _:
				return new ApplyWirelessChangesResponse();
			case BatteryStatusRecord _:
				return new BatteryStatusContainer(PowerStatus());
			case GetMotorPositionLimitsRequest _:
				return new GetMotorPositionLimitsResponse((UInt16Value)0, (UInt16Value)FocusSteps);
			case GetMotorPositionRequest _:
				return new GetMotorPositionResponse((UInt16Value)focusPosition);
			case GetFocusDistanceMessage focus:
				return new GetFocusDistanceDescriptor((DoubleValue)(FocusNear + (ushort)focus.Position * FocusStep));
			}
			return Camera(message, client) ?? Config(message, client) ?? Aiming(message, client) ?? Video(message, client) ?? Calibration(message, client) ?? Panorama(message, client) ?? throw new Refusal(RequestStatus.FunctionError, 0, "Not served by the stand-in instrument: " + message.Label);
		}

		private void Run(BackgroundTaskId task, Client client)
		{
			tasks.Add(task);
			streams[task] = Tuple.Create(client, client.Address);
		}

		// A client registering again under its name on a new link gets its streams there.
		private void Resume(Client client)
		{
			foreach (var stream in streams.Where(s => s.Value.Item1.Name == client.Name).ToList())
			{
				streams[stream.Key] = Tuple.Create(client, stream.Value.Item2);
			}
		}

		// Turns the telescope at the joystick's rates for the time since the last tick.
		private void Move()
		{
			double now = clock.Elapsed.TotalSeconds;
			horizontal = Normalize(horizontal + horizontalRate * (now - lastTick));
			vertical = Normalize(vertical + verticalRate * (now - lastTick));
			lastTick = now;
		}

		private void SendStreams(object state)
		{
			lock (this)
			{
				Move();
				foreach (var stream in streams.Where(s => tasks.Contains(s.Key)).ToList())
				{
					ValueWrapper message = stream.Key == Tracking
						? new TrackingMessage(new SessionBundle2((UInt32Value)(++sequence), FileTime(DateTime.UtcNow), BaseRecord.Default, Reading(), new SessionRecord4(ModeSwitch.Off, (DoubleValue)horizontal, (DoubleValue)vertical), Tilt()))
						: new BubbleTiltUpdateMessage(Tilt());
					try
					{
						Raise(stream.Value.Item1.Stream, stream.Value.Item2, (ByteValue)0, message);
					}
					catch (Exception)
					{
						// The link is gone; the task goes on for the client coming back (Resume).
					}
				}
				SendFrames();
			}
		}

		// The distance (1e-5 m) of what the telescope points at, measured (status 0) on either face.
		private FixRecord Reading()
		{
			bool atPrism = AtPrism(horizontal, vertical);
			return new FixRecord(FormatKind.Format0, (UInt32Value)(uint)Math.Round((atPrism ? PrismDistance : GroundDistance) * 100000));
		}

		private ObservationRecord Tilt()
		{
			bool level = Math.Abs(trunnionTilt) <= TiltRange && Math.Abs(sightingTilt) <= TiltRange;
			return new ObservationRecord(level ? RegionKind.Ok : RegionKind.OutOfRange, (DoubleValue)trunnionTilt, (DoubleValue)sightingTilt, MarkKind.Off);
		}

		private static double Normalize(double angle)
		{
			angle %= 2 * Math.PI;
			return angle < 0 ? angle + 2 * Math.PI : angle;
		}

		// The battery discharging (a negative current) and the backup slot empty (code 128).
		private DeviceStatus PowerStatus()
		{
			return new DeviceStatus(AcPowerState.Offline, BatteryStateCode.Low, (UInt32Value)battery, (UInt32Value)0, (UInt32Value)0, BatteryStateCode.NoBattery, (UInt32Value)0, (UInt32Value)0, (UInt32Value)0,
				(SingleValue)(float)temperature, (SingleValue)7.4f, (SingleValue)(-0.8f), (SingleValue)0f, (Int32Value)0, (SingleValue)0f, (SingleValue)0f, OperatingMode.Value1);
		}

		private static MeasureBundle Bundle(double primary, double secondary, double tertiary, double quaternary)
		{
			return new MeasureBundle((DoubleValue)primary, (DoubleValue)secondary, (DoubleValue)tertiary, (DoubleValue)quaternary);
		}
	}
}
