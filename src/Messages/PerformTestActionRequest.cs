using System;
using System.IO;

namespace Messages
{
    #region using

    #endregion using

    /// <summary>
    /// Invokes actions from a list of defined test processes and tests
    /// </summary>
    [Sequence]
    internal class PerformTestActionRequest : ValueRecord<PerformTestActionRequest>
    {
        #region Public Constructors 

        /// <summary>
        /// Initializes a new instance of the "PerformTestActionRequest".
        /// </summary>
        public PerformTestActionRequest() : base()
        {
            // The default action is TestAction.None with an empty parameter list.
            this.mAction = TestAction.None;
            this.mParameters = new ItemList<UInt32Value>();
        }
        
        /// <summary>
        /// Initializes a new instance of the "PerformTestActionRequest".
        /// </summary>
        /// <param name="action"> The test action to invoke{TestAction}. </param>
        /// <param name="parameters"> Parameter values to complete the test action. </param>
        public PerformTestActionRequest(TestAction action, ItemList<UInt32Value> parameters)
        {
            // The arguments are stored without checks; how many parameters the action needs is not
            // checked here.
            this.mAction = action;
            this.mParameters = parameters;
        }

        #endregion Public Constructors 

        #region Public Properties 

        /// <summary>
        /// The test action to invoke.
        /// </summary>
        public TestAction Action
        {
            get
            {
                // Returns the action as stored, without checking it.
                return this.mAction;
            }
            set
            {
                this.mAction = value;
            }
        }

        /// <summary>
        /// Parameter values to complete the test action.
        /// </summary>
        public UInt32Value[] Parameters
        {
            get
            {
                // Converts through ItemList's explicit operator and may return a copy.
                return (UInt32Value[])this.mParameters;
            }
            set
            {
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
            // The enum is written before the parameter list, and Read expects that same order.
            try
            {
                // mAction
                SerializableObject.WriteEnum<TestAction>(mAction, writer);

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
        /// <param name="reader"> binary reader to populate this message. </param>
        /// <param name="messageLength"> length of the message to be read. </param>
        public override void Read(System.IO.BinaryReader reader, int messageLength)
        {
            // Reading the action first fixes where the parameter list starts in the stream.
            try
            {
                // mAction
                this.mAction = (TestAction)SerializableObject.ReadEnum<TestAction>(reader);

                // mParameters
                TypeCodes.ReadInstance<ItemList<UInt32Value>>(reader, out this.mParameters);

                // Loaded is set only after both fields have been read.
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
        public const byte TestCode = 18;
        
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
                // Code 18 pairs this request with PerformTestActionResponse.
                return TestCode;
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
        /// The test action to invoke.
        /// </summary>
        private TestAction mAction;

        /// <summary>
        /// Parameter values to complete the test action.
        /// </summary>
        private ItemList<UInt32Value> mParameters;
        #endregion Private Fields
    }
}
