/*
 * Describes one client within a session: its client info, client kind, a timeout value and a flag
 * for being temporarily gone, under a fixed type id. Data comes in through ParseBinaryStream,
 * which fills the four fields from a reader in index order and records in Parsed whether parsing
 * finished or failed. Equality is field by field, the == and != operators defer to Equals, and
 * every instance has the same hash code.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Brimeto.Types.Data()]
    internal class SessionClient : Brimeto.Types.Devices.DeviceValueType
    {
        //TypeId for this type:
        public const ushort TypeId = 0xFF05;

        #region Members
        private ClientInfo client;

        private SessionClientType type;

        private Brimeto.Types.TU32 timeout;

        private Brimeto.Types.TBool temporaryGone;
        #endregion

        /// <summary>
        /// The defaults give an Unknown type and a false gone flag, so an unparsed instance has a
        /// defined kind and is not marked gone.
        /// </summary>
        public SessionClient()
        {
            this.client = new ClientInfo();
            this.type = SessionClientType.Unknown;
            this.timeout = new Brimeto.Types.TU32();
            this.temporaryGone = new Brimeto.Types.TBool(false);
        }

        public SessionClient(ClientInfo client, SessionClientType type, Brimeto.Types.TU32 timeout, Brimeto.Types.TBool temporaryGone)
        {
            this.client = client;
            this.type = type;
            this.timeout = timeout;
            this.temporaryGone = temporaryGone;
        }

        #region Public Properties
        //Index 0 in structure
        public ClientInfo Client
        {
            get { return this.client; }
            set { this.client = value; }
        }

        //Index 1 in structure
        public SessionClientType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        //Index 2 in structure
        public Brimeto.Types.TU32 Timeout
        {
            get { return this.timeout; }
            set { this.timeout = value; }
        }

        //Index 3 in structure
        public Brimeto.Types.TBool TemporaryGone
        {
            get { return this.temporaryGone; }
            set { this.temporaryGone = value; }
        }


        public override ushort Type_Id
        {
            get { return SessionClient.TypeId; }
        }
        #endregion

        #region Object Methods

        public override int GetHashCode()
        {
            return 0;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Only an exact SessionClient reaches the field checks; subclasses and other types go
            // to the base comparison.
            if (obj.GetType() != typeof(SessionClient))
                return base.Equals(obj);

            var local = (SessionClient)obj;

            // Checks client info, type, timeout and the gone flag in that order, and stops at the
            // first difference.
            if (this.client.Equals(local.client) == false)
                return false;

            if (this.type.Equals(local.type) == false)
                return false;

            if (this.timeout.Equals(local.timeout) == false)
                return false;

            if (this.temporaryGone.Equals(local.temporaryGone) == false)
                return false;

            return true;
        }


        public static bool operator ==(SessionClient a, SessionClient b)
        {
            // The object casts keep this from re-entering the operator; both null gives true, a
            // null a alone gives false, and otherwise Equals decides.
            if (object.ReferenceEquals(a, null))
                if ((object)b == null)
                    return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(SessionClient a, SessionClient b)
        {
            return !(a == b);
        }
		#endregion

        #region Serialization
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Each step reads the next field from the stream, so the order client, type,
                // timeout, gone flag has to match the order the data was written in.
                Brimeto.Types.Globals.UnPack(reader, out client);
                // The type is read through the generic enum reader and cast back to
                // SessionClientType.
                this.type = (SessionClientType)Brimeto.Types.Devices.CalrivoSerializeRoot.ReadEnum<SessionClientType>(reader);
                Brimeto.Types.Globals.UnPack(reader, out timeout);
                Brimeto.Types.Globals.UnPack(reader, out temporaryGone);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marks the failure before rethrowing, so callers see Failed; fields read before
                // the failing step keep their newly read values.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
