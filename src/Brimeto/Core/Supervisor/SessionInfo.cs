/*
 * Describes a session by its id, its description text and the list of SessionClient entries in it,
 * under a fixed type id. ToBinaryStream writes the three fields and ParseBinaryStream reads them
 * back in the same index order, with the client list handled through its TArray field. Parsing
 * records Complete or Failed in Parsed. Equality is field by field, the == and != operators defer
 * to Equals, and every instance has the same hash code.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.Supervisor
{
    [Brimeto.Types.Data()]
    internal class SessionInfo : Brimeto.Types.Devices.DeviceValueType
    {
        //TypeId for this type:
        public const ushort TypeId = 0xFF04;

        #region Members
        private Brimeto.Types.TU32 sessionId;

        private Brimeto.Types.TStringA description;

        private Brimeto.Types.TArray<SessionClient> sessionClients;
        #endregion

        public SessionInfo()
        {
            this.sessionId = new Brimeto.Types.TU32();
            this.sessionClients = new Brimeto.Types.TArray<SessionClient>();
            this.description = new Brimeto.Types.TStringA();
        }

        public SessionInfo(Brimeto.Types.TU32 sessionId, Brimeto.Types.TStringA description, Brimeto.Types.TArray<SessionClient> sessionClients)
        {
            this.sessionId = sessionId;
            this.description = description;
            this.sessionClients = sessionClients;
        }

        #region Public Properties
        //Index 0 in structure
        public Brimeto.Types.TU32 SessionId
        {
            get { return this.sessionId; }
            set { this.sessionId = value; }
        }

        //Index 1 in structure
        public Brimeto.Types.TStringA Description
        {
            get { return this.description; }
            set { this.description = value; }
        }

        //Index 2 in structure
        public SessionClient[] SessionClients
        {
            // The property exposes a plain SessionClient[] while the field stays a TArray; get and
            // set both go through TArray's conversions between the two.
            get { return (SessionClient[])this.sessionClients; }
            set { this.sessionClients = (Brimeto.Types.TArray<SessionClient>)value; }
        }


        public override ushort Type_Id
        {
            get { return SessionInfo.TypeId; }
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
            // An exact type test; subclasses and other types use the base comparison.
            if (obj.GetType() != typeof(SessionInfo))
                return base.Equals(obj);

            var local = (SessionInfo)obj;

            if (this.sessionId.Equals(local.sessionId) == false)
                return false;

            if (this.description.Equals(local.description) == false)
                return false;

            // The client lists are compared through TArray's Equals, so what counts as matching
            // lists is decided there.
            if (this.sessionClients.Equals(local.sessionClients) == false)
                return false;

            return true;
        }


        public static bool operator ==(SessionInfo a, SessionInfo b)
        {
            if (object.ReferenceEquals(a, null))
                if ((object)b == null)
                    return true;
            if ((object)a == null)
                return false;
            return a.Equals(b);
        }

        public static bool operator !=(SessionInfo a, SessionInfo b)
        {
            return !(a == b);
        }
		#endregion

        #region Serialization
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Writes the id, the description, then the clients; ParseBinaryStream reads in
                // this same order, and changing one without the other misaligns every later field.
                this.sessionId.ToBinaryStream(writer);
                this.description.ToBinaryStream(writer);
                this.sessionClients.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Unpacks the fields in the order ToBinaryStream writes them, with the client list
                // last.
                Brimeto.Types.Globals.UnPack(reader, out sessionId);
                Brimeto.Types.Globals.UnPack(reader, out description);
                Brimeto.Types.Globals.UnPack(reader, out sessionClients);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Set before the rethrow so Parsed shows Failed; fields unpacked before the
                // failing step keep their new values.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
        #endregion
    }
}
