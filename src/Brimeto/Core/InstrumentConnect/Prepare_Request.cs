/*
 * Describes the Prepare command on interface 252 with function id 0x1, sent with a default timeout
 * of 3 rather than the 30 used by the file requests. It bundles a client id, a subscriptions
 * value, a target state, a session timeout and an array of device instances. Unlike the file
 * requests it can also be parsed: ParseBinaryStream reads the five fields in the same order
 * ToBinaryStream writes them.
 */
using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Core.CommonTypes;
using Brimeto.Core.Supervisor;

using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.InstrumentConnect
{
    //Prepare
    [Request]
    class Prepare_Request : DeviceRequest<Prepare_Request>
    {
        private TStringA clientId;
        private TU32 subscriptions;
        private StateId targetState;
        private TU32 sessionTimeOut;
        private TArray<DeviceInstance> devices;

        /// <summary>
        /// Every field gets an empty value, with targetState set to StateId.None and devices to an
        /// empty TArray, so writing a default request meets no null field.
        /// </summary>
        public Prepare_Request()
        {
            clientId = new TStringA();
            subscriptions = new TU32();
            targetState = StateId.None;
            sessionTimeOut = new TU32();
            devices = new TArray<DeviceInstance>();
        }

        public Prepare_Request(TStringA clientId, TU32 subscriptions, StateId targetState, TU32 sessionTimeOut, TArray<DeviceInstance> devices)
        {
            this.clientId = clientId;
            this.subscriptions = subscriptions;
            this.targetState = targetState;
            this.sessionTimeOut = sessionTimeOut;
            this.devices = devices;
        }

        public TStringA ClientId { get { return clientId; } set { clientId = value; } }
        public TU32 Subscriptions { get { return subscriptions; } set { subscriptions = value; } }
        public StateId TargetState { get { return targetState; } set { targetState = value; } }
        public TU32 SessionTimeOut { get { return sessionTimeOut; } set { sessionTimeOut = value; } }

        /// <summary>
        /// Devices exposes a plain DeviceInstance[] by casting to and from the stored
        /// TArray&lt;DeviceInstance&gt; through TArray's conversion operators. Serialization works
        /// on the TArray directly.
        /// </summary>
        public DeviceInstance[] Devices { get { return (DeviceInstance[])devices; } set { devices = (TArray<DeviceInstance>)value; } }

        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        public const byte Id = 0x1;

        public override byte Func_Id { get { return Id; } }

        public override string Func_Name { get { return "Prepare"; } }

        public override byte Func_InterfaceId { get { return 252; } }

        public override TU16 DefaultTimeOut { get { return (TU16)3; } }

        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                clientId.ToBinaryStream(writer);
                subscriptions.ToBinaryStream(writer);
                CalrivoSerializeRoot.WriteEnum<StateId>(targetState, writer);
                sessionTimeOut.ToBinaryStream(writer);
                devices.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                Globals.UnPack(reader, out clientId);
                Globals.UnPack(reader, out subscriptions);
                // The enum comes through CalrivoSerializeRoot.ReadEnum and is cast back to
                // StateId, mirroring the WriteEnum call in ToBinaryStream.
                targetState = (StateId)CalrivoSerializeRoot.ReadEnum<StateId>(reader);
                Globals.UnPack(reader, out sessionTimeOut);
                // The device array is read last, after the session timeout, matching its position
                // at the end of the written layout. Parsed becomes Complete only once all five
                // reads succeed.
                Globals.UnPack(reader, out devices);
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
    }
}
