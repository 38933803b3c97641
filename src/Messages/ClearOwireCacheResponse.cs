using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Commands the server to clear the cached values for the specified entries.
    /// </summary>
    [Mapping]
    internal class ClearOwireCacheResponse : ReadableValue<ClearOwireCacheResponse>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "ClearOwireCacheResponse".
        /// </summary>
        public ClearOwireCacheResponse() : base()
        {
            // A fresh BoolValue, so Write does not meet a null field on a default instance.
            this.mCache = new BoolValue();
        }

        /// <summary>
        /// Initializes a new instance of the "ClearOwireCacheResponse".
        /// </summary>
        /// <param name="cache"> The returned cache flag. </param>
        public ClearOwireCacheResponse(BoolValue cache)
        {
            // The flag is stored as given, with no null check.
            this.mCache = cache;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// Gets or sets the returned cache flag.
        /// </summary>
        public BoolValue Cache
        {
            get
            {
                return this.mCache;
            }
            set
            {
                this.mCache = value;
            }
        }
        #endregion Public Properties 

        #region Public Methods 

        /// <summary>
        /// Write this message to stream.
        /// </summary>
        /// <param name="writer"> binary writer to write this message into. </param>
        public override void Write(System.IO.BinaryWriter writer)
        {
            // The body is the single flag value.
            try
            {
                // mCache
                this.mCache.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read message from stream.
        /// </summary>
        /// <param name="reader"> binary reader to populate this message </param>
        /// <param name="messageLength"> length of the message to be read. </param>
        public override void Read(System.IO.BinaryReader reader, int messageLength)
        {
            // Reads the one BoolValue field; messageLength is not used.
            try
            {
                // mCache
                TypeCodes.ReadInstance<BoolValue>(reader, out this.mCache);
                // Loaded is set after the flag has been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // On failure Kind is marked Faulted and the exception is rethrown.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte ResponseCode = 16;
        
        #endregion Public Fields

        #region Protected Properties

        /// <summary>
        /// Gets a value indicating whether this is the default.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the command identifier value for this message.
        /// </summary>
        public override byte Port
        {
            get
            {
                // Code 16 matches ClearOwireCacheRequest.ClearCacheCode.
                return ResponseCode;
            }
        }

        /// <summary>
        /// Gets the name of this message.
        /// </summary>
        public override String Label
        {
            get
            {
                return "ClearOwireCache";
            }
        }

        /// <summary>
        /// Gets the level of this message.
        /// </summary>
        public override byte Level
        {
            get
            {
                return 254;
            }
        }

        /// <summary>
        /// Gets the category descriptor.
        /// </summary>
        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)3;
            }
        }
        #endregion Protected Properties

        #region Private Fields 

        /// <summary>
        /// The returned cache flag.
        /// </summary>
        private BoolValue mCache;
        #endregion Private Fields
    }
}
