/*
 * Groups a session byte, a 32-bit configuration word and an error blob into one serializable value
 * identified by TypeId 64257. Write and Read handle the three fields in the fixed order session,
 * config, error, and Read records Loaded or Faulted in Kind. Equality compares the three fields
 * when both sides are exactly DeviceConfig2. The operators build on that Equals, so null and
 * same-instance cases are settled before any field is touched. OpenCommandRequest embeds an
 * instance and serializes it through these methods.
 */
using System;
using System.IO;
using Brimeto.Types;

namespace Messages
{
    [Data]
    internal class DeviceConfig2 : SerializableValue
    {
        #region Members
        private ByteValue session;
        private UInt32Value config;
        private BlobValue error;
        public const ushort MessageCode = 64257;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public DeviceConfig2()
        {
            session = new ByteValue();
            config = new UInt32Value();
            // Every field gets an empty value here, so Write and Equals do not meet a null field
            // on a default instance.
            error = new BlobValue();
        }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="session">session value</param>
        /// <param name="config">configuration value</param>
        /// <param name="error">error data</param>
        public DeviceConfig2(ByteValue session, UInt32Value config, BlobValue error)
        {
            this.session = session;
            this.config = config;
            this.error = error;
        }
        #endregion

        #region Public_Properties
        public ByteValue Session
        {
            get { return session; }
            set { session = value; }
        }

        public UInt32Value Config
        {
            get { return config; }
            set { config = value; }
        }

        public BlobValue Error
        {
            get { return error; }
            set { error = value; }
        }

        public override ushort TypeId
        {
            get { return MessageCode; }
        }
        #endregion


        #region Public_Operators

        public override int GetHashCode()
        {
            try
            {
                // Every instance hashes to 0, which stays consistent with Equals whatever values
                // the fields hold.
                return 0;
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        public override bool Equals(object o)
        {
            if (o == null) return false;
            // This is an exact type check: a subclass instance or any other type is handed to
            // base.Equals instead of having its fields compared.
            if (o.GetType() != typeof(DeviceConfig2))
            {
                return base.Equals(o);
                
            }
            else
            {
                DeviceConfig2 rhs = (DeviceConfig2)o;


                // Fields are compared in order and the first mismatch returns false. For example,
                // equal sessions but configs 5 and 6 stop at config without checking error.
                if (!session.Equals(rhs.session))
                    return false;

                if (!config.Equals(rhs.config))
                    return false;

                if (!error.Equals(rhs.error))
                    return false;

                return true;
            }
        }

        public static bool operator ==(DeviceConfig2 lhs, DeviceConfig2 rhs)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(lhs, rhs))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)lhs == null) || ((object)rhs == null))
            {
                return false;
            }

            // Return true if the fields match:
            return lhs.Equals(rhs);
        }

        public static bool operator !=(DeviceConfig2 lhs, DeviceConfig2 rhs)
        {
            // Negates ==, so two nulls give false and one null gives true.
            return (lhs == rhs) == false;
        }
        #endregion


        #region Public_Methods
        /// <summary>
        /// Serialize to array of bytes.
        /// </summary>
        /// <param name="writer">Raw data sink for output.</param>
        public override void Write(BinaryWriter writer)
        {
            try
            {
                session.Write(writer);
                config.Write(writer);
                // The error blob is written last, so a reader must consume session and config
                // before it can reach the blob.
                error.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Deserialize from raw bytes.
        /// </summary>
        /// <param name="reader">binary data</param>
        /// <param name="size">Size of the data.</param>
        /// <remarks>Updates the Kind property.</remarks>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                TypeCodes.ReadInstance<ByteValue>(reader, out session);
                TypeCodes.ReadInstance<UInt32Value>(reader, out config);
                TypeCodes.ReadInstance<BlobValue>(reader, out error);
                // If the error read fails, session and config already hold the newly read values
                // while Kind is set to Faulted.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion
    }
}
