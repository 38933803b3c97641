// The SX-Series stand-in instrument's cameras, servo focus and scanner: captures computed from the
// telescope's direction and scans of the scene (the prism, elsewhere the ground) over the frame.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		// The answers by (Level, Port), for requests answered with an empty message.
		private static readonly Dictionary<uint, Type> Answers = MessageTypes(typeof(MappingAttribute));

		// A capture is a gray frame of FrameWidth x FrameHeight pixels, PixelAngle (radians) apart,
		// around the telescope's direction: the prism shows white, the ground gray, lighter or
		// darker with the brightness set.
		private const ushort FrameWidth = 40, FrameHeight = 30;

		private const double PixelAngle = 0.001;

		private readonly Dictionary<TransferMode, short> brightness = new Dictionary<TransferMode, short>();

		// Files the instrument holds (captures, scans) by name.
		private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

		private ValueWrapper Camera(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case GetDrTarget2Request _:
				return new GetDrTarget2Message(new ModeState(laserPointer ? ProfileKind.On : ProfileKind.Off, ThemeKind.Default));
			case ChangeVideoBrightnessCommand change:
				brightness[change.Mode] = (short)change.Level19;
				break;
			case SetSpotExposureCommand _:
			case ChangeVideoSharpnessCommand _:
			case ChangeVideoWhiteBalanceCommand _:
				break;
			case CaptureImageAuto2Command capture:
			{
				short level;
				brightness.TryGetValue(capture.Calibration, out level);
				var image = new byte[FrameWidth * FrameHeight];
				for (int i = 0; i < image.Length; i++)
				{
					bool prism = AtPrism(horizontal + (i % FrameWidth - FrameWidth / 2) * PixelAngle, vertical + (i / FrameWidth - FrameHeight / 2) * PixelAngle);
					image[i] = prism ? (byte)255 : (byte)(128 + 5 * level);
				}
				string name = "image" + (files.Count + 1) + ".raw";
				files[name] = image;
				var record = new DocumentRecord { Header = (UInt16Value)FrameHeight, ValueBlock = (UInt16Value)FrameWidth, MetaBlock = Reading() };
				return new CaptureImageAutoMessage((AsciiStringValue)name, FileArea.Images, record, new SessionState());
			}
			case StepperMoveToPosMessage move:
				focusPosition = Math.Min((ushort)move.Position, FocusSteps);
				client.Raised.Add(new StepperMoveComplete2Message((UInt32Value)(uint)focusPosition, (DoubleValue)(FocusNear + focusPosition * FocusStep), (BoolValue)true));
				break;
			case FocusAbsMessage focus:
				focusPosition = (ushort)Math.Max(0, Math.Min(FocusSteps, Math.Round(((double)focus.Position - FocusNear) / FocusStep)));
				client.Raised.Add(new FocusAbsCompleteMessage((DoubleValue)(FocusNear + focusPosition * FocusStep), (BoolValue)true));
				break;
			case ReadFileMessage read:
			{
				byte[] file;
				if (!files.TryGetValue((string)read.Options, out file))
				{
					throw new Refusal(RequestStatus.FunctionError, 0, "No file " + (string)read.Options);
				}
				byte[] chunk = file.Skip((int)(uint)read.Data).Take((int)(uint)read.Header).ToArray();
				return new ReadFileRequestMessage((UInt32Value)(uint)chunk.Length, new BlobValue(chunk));
			}
			default:
				return null;
			}
			return (ValueWrapper)Activator.CreateInstance(Answers[ComboKeyMap.Combine(message.Level, message.Port)]);
		}

		private static bool AtPrism(double h, double v)
		{
			return Math.Abs(h - PrismHorizontal) < Aperture && Math.Abs(v - PrismVertical) < Aperture;
		}
	}
}
