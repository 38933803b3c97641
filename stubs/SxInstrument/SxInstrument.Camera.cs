// The SX-Series stand-in instrument's cameras, servo focus and scanner: captures computed from the
// telescope's direction and scans of the scene (the prism, elsewhere the ground) over the frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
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

		// A scan steps ScanStep (radians) at resolution 1, half that at each next one, a row of the
		// frame taking ScanRowMs.
		private const double ScanStep = 0.001;

		private const int ScanRowMs = 20;

		// The scan under way (its header file), null when none; stopping it aborts it.
		private string scanning;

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
			case SetFocusModeMessage _:
			case SetVideoDistanceModeMessage _:
				break;
			case CaptureImageAuto2Command capture:
			{
				byte[] image = Picture(capture.Calibration, PixelAngle);
				string name = "image" + (files.Count + 1) + ".raw";
				files[name] = image;
				return new CaptureImageAutoMessage((AsciiStringValue)name, FileArea.Images, FrameRecord(), new SessionState());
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
			case StartScanRectangularFrameAngularResolutionRequest scan:
				return new StartScanRectangularFrameAngularResolutionResponse((AsciiStringValue)Scan(client, (double)scan.Start.First, (double)scan.Start.Second, (double)scan.End.First, (double)scan.End.Second, ScanStep / (1 << ((int)scan.Frame - 1))));
			case StopScanRequest _:
				if (scanning != null)
				{
					scanning = null;
					client.Raised.Add(new ScanComplete3Message((UInt32Value)0, new ValuePair(), PhaseKind.CalibrationTarget, WindowKind.Aborted));
				}
				break;
			default:
				return null;
			}
			return (ValueWrapper)Activator.CreateInstance(Answers[ComboKeyMap.Combine(message.Level, message.Port)]);
		}

		// A frame's size and the distance of what the telescope points at.
		private DocumentRecord FrameRecord()
		{
			return new DocumentRecord { Header = (UInt16Value)FrameHeight, ValueBlock = (UInt16Value)FrameWidth, MetaBlock = Reading() };
		}

		// The gray frame the camera sees around the telescope's direction, pixelAngle apart.
		private byte[] Picture(TransferMode camera, double pixelAngle)
		{
			short level;
			brightness.TryGetValue(camera, out level);
			var image = new byte[FrameWidth * FrameHeight];
			for (int i = 0; i < image.Length; i++)
			{
				bool prism = AtPrism(horizontal + (i % FrameWidth - FrameWidth / 2) * pixelAngle, vertical + (i / FrameWidth - FrameHeight / 2) * pixelAngle);
				image[i] = prism ? (byte)255 : (byte)(128 + 5 * level);
			}
			return image;
		}

		/// <summary>
		/// Scans the frame row by row: each row's points (what the telescope would measure in each
		/// direction) go to a file the scan updates name; the scan completes after its rows' time
		/// unless stopped before.
		/// Returns the name of the file listing the rows.
		/// </summary>
		private string Scan(Client client, double h0, double v0, double h1, double v1, double step)
		{
			int columns = (int)Math.Round((h1 - h0) / step) + 1, rows = (int)Math.Round(Math.Abs(v1 - v0) / step) + 1;
			string header = "scan" + (files.Count + 1);
			var slots = new SlotState[rows];
			for (int row = 0; row < rows; row++)
			{
				double v = Math.Min(v0, v1) + row * step;
				files[header + "_" + (row + 1)] = ScanFile("Xnp_0204", writer =>
				{
					writer.Write(columns);
					for (int column = 0; column < columns; column++)
					{
						double h = h0 + column * step;
						double distance = AtPrism(Normalize(h), v) ? PrismDistance : GroundDistance;
						writer.Write((float)(distance * Math.Sin(v) * Math.Sin(h)));
						writer.Write((float)(distance * Math.Sin(v) * Math.Cos(h)));
						writer.Write((float)(distance * Math.Cos(v)));
						writer.Write((byte)(distance == PrismDistance ? 255 : 128));
					}
				});
				slots[row] = new SlotState((UInt32Value)(uint)(row + 1), (AsciiStringValue)(header + "_" + (row + 1)));
				client.Raised.Add(new ScanUpdateMessage(slots[row].First, new QuadRecord((UInt32Value)(uint)((row + 1) * columns), (UInt32Value)(uint)(rows * columns), (UInt32Value)(uint)((row + 1) * ScanRowMs), (UInt32Value)(uint)(rows * ScanRowMs)), slots[row].Second));
			}
			files[header] = ScanFile("Xnp_0205", writer => new SlotList((ItemList<SlotState>)slots).Write(writer));
			Stream stream = client.Stream;
			uint address = client.Address;
			scanning = header;
			Task.Delay(rows * ScanRowMs).ContinueWith(_ =>
			{
				lock (this)
				{
					if (scanning == header)
					{
						scanning = null;
						Raise(stream, address, (ByteValue)0, new ScanComplete3Message((UInt32Value)(uint)rows, new ValuePair(), PhaseKind.CalibrationTarget, WindowKind.Completed));
					}
				}
			});
			return header;
		}

		// A scan file: its 10 character kind, a word and the content.
		private static byte[] ScanFile(string kind, Action<BinaryWriter> write)
		{
			var file = new MemoryStream();
			var writer = new BinaryWriter(file);
			writer.Write(Encoding.ASCII.GetBytes(kind.PadRight(10, '\0')));
			writer.Write(0);
			write(writer);
			return file.ToArray();
		}

		// On face 2 (vertical past pi) the telescope sights h - pi, 2 pi - v.
		private static bool AtPrism(double h, double v)
		{
			if (v > Math.PI)
			{
				h -= Math.PI;
				v = 2 * Math.PI - v;
			}
			return Math.Abs(Math.IEEERemainder(h - PrismHorizontal, 2 * Math.PI)) < Aperture && Math.Abs(v - PrismVertical) < Aperture;
		}
	}
}
