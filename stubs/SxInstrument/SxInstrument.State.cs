// The SX-Series stand-in instrument's state and its answers to the driver's requests: its identity
// and clock, client registrations, access levels and PIN, capabilities and attached devices.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Core.Supervisor;
using Brimeto.Core.XnpProtocol;

namespace Messages
{
	public sealed partial class SxInstrument
	{
		private const ushort SerialHigh = 12, FirstDeviceAddress = 0x100;

		private const uint SerialLow = 34567;

		private readonly Random random = new Random();

		// Registered clients by name, and whether each has unlocked its access level.
		private readonly Dictionary<string, bool> clients = new Dictionary<string, bool>();

		private readonly Dictionary<AccessLevel, uint> challenges = new Dictionary<AccessLevel, uint>();

		// Devices clients attached, by device type: their addresses.
		private readonly Dictionary<byte, ushort> devices = new Dictionary<byte, ushort>();

		private string pin;

		private bool pinUnlocked;

		// PIN tries left before the instrument asks for the PUK, which unlocks it.
		private byte pinTries = 3;

		private const string Puk = "73104625";

		// When the instrument is next due for service.
		private readonly DateTime nextService = DateTime.UtcNow.Date.AddDays(180);

		/// <summary>
		/// The PIN the instrument asks for; null when it has none.
		/// </summary>
		public string Pin
		{
			get { return pin; }
			set { lock (this) { pin = value; pinUnlocked = false; } }
		}

		private static DataPairRecord FileTime(DateTime time)
		{
			long fileTime = time.ToFileTimeUtc();
			return new DataPairRecord((UInt32Value)(uint)fileTime, (UInt32Value)(uint)(fileTime >> 32));
		}

		private static WorkspaceState Capability(CapabilitySet set, ushort code)
		{
			return new WorkspaceState(set, (UInt16Value)code, ReturnType.Valid, ReturnType.Valid, ReturnType.Valid, (AsciiStringValue)"", (AsciiStringValue)"", (AsciiStringValue)"", new ItemList<UInt16Value>(), new DeviceInstance((ByteValue)0, (UInt32Value)0));
		}

		private ushort Attach(byte deviceType)
		{
			ushort address;
			if (!devices.TryGetValue(deviceType, out address))
			{
				address = (ushort)(FirstDeviceAddress + devices.Count);
				devices.Add(deviceType, address);
			}
			return address;
		}

