using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Returns the available network adapters and their associated information.
    /// </summary>
    [Mapping]
    internal class GetNetworkAdaptersResponse : ReadableValue<GetNetworkAdaptersResponse>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "GetNetworkAdaptersResponse".
        /// </summary>
        public GetNetworkAdaptersResponse() : base()
        {
            // Starts with an empty adapter list so that Adapters and Write work before Read.
            this.mAdapters = new ItemList<DeviceConfiguration>();
        }

        /// <summary>
        /// Initializes a new instance of the "GetNetworkAdaptersResponse".
        /// </summary>
        /// <param name="adapters"> List of available network adapters. </param>
        public GetNetworkAdaptersResponse(ItemList<DeviceConfiguration> adapters)
        {
            // The list is stored by reference, with no check.
            this.mAdapters = adapters;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// List of available network adapters.
        /// </summary>
        public DeviceConfiguration[] Adapters
        {
            get
            {
                // Converts the list to an array through ItemList's explicit operator.
                return (DeviceConfiguration[])this.mAdapters;
            }
            set
            {
                // The setter converts the array back to an ItemList; the whole collection is
                // replaced.
                this.mAdapters = (ItemList<DeviceConfiguration>)value;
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
            // ItemList.Write controls the count prefix and the entry layout.
            try
            {
                // mAdapters
                this.mAdapters.Write(writer);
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
            // The number of adapters is taken from the stream, not from messageLength.
            try
            {
                // mAdapters
                TypeCodes.ReadInstance<ItemList<DeviceConfiguration>>(reader, out this.mAdapters);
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
        public const byte ResponseCode = 17;
        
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
                // Code 17 matches GetNetworkAdaptersRequest.GetAdaptersCode.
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
                return "GetNetworkAdapters";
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
                return (UInt16Value)0;
            }
        }
        #endregion Protected Properties

        #region Private Fields 

        /// <summary>
        /// List of available network adapters.
        /// </summary>
        private ItemList<DeviceConfiguration> mAdapters;
        #endregion Private Fields
    }
}
