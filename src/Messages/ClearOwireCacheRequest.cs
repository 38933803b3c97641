using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Commands the server to clear the cached values for the specified entries.
    /// </summary>
    [Sequence]
    internal class ClearOwireCacheRequest : ValueRecord<ClearOwireCacheRequest>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "ClearOwireCacheRequest".
        /// </summary>
        public ClearOwireCacheRequest() : base()
        {
            // An empty list by default, so a default request writes a list with no entries.
            this.mCaches = new ItemList<DeviceInstance>();
        }
        
        /// <summary>
        /// Initializes a new instance of the "ClearOwireCacheRequest".
        /// </summary>
        /// <param name="caches"> Entries to be cleared. </param>
        public ClearOwireCacheRequest(ItemList<DeviceInstance> caches)
        {
            // The list is kept by reference, with no null check.
            this.mCaches = caches;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// Entries to be cleared.
        /// </summary>
        public DeviceInstance[] Caches
        {
            get
            {
                // The getter converts through ItemList's explicit operator, which may copy the
                // list into an array.
                return (DeviceInstance[])this.mCaches;
            }
            set
            {
                // The setter replaces the whole list, not individual entries.
                this.mCaches = (ItemList<DeviceInstance>)value;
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
            // The body is only the list of entries to clear.
            try
            {
                // mCaches
                this.mCaches.Write(writer);
            }
            catch (System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Read message from stream.
        /// </summary>
        /// <param name="reader"> binary reader to populate this message. </param>
        /// <param name="messageLength"> length of the message to be read. </param>
        public override void Read(System.IO.BinaryReader reader, int messageLength)
        {
            // The entry count comes from the stream, through ItemList; messageLength is not used.
            try
            {
                // mCaches
                TypeCodes.ReadInstance<ItemList<DeviceInstance>>(reader, out this.mCaches);
                // Loaded is set only after the list has been read.
                this.Kind = PacketKind.Loaded;
            }
            catch (System.Exception)
            {
                // On failure Kind is marked Faulted before rethrowing.
                this.Kind = PacketKind.Faulted;
                throw;
            }
        }
        #endregion Public Methods 

        #region Public Fields 

        /// <summary>
        /// command identifier value for this message.
        /// </summary>
        public const byte ClearCacheCode = 16;
        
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
                // Code 16 pairs this request with ClearOwireCacheResponse.
                return ClearCacheCode;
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
                // Descriptor 3 is shared with the RunProcess pair.
                return (UInt16Value)3;
            }
        }
        #endregion Protected Properties

        #region Private Fields 

        /// <summary>
        /// Entries to be cleared.
        /// </summary>
        private ItemList<DeviceInstance> mCaches;
        #endregion Private Fields
    }
}