		/// <summary>
		/// The answer to one request from the supervisor's side; the station answers the rest.
		/// </summary>
		private ValueWrapper Answer(ValueWrapper message, Client client)
		{
			switch (message)
			{
			case RegisterClientToSupervisor2Command register:
			{
				// A client still registered under its name finds its session again (flags 1, 2, 4:
				// registered, same name, same address; 8 unlocked); 16 asks for the PIN.
				var info = ClientInfo.None;
				bool unlocked;
				client.Name = (string)register.Token;
				if (clients.TryGetValue(client.Name, out unlocked))
				{
					info = ClientInfo.AlreadyRegistered | ClientInfo.SameName | ClientInfo.SameAddress | (unlocked ? ClientInfo.Unlocked : 0);
					Resume(client);
				}
				else
				{
					clients.Add(client.Name, false);
				}
				if (pin != null && !pinUnlocked)
				{
					info |= ClientInfo.PinPukEnabled;
				}
				return new RegisterClientToSupervisor2Response(info, new DeviceInstance((ByteValue)0, (UInt32Value)SerialLow), new ReadingRecord(), new ItemList<ReadingRecord>());
			}
			case UnregisterClientRequest2 _:
				// The PIN locks the instrument again once its client has gone.
				clients.Remove(client.Name ?? "");
				pinUnlocked = false;
				return new UnregisterClientReply();
			case GetUnlockAccessCodeRequest code:
			{
				uint challenge = (uint)random.Next(1, int.MaxValue);
				challenges[code.AccessCode] = challenge;
				return new GetUnlockAccessCodeResponse((UInt32Value)challenge);
			}
			case UnlockAccessLevelRequest unlock:
			{
				uint challenge;
				if (!challenges.TryGetValue(unlock.Level23, out challenge) || (uint)unlock.Session != RotateCipher.Transform(unlock.Level23, challenge))
				{
					throw new Refusal(RequestStatus.Failed, 28, "Access level key refused");
				}
				challenges.Remove(unlock.Level23);
				clients[client.Name ?? ""] = true;
				return new UnlockAccessLevelReply();
			}
			case GetPinPukStatus _:
				return new GetPinPukStatusDescriptor(pin == null || pinUnlocked ? PinStatus.Unknown : pinTries > 0 ? PinStatus.PinRequired : PinStatus.PukRequired, (ByteValue)pinTries);
			case TryUnlockWithPinCommand tryPin:
				if (pin != null && pinTries > 0 && !pinUnlocked)
				{
					pinUnlocked = (string)tryPin.Pin == pin;
					pinTries = pinUnlocked ? (byte)3 : (byte)(pinTries - 1);
				}
				return new TryUnlockWithPinResponse((BoolValue)pinUnlocked, (ByteValue)pinTries);
			case SetPin setPin:
				pin = (string)setPin.Pin;
				pinUnlocked = true;
				return new SetPinDescriptor();
			case GetPinPuk _:
				return new GetPinPukDescriptor((AsciiStringValue)(pin ?? ""), (AsciiStringValue)Puk);
			case UnlockWithPukCommand unlockPuk:
				if ((string)unlockPuk.Puk != Puk)
				{
					throw new Refusal(RequestStatus.Failed, 28, "PUK refused");
				}
				pinUnlocked = true;
				pinTries = 3;
				return new UnlockWithPukResponse();
			case PrepareMessage prepare:
			{
				var attached = prepare.Items.Select(device => new MetaRecord(device, (UInt32Value)(uint)Attach((byte)device.Position), (ByteValue)1));
				client.Raised.Add(new PrepareCompleteMessage(MessageHeader2.None, new PageGroup((UInt32Value)0, (AsciiStringValue)"", new ItemList<PageCache>()), prepare.Header, StateId.Run, (ItemList<MetaRecord>)attached.ToArray()));
				return new PrepareResponse();
			}
			case RegisterClientToDeviceRequest device:
				return new RegisterClientToDeviceResponse((UInt16Value)Attach((byte)device.TargetId), (UInt32Value)SerialLow, (AsciiStringValue)("Device " + (byte)device.TargetId));
			case UnregisterClientFromDeviceRequest device:
				devices.Remove((byte)device.TargetId);
				return new UnregisterClientFromDeviceResponse();
			case GetSystemTimeRequest _:
				return new SystemTimeSettings(FileTime(DateTime.UtcNow), (UInt32Value)0, (UInt32Value)0, (UInt32Value)0, (UInt32Value)0, (UInt32Value)0, (UInt32Value)0, (UInt32Value)0, (UInt32Value)0);
			case GetNextServiceDateCommand _:
				return new GetNextServiceDateResponse(FileTime(nextService));
			case GetInstrumentInfoRequest _:
				return new GetInstrumentInfoResponse((AsciiStringValue)"SX12 stand-in", (UnicodeStringValue)"1.0", (UnicodeStringValue)"SX12", (UInt16Value)SerialHigh, (UInt32Value)SerialLow);
			case GetCapabilitiesV2Request _:
				return new GetCapabilitiesV2Reply(new ItemList<HeaderRecord2>(), new ItemList<WorkspaceState>());
			case GetCapabilitiesExRequest capabilities:
				return new GetCapabilitiesExResponse((ItemList<WorkspaceState>)(capabilities.Capabilities == CapabilitySet.Extended ? Features.Select(code => Capability(CapabilitySet.Extended, (ushort)code)).ToArray() : new WorkspaceState[0]));
			case SubscribeMessage _:
				return new SubscribeReply();
			}
			return Station(message, client);
		}

		// The features the instrument offers (extended capabilities granted).
		private static readonly CameraFeature[] Features =
		{
			CameraFeature.TiltSensor, CameraFeature.PowerSupply, CameraFeature.LaserPointer, CameraFeature.MeasurementProgram,
			CameraFeature.FirstUse, CameraFeature.LockedSb5, CameraFeature.AtrOccupied, CameraFeature.HardwareFailure,
			CameraFeature.SoftDocked, CameraFeature.Locking,
			CameraFeature.Connectivity, CameraFeature.OverviewCamera, CameraFeature.PrimaryCamera, CameraFeature.TelescopeCamera, CameraFeature.PlummetCamera,
			// Panoramas (SupportsPanorama) and the cameras' zoom steps read from the instrument (InitializeCamera).
			CameraFeature.AccessDenied, CameraFeature.Parking,
			CameraFeature.Preparing, (CameraFeature)CapabilityFlag.WifiChannel, (CameraFeature)CapabilityFlag.EncryptionWpa2, (CameraFeature)CapabilityFlag.HaLowRadio, (CameraFeature)CapabilityFlag.HaLowEncryption,
		};
	}
}
