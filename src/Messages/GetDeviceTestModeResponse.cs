using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Gets the current test mode for the given device.
    /// </summary>
    [Mapping]
    internal class GetDeviceTestModeResponse : ReadableValue<GetDeviceTestModeResponse>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "GetDeviceTestModeResponse".
        /// </summary>
        public GetDeviceTestModeResponse() : base()
        {
            // Starts with an empty list so that Entries and Write work before any Read has
            // happened.
            this.mEntries = new ItemList<ChannelRecord>();
        }

        /// <summary>
        /// Initializes a new instance of the "GetDeviceTestModeResponse".
        /// </summary>
        /// <param name="entries"> The returned entries. </param>
        public GetDeviceTestModeResponse(ItemList<ChannelRecord> entries)
        {
            // The list is kept by reference, so later changes made by the caller to it show up in
            // this message.
            this.mEntries = entries;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// Gets or sets the returned entries.
        /// </summary>
        public ChannelRecord[] Entries
        {
            get
            {
                // The getter goes through ItemList's explicit conversion operator, so a new array
                // may be produced on every access.
                return (ChannelRecord[])this.mEntries;
            }
            set
            {
                // The setter converts through the same operator; a null array is passed to that
                // conversion as it is.
                this.mEntries = (ItemList<ChannelRecord>)value;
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
            // The whole list is written by ItemList.Write, which sets the count and element
            // layout.
            try
            {
                // mEntries
                this.mEntries.Write(writer);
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
            // The list type decides how many entries are read; messageLength is not used to bound
            // it.
            try
            {
                // mEntries
                TypeCodes.ReadInstance<ItemList<ChannelRecord>>(reader, out this.mEntries);
                // Loaded is set only after the list has been read in full.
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
        public const byte ResponseCode = 14;
        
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
                // Code 14 matches GetDeviceTestModeRequest.GetTestModeCode.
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
                return "GetDeviceTestMode";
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
                return (UInt16Value)2;
            }
        }
        #endregion Protected Properties

        #region Private Fields 

        /// <summary>
        /// The returned entries.
        /// </summary>
        private ItemList<ChannelRecord> mEntries;
        #endregion Private Fields
    }
}
