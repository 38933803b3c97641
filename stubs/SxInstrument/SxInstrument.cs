// Stand-in for an SX-Series instrument, which can't be had here: it listens on a TCP port of this
// machine for the XnpClient stand-in's frames (stubs/XnpClient) and answers the driver's XNP
// requests with messages built from the state it keeps (SxInstrument.State.cs).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	public sealed partial class SxInstrument : IDisposable
	{
		// Frame kinds of stubs/XnpClient/XnpClient.c.
		private const byte FrameRequest = 1, FrameEvent = 2, FrameActivate = 3, FrameInfo = 4, FrameAnswer = 5, FrameServerEvent = 6;

		private const ushort XnpVersion = 2;

		// What the client sends: requests, device events and client events.
		private static readonly Dictionary<RouteMode, Dictionary<uint, Type>> Incoming = new Dictionary<RouteMode, Dictionary<uint, Type>>
		{
			{ RouteMode.Request, MessageTypes(typeof(SequenceAttribute)) },
			{ RouteMode.DeviceEvent, MessageTypes(typeof(ElementAttribute)) },
			{ RouteMode.ClientEvent, MessageTypes(typeof(ValueAttribute)) },
		};

		private readonly TcpListener listener;

		private readonly List<Socket> links = new List<Socket>();

		private int lastClient;

		/// <summary>
		/// Starts an instrument listening on the loopback address; port 0 takes a free one.
		/// </summary>
		public static SxInstrument Start(int port)
		{
			return new SxInstrument(port);
		}

		private SxInstrument(int port)
		{
			listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			streamer = new Timer(SendStreams, null, StreamPeriodMs, StreamPeriodMs);
			new Thread(Accept) { IsBackground = true }.Start();
		}

		public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

		/// <summary>
		/// Drops every open link, as a cable pulled and put back; the instrument keeps its state.
		/// </summary>
		public void DropLinks()
		{
			lock (links)
			{
				links.ForEach(link => link.Close());
				links.Clear();
			}
		}

		public void Dispose()
		{
			listener.Stop();
			streamer.Dispose();
			DropLinks();
		}

		// The message classes by (Level, Port), the first one found winning as in TypeRegistry.
		private static Dictionary<uint, Type> MessageTypes(Type attribute)
		{
			var map = new Dictionary<uint, Type>();
			foreach (Type type in typeof(SxInstrument).Assembly.GetTypes())
			{
				if (type.IsSubclassOf(typeof(ValueWrapper)) && !type.IsAbstract && !type.ContainsGenericParameters && type.IsDefined(attribute, false))
				{
					var message = (ValueWrapper)Activator.CreateInstance(type);
					uint key = ComboKeyMap.Combine(message.Level, message.Port);
					if (!map.ContainsKey(key))
					{
						map.Add(key, type);
					}
				}
			}
			return map;
		}

		private void Accept()
		{
			try
			{
				while (true)
				{
					Socket link = listener.AcceptSocket();
					lock (links)
					{
						links.Add(link);
					}
					new Thread(() => Serve(link)) { IsBackground = true }.Start();
				}
			}
			catch (Exception)
			{
				// The listener was stopped.
			}
		}

		private void Serve(Socket link)
		{
			try
			{
				using (var stream = new NetworkStream(link, true))
				{
					var client = new Client { Stream = stream };
					var reader = new BinaryReader(stream);
					while (true)
					{
						int length = reader.ReadInt32();
						byte kind = reader.ReadByte();
						uint address = reader.ReadUInt32();
						byte[] data = reader.ReadBytes(length - 5);
						switch (kind)
						{
						case FrameActivate:
							Send(stream, FrameAnswer, 0, writer => writer.Write((uint)Interlocked.Increment(ref lastClient)));
							break;
						case FrameInfo:
							Send(stream, FrameAnswer, 0, writer =>
							{
								writer.Write(XnpVersion);
								writer.Write(System.Text.Encoding.ASCII.GetBytes("TCP/IP Server"));
							});
							break;
						case FrameRequest:
						case FrameEvent:
							Receive(stream, client, kind, address, data);
							break;
						}
					}
				}
			}
			catch (Exception)
			{
				// The link closed.
			}
		}

		private static void Send(Stream stream, byte kind, uint address, Action<BinaryWriter> write)
		{
			var body = new MemoryStream();
			var writer = new BinaryWriter(body);
			writer.Write(kind);
			writer.Write(address);
			write(writer);
			lock (stream)
			{
				stream.Write(BitConverter.GetBytes((int)body.Length), 0, 4);
				stream.Write(body.ToArray(), 0, (int)body.Length);
			}
		}

		/// <summary>
		/// Decodes a request or client event, answers a request and then sends the events its
		/// handling raised, with the request's handle, to the device it was addressed to.
		/// </summary>
		private void Receive(Stream stream, Client client, byte kind, uint address, byte[] data)
		{
			var reader = new BinaryReader(new MemoryStream(data));
			var header = new SessionRecord();
			header.Read(reader, 1);
			uint key = ComboKeyMap.Combine((byte)header.Payload, (byte)header.Body);
			client.Raised.Clear();
			client.Address = address;
			ValueWrapper answer = null;
			var status = RequestStatus.Ok;
			SnapshotMessage error = null;
			try
			{
				Dictionary<uint, Type> types;
				Type type;
				if (!Incoming.TryGetValue(header.Route, out types) || !types.TryGetValue(key, out type))
				{
					throw new Refusal(RequestStatus.ProtocolError, 0, "Unknown message " + header.Payload + ":" + header.Body);
				}
				var message = (ValueWrapper)Activator.CreateInstance(type);
				message.Read(reader, 1);
				lock (this)
				{
					answer = Answer(message, client);
				}
			}
			catch (Refusal refusal)
			{
				status = refusal.Status;
				error = new SnapshotMessage((ByteValue)refusal.Code, (AsciiStringValue)refusal.Message);
			}
			if (kind == FrameRequest)
			{
				var answerHeader = new SessionRecord(header.Payload, RouteMode.Response, header.Body, header.Flags, header.Extra, status, (ByteValue)0);
				Send(stream, FrameAnswer, address, writer =>
				{
					answerHeader.Write(writer);
					(error ?? (IPacket)answer)?.Write(writer);
				});
			}
			foreach (ValueWrapper message in client.Raised)
			{
				Raise(stream, address, header.Extra, message);
			}
		}

		// An event failed (status not Ok) carries its error instead of the message.
		private static void Raise(Stream stream, uint address, ByteValue handle, ValueWrapper message, RequestStatus status = RequestStatus.Ok, SnapshotMessage error = null)
		{
			var route = message.GetType().IsDefined(typeof(ValueAttribute), false) ? RouteMode.ClientEvent : RouteMode.DeviceEvent;
			var header = new SessionRecord((ByteValue)message.Level, route, (ByteValue)message.Port, (UInt16Value)0, handle, status, (ByteValue)0);
			Send(stream, FrameServerEvent, address, writer =>
			{
				header.Write(writer);
				(error ?? (IPacket)message).Write(writer);
			});
		}

		/// <summary>
		/// A client on one link: the name it registered under and the events its request raised.
		/// </summary>
		private sealed class Client
		{
			public string Name;

			public Stream Stream;

			// The device the current request was sent to.
			public uint Address;

			public readonly List<ValueWrapper> Raised = new List<ValueWrapper>();
		}

		/// <summary>
		/// What the instrument refuses: the status and error code the driver reads.
		/// </summary>
		private sealed class Refusal : Exception
		{
			public readonly RequestStatus Status;

			public readonly byte Code;

			public Refusal(RequestStatus status, byte code, string message)
				: base(message)
			{
				Status = status;
				Code = code;
			}
		}
	}
}
