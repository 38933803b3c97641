using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Invokes actions from a list of defined test processes and tests
    /// </summary>
    [Mapping]
    internal class PerformTestActionResponse : ReadableValue<PerformTestActionResponse>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "PerformTestActionResponse".
        /// </summary>
        public PerformTestActionResponse() : base()
        {
            // Starts with an empty list of return values.
            this.mParameters = new ItemList<UInt32Value>();
        }

        /// <summary>
        /// Initializes a new instance of the "PerformTestActionResponse".
        /// </summary>
        /// <param name="parameters"> Return values of the completed process or test. </param>
        public PerformTestActionResponse(ItemList<UInt32Value> parameters)
        {
            // The list is stored by reference.
            this.mParameters = parameters;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// Return values of the completed process or test
        /// </summary>
        public UInt32Value[] Parameters
        {
            get
            {
                // Converts the list to an array through ItemList's explicit operator.
                return (UInt32Value[])this.mParameters;
            }
            set
            {
                // The setter replaces the whole list of return values.
                this.mParameters = (ItemList<UInt32Value>)value;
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
            // The body holds only the list of return values.
            try
            {
                // mParameters
                this.mParameters.Write(writer);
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
            // The count is taken from the stream through ItemList.
            try
            {
                // mParameters
                TypeCodes.ReadInstance<ItemList<UInt32Value>>(reader, out this.mParameters);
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
        public const byte ResponseCode = 18;
        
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
                // Code 18 matches PerformTestActionRequest.TestCode.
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
                return "PerformTestAction";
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
        /// Return values of the completed process or test
        /// </summary>
        private ItemList<UInt32Value> mParameters;
        #endregion Private Fields
    }
}
