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

		// The scan under way, null when none; stopping it aborts it, suspending it holds its rows
		// until resumed.
		private ScanJob scanning;

		// Files the instrument holds (captures, scans) by name.
		private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();

		private ValueWrapper Camera(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case GetDrTarget2Request _:
				return new GetDrTarget2Message(new ModeState(laserPointer ? ProfileKind.On : ProfileKind.Off, ThemeKind.Default));
			case ChangeVideoBrightnessCommand change:
				brightness[change.Mode] = (short)change.Brightness;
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
				return new CaptureImageAutoMessage((AsciiStringValue)name, FileArea.Images, FrameRecord(capture.Calibration), new SessionState());
			}
			case StepperMoveToPosMessage move:
				focusPosition = Math.Min((ushort)move.Position, FocusSteps);
				client.Raised.Add(new StepperMoveComplete2Message((UInt32Value)(uint)focusPosition, (DoubleValue)(FocusNear + focusPosition * FocusStep), (BoolValue)true));
				break;
			case FocusAbsMessage focus:
				focusPosition = (ushort)Math.Max(0, Math.Min(FocusSteps, Math.Round(((double)focus.Position - FocusNear) / FocusStep)));
				client.Raised.Add(new FocusAbsCompleteMessage((DoubleValue)(FocusNear + focusPosition * FocusStep), (BoolValue)true));
				break;
			case ReadFileRequest read:
			{
				byte[] file;
				if (!files.TryGetValue((string)read.Options, out file))
				{
					throw new Refusal(RequestStatus.FunctionError, 0, "No file " + (string)read.Options);
				}
				byte[] chunk = file.Skip((int)(uint)read.Data).Take((int)(uint)read.Header).ToArray();
				return new ReadFileResponse((UInt32Value)(uint)chunk.Length, new BlobValue(chunk));
			}
			case StartScanRectangularFrameAngularResolutionRequest scan:
				return new StartScanRectangularFrameAngularResolutionResponse((AsciiStringValue)Scan(client, Grid(new[] { scan.Start, scan.End }, scan.Frame, null)));
			case StartScanPolygonalFrameAngularResolutionParams scan:
				return new StartScanPolygonalFrameAngularResolutionMessage((AsciiStringValue)Scan(client, Grid(scan.Points, scan.Mode, scan.Points)));
			case StartScanPlanarFrameAngularResolutionRequest scan:
				return new StartScanPlanarFrameAngularResolutionResponse((AsciiStringValue)Scan(client, Grid(scan.Frames, scan.ResolutionUnit, scan.Frames)));
			case EstimateScanTimeRectangularFrameAngularResolutionRequest estimate:
				return new EstimateScanTimeRectangularFrameAngularResolutionResponse(Estimate(Grid(new[] { estimate.Start, estimate.End }, estimate.Frame, null)));
			case EstimateScanTimePolygonalFrameAngularResolutionParams estimate:
				return new EstimateScanTimePolygonalFrameAngularResolutionMessage(Estimate(Grid(estimate.Points, estimate.Mode, estimate.Points)));
			case EstimateScanTimePlanarFrameAngularResolutionRequest estimate:
				return new EstimateScanTimePlanarFrameAngularResolutionResponse(Estimate(Grid(estimate.Frames, estimate.ResolutionUnit, estimate.Frames)));
			case SuspendScanRequest _:
				if (scanning != null)
				{
					scanning.Run++;
				}
				break;
			case ResumeScanV2Request _:
				if (scanning == null)
				{
					throw new Refusal(RequestStatus.FunctionError, 0, "No scan to resume");
				}
				// The rows go on from where they stopped, listed in a new header file.
				scanning.Header = "scan" + (files.Count + 1);
				files[scanning.Header] = ScanFile("Xnp_0205", writer => new SlotList((ItemList<SlotState>)scanning.Slots.ToArray()).Write(writer));
				NextRow(scanning, ++scanning.Run);
				return new ResumeScanV2Message((AsciiStringValue)scanning.Header);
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
		private DocumentRecord FrameRecord(TransferMode camera)
		{
			return new DocumentRecord { ImageHeight = (UInt16Value)FrameHeight, ImageWidth = (UInt16Value)FrameWidth, ListBlock = new RecordPair { First = new Profile { CameraId = camera } }, Distance = Reading() };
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
		/// The directions a scan measures, row by row: a grid over the corners' box, ScanStep at
		/// resolution 1 and half that at each next one, kept inside the polygon when one is given.
		/// </summary>
		private static List<(double H, double V)[]> Grid(PairContainer[] corners, ScanResolutionKind resolution, PairContainer[] polygon)
		{
			double step = ScanStep / (1 << ((int)resolution - 1));
			double h0 = corners.Min(c => (double)c.First), h1 = corners.Max(c => (double)c.First);
			double v0 = corners.Min(c => (double)c.Second), v1 = corners.Max(c => (double)c.Second);
			int columns = (int)Math.Round((h1 - h0) / step) + 1, rows = (int)Math.Round((v1 - v0) / step) + 1;
			return Enumerable.Range(0, rows)
				.Select(row => Enumerable.Range(0, columns).Select(column => (h0 + column * step, v0 + row * step)).Where(p => polygon == null || Inside(polygon, p.Item1, p.Item2)).ToArray())
				.Where(row => row.Length > 0).ToList();
		}

		// Whether a direction is inside a polygon of (h, v) vertices (crossings of a ray along h).
		private static bool Inside(PairContainer[] polygon, double h, double v)
		{
			bool inside = false;
			for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
			{
				double hi = (double)polygon[i].First, vi = (double)polygon[i].Second, hj = (double)polygon[j].First, vj = (double)polygon[j].Second;
				if ((vi > v) != (vj > v) && h < hi + (hj - hi) * (v - vi) / (vj - vi))
				{
					inside = !inside;
				}
			}
			return inside;
		}

		// The points and time (ms) of a scan of these rows, as the scan's updates count them.
		private static QuadRecord Estimate(List<(double H, double V)[]> rows)
		{
			return new QuadRecord((UInt32Value)0, (UInt32Value)(uint)rows.Sum(row => row.Length), (UInt32Value)0, (UInt32Value)(uint)(rows.Count * ScanRowMs));
		}

		/// <summary>
		/// Starts scanning the rows, one each ScanRowMs: each row's points (what the telescope
		/// would measure in each direction) go to a file the scan update names; the scan completes
		/// after its last row unless stopped before.
		/// Returns the name of the file listing the rows.
		/// </summary>
		private string Scan(Client client, List<(double H, double V)[]> rows)
		{
			if (rows.Count == 0)
			{
				throw new Refusal(RequestStatus.FunctionError, 0, "No point to scan in the frame");
			}
			string name = "scan" + (files.Count + 1);
			var job = new ScanJob { Name = name, Header = name, Rows = rows, Stream = client.Stream, Address = client.Address };
			files[job.Header] = ScanFile("Xnp_0205", writer => new SlotList().Write(writer));
			scanning = job;
			NextRow(job, job.Run);
			return job.Header;
		}

		// Scans the next row after ScanRowMs unless the scan was stopped, suspended or resumed since.
		private void NextRow(ScanJob job, int run)
		{
			Task.Delay(ScanRowMs).ContinueWith(_ =>
			{
				lock (this)
				{
					if (scanning != job || job.Run != run)
					{
						return;
					}
					var row = job.Rows[job.Slots.Count];
					var slot = new SlotState((UInt32Value)(uint)(job.Slots.Count + 1), (AsciiStringValue)(job.Name + "_" + (job.Slots.Count + 1)));
					files[(string)slot.Second] = ScanFile("Xnp_0204", writer =>
					{
						writer.Write(row.Length);
						foreach (var (h, v) in row)
						{
							double distance = AtPrism(Normalize(h), v) ? PrismDistance : GroundDistance;
							writer.Write((float)(distance * Math.Sin(v) * Math.Sin(h)));
							writer.Write((float)(distance * Math.Sin(v) * Math.Cos(h)));
							writer.Write((float)(distance * Math.Cos(v)));
							writer.Write((byte)(distance == PrismDistance ? 255 : 128));
						}
					});
					job.Slots.Add(slot);
					files[job.Header] = ScanFile("Xnp_0205", writer => new SlotList((ItemList<SlotState>)job.Slots.ToArray()).Write(writer));
					int done = job.Rows.Take(job.Slots.Count).Sum(r => r.Length), all = job.Rows.Sum(r => r.Length);
					Raise(job.Stream, job.Address, (ByteValue)0, new ScanUpdateMessage(slot.First, new QuadRecord((UInt32Value)(uint)done, (UInt32Value)(uint)all, (UInt32Value)(uint)(job.Slots.Count * ScanRowMs), (UInt32Value)(uint)(job.Rows.Count * ScanRowMs)), slot.Second));
					if (job.Slots.Count < job.Rows.Count)
					{
						NextRow(job, run);
						return;
					}
					scanning = null;
					Raise(job.Stream, job.Address, (ByteValue)0, new ScanComplete3Message((UInt32Value)(uint)job.Rows.Count, new ValuePair(), PhaseKind.CalibrationTarget, WindowKind.Completed));
				}
			});
		}

		// A scan under way: its rows, the rows done, the file listing them and where it reports.
		private sealed class ScanJob
		{
			public string Name, Header;

			public List<(double H, double V)[]> Rows;

			public readonly List<SlotState> Slots = new List<SlotState>();

			// Counts suspensions and resumptions: a row step of an earlier run stops.
			public int Run;

			public Stream Stream;

			public uint Address;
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
