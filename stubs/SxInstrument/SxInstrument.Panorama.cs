// The SX-Series stand-in instrument's panoramas, cameras' intrinsics and zoom steps: a panorama turns
// the telescope over its frame tile by tile, each tile a capture (of the virtual camera) there, into files the
// driver reads back.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		// A tile takes TileMs; at resolution 1 its pixels are PixelAngle apart, half that at each
		// next one (the camera zoomed in).
		private const int TileMs = 20;

		// The cameras' sensor pixel size (mm) and digital zoom steps, step n narrowing the field of
		// view n times; the plummet camera (device Abort) has none.
		private const double PixelSize = 0.0022;

		private const int ZoomSteps = 6;

		// The panorama under way (its file list), null when none; stopping it aborts it.
		private string panorama;

		private ValueWrapper Panorama(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case GetIntrinsicCameraPropertiesRequest camera:
				return new GetIntrinsicCameraPropertiesResponse(new Profile(camera.CameraId, (UInt32Value)(uint)FrameWidth, (UInt32Value)(uint)FrameHeight,
					(DoubleValue)(FrameWidth / 2.0), (DoubleValue)(FrameHeight / 2.0), (DoubleValue)(1 / PixelAngle), new SextetRecord(), (DoubleValue)PixelSize, EnabledState.Disabled, (DoubleValue)0.0));
			case GetZoomPropertiesRequest zoom:
			{
				var steps = Enumerable.Range(0, zoom.ZoomProperties == TransferMode.Abort ? 0 : ZoomSteps).Select(step => new StreamConfig((ByteValue)(byte)(step + 1), (UInt32Value)0, (UInt32Value)0, (BoolValue)false,
					zoom.ZoomProperties, (DoubleValue)(FrameWidth * PixelAngle / (step + 1)), (DoubleValue)(FrameHeight * PixelAngle / (step + 1)), Priority.Normal));
				return new GetZoomPropertiesResponse(new StreamGroup(zoom.ZoomProperties, (ItemList<StreamConfig>)steps.ToArray()));
			}
			case EstimatePanoramaRectangularFrameRequest estimate:
				return new EstimatePanoramaRectangularFrameResponse(Estimate(Tiles(new[] { estimate.TopLeft, estimate.BottomRight }, estimate.FrameKind, (byte)estimate.Size).Count));
			case EstimatePanoramaPolygonalFrame estimate:
				return new PolygonalEstimateEnvelope(Estimate(Tiles(estimate.Points, estimate.State, (byte)estimate.Metadata).Count));
			case StartPanoramaRectangularFrameRequest start:
				return new StartPanoramaRectangularFrameArea((AsciiStringValue)StartPanorama(client, new[] { start.TopLeft, start.BottomRight }, start.FrameKind, (byte)start.Size), FileArea.Panorama);
			case StartPanoramaPolygonalFrameRequest start:
				return new StartPanoramaPolygonalFrameArea((AsciiStringValue)StartPanorama(client, start.Points, start.FrameKind, (byte)start.Size), FileArea.Panorama);
			case StopPanoramaRequest _:
				panorama = null;
				return new StopPanoramaSignal();
			}
			return null;
		}

		private static ConfigRecord2 Estimate(int tiles)
		{
			return new ConfigRecord2((UInt16Value)0, (UInt16Value)(ushort)tiles, (UInt32Value)0, (UInt32Value)(uint)(tiles * TileMs));
		}

		private static double TilePixelAngle(ModeFlags resolution)
		{
			return PixelAngle / (1 << ((int)resolution - 1));
		}

		/// <summary>
		/// The tiles' directions over the corners' bounds, row by row, overlapping by overlap percent.
		/// </summary>
		private static List<Tuple<double, double>> Tiles(IEnumerable<PairContainer> corners, ModeFlags resolution, byte overlap)
		{
			double[] h = corners.Select(corner => (double)corner.First).ToArray(), v = corners.Select(corner => (double)corner.Second).ToArray();
			double stepH = FrameWidth * TilePixelAngle(resolution) * (100 - overlap) / 100, stepV = FrameHeight * TilePixelAngle(resolution) * (100 - overlap) / 100;
			int columns = Math.Max(1, (int)Math.Ceiling(Math.Round((h.Max() - h.Min()) / stepH, 9))), rows = Math.Max(1, (int)Math.Ceiling(Math.Round((v.Max() - v.Min()) / stepV, 9)));
			var tiles = new List<Tuple<double, double>>();
			for (int row = 0; row < rows; row++)
			{
				for (int column = 0; column < columns; column++)
				{
					tiles.Add(Tuple.Create(h.Min() + (column + 0.5) * stepH, v.Min() + (row + 0.5) * stepV));
				}
			}
			return tiles;
		}

		/// <summary>
		/// Starts taking the tiles over the corners' bounds; returns the name of the file listing the
		/// tiles taken.
		/// </summary>
		private string StartPanorama(Client client, IEnumerable<PairContainer> corners, ModeFlags resolution, byte overlap)
		{
			List<Tuple<double, double>> tiles = Tiles(corners, resolution, overlap);
			string list = "panorama" + (files.Count + 1);
			files[list] = ScanFile("Xnp_0206", writer => new FileTransferList().Write(writer));
			panorama = list;
			Stream stream = client.Stream;
			uint address = client.Address;
			Task.Run(() => TakePanorama(stream, address, list, tiles, TilePixelAngle(resolution)));
			return list;
		}

		/// <summary>
		/// Turns to each tile and captures it into a file: each tile's update names its file, the
		/// list file grows by it; the panorama completes with the count of tiles or, stopped, is
		/// aborted.
		/// </summary>
		private void TakePanorama(Stream stream, uint address, string list, List<Tuple<double, double>> tiles, double pixelAngle)
		{
			var taken = new List<FileTransferRecord>();
			for (int i = 0; i <= tiles.Count; i++)
			{
				Thread.Sleep(TileMs);
				lock (this)
				{
					if (panorama != list)
					{
						Raise(stream, address, (ByteValue)0, new PanoramaCompleteMessage((UInt32Value)(uint)i), RequestStatus.Aborted, new SnapshotMessage((ByteValue)0, (AsciiStringValue)"Panorama stopped"));
						return;
					}
					if (i == tiles.Count)
					{
						panorama = null;
						Raise(stream, address, (ByteValue)0, new PanoramaCompleteMessage((UInt32Value)(uint)tiles.Count));
						return;
					}
					horizontal = Normalize(tiles[i].Item1);
					vertical = tiles[i].Item2;
					string name = list + "_" + (i + 1);
					files[name] = Picture(TransferMode.Start, pixelAngle);
					DocumentRecord record = FrameRecord(TransferMode.Start);
					taken.Add(new FileTransferRecord((AsciiStringValue)name, FileArea.Panorama, record, (UInt16Value)(ushort)(i + 1)));
					files[list] = ScanFile("Xnp_0206", writer => new FileTransferList((ItemList<FileTransferRecord>)taken.ToArray()).Write(writer));
					Raise(stream, address, (ByteValue)0, new PanoramaUpdateMessage((AsciiStringValue)name, FileArea.Panorama, record,
						new ConfigRecord2((UInt16Value)(ushort)(i + 1), (UInt16Value)(ushort)tiles.Count, (UInt32Value)(uint)((i + 1) * TileMs), (UInt32Value)(uint)(tiles.Count * TileMs))));
				}
			}
		}
	}
}
