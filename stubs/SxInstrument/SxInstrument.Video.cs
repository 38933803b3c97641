// The SX-Series stand-in instrument's video: a camera started streams what it sees (the capture's
// gray frame, SxInstrument.Camera.cs, narrowed by the zoom), one frame at the stream tick for each
// frame the driver's feedback asked for. A frame is packed as a minimal H.264-shaped access unit
// that only the decoder stand-in (stubs/H264Decoder) reads: the start code 00 00 00 01, an IDR NAL
// header when a key frame was asked for (else a non-IDR one), then a plain payload: the width and
// height (16 bits each) and the gray bytes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		private const byte IdrSlice = 0x65, NonIdrSlice = 0x41;

		// The cameras streaming.
		private readonly Dictionary<TransferMode, VideoStream> videos = new Dictionary<TransferMode, VideoStream>();

		private ValueWrapper Video(ValueWrapper message, Client client)
		{
			VideoStream video;
			switch (message)
			{
			case StartVideoMessage2 start:
				video = new VideoStream { Client = client, Address = client.Address, Zoom = Math.Max(1, (uint)start.ShutterSettings), KeyFrame = true };
				videos[start.Camera] = video;
				return new StartVideoWithSettingsMessage(new BlobValue(Frame(start.Camera, video)), FrameRecord(start.Camera));
			case ZoomVideoCommand zoom:
				if (!videos.TryGetValue(zoom.Target, out video))
				{
					throw new Refusal(RequestStatus.FunctionError, 0, "Camera not streaming");
				}
				video.Zoom = Math.Max(1, (uint)zoom.Settings);
				break;
			case StopVideoCommand stop:
				videos.Remove(stop.Target);
				break;
			case IssueVideoFrame3 feedback:
				// A client event: nothing is answered.
				if (videos.TryGetValue(feedback.Source, out video))
				{
					video.Asked++;
					video.KeyFrame |= feedback.Kind9 == ConnectionState2.Connected;
				}
				return feedback;
			default:
				return null;
			}
			return (ValueWrapper)Activator.CreateInstance(Answers[ComboKeyMap.Combine(message.Level, message.Port)]);
		}

		// At the stream tick: the next frame to each camera asked for one.
		private void SendFrames()
		{
			foreach (var camera in videos.Where(v => v.Value.Asked > 0).ToList())
			{
				VideoStream video = camera.Value;
				video.Asked--;
				var frame = new VideoFrame3 { Source = camera.Key, ExtraBuffer = (UInt32Value)(++video.Sequence), ExtraParameters = (ByteValue)1, Parameters = (ByteValue)1, Overlay = FrameRecord(camera.Key), Region = new BlobValue(Frame(camera.Key, video)), Quality = ViewKind.View1 };
				try
				{
					Raise(video.Client.Stream, video.Address, (ByteValue)0, frame);
				}
				catch (Exception)
				{
					// The link is gone, and the stream with it.
					videos.Remove(camera.Key);
				}
			}
		}

		private byte[] Frame(TransferMode camera, VideoStream video)
		{
			var unit = new MemoryStream();
			var writer = new BinaryWriter(unit);
			writer.Write(new byte[] { 0, 0, 0, 1, video.KeyFrame ? IdrSlice : NonIdrSlice });
			writer.Write(FrameWidth);
			writer.Write(FrameHeight);
			writer.Write(Picture(camera, PixelAngle / video.Zoom));
			video.KeyFrame = false;
			return unit.ToArray();
		}

		/// <summary>
		/// A camera streaming: where its frames go, the frames asked for, the zoom (the frame's
		/// field of view divided by it) and the last frame's sequence.
		/// </summary>
		private sealed class VideoStream
		{
			public Client Client;

			public uint Address;

			public int Asked;

			public uint Zoom;

			public uint Sequence;

			public bool KeyFrame;
		}
	}
}
