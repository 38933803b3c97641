/*
 * Holds a list of ChainRecord2 entries as the GetTemperatures response for OpCode 1, and
 * serializes it as a single list. Write delegates to the list's own Write. Read replaces the list
 * with one read from the stream, setting Kind to Loaded on success or Faulted before rethrowing.
 * Port, Level and Descriptor match the values on GetTemperaturesRequest.
 */
using System;
using System.IO;

namespace Messages
{
    [Mapping]
    internal class GetTemperaturesResponse : ReadableValue<GetTemperaturesResponse>
    {
        #region Members
        /// <summary>
        /// Initialized at declaration, so the default constructor leaves an empty list rather than
        /// null. The parameter constructor replaces it with the caller's list.
        /// </summary>
        private ItemList<ChainRecord2> temperatures = new ItemList<ChainRecord2>();
        public const byte OpCode = 1;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        public GetTemperaturesResponse()
        {
        }

        /// <summary>
        /// Parameter constructor
        /// </summary>
        /// <param name="temperatures">temperatures list</param>
        public GetTemperaturesResponse(ItemList<ChainRecord2> temperatures)
        {
            this.temperatures = temperatures;
        }
        #endregion

        #region Public_Properties

        public ChainRecord2[] Temperatures
        {
            // Callers see a plain array. The getter and setter rely on explicit conversions
            // between ItemList and array that ItemList defines.
            get { return (ChainRecord2[])temperatures; }
            set { temperatures = (ItemList<ChainRecord2>)value; }
        }

        /// <summary>
        /// Identifer applicable to this message (returns OpCode)
        /// </summary>
        public override byte Port
        {
            get { return OpCode; }
        }

        [System.ComponentModel.DefaultValue(false)]
        public override bool IsDefault
        {
            get { return false; }
        }

        public override string Label
        {
            get
            {
                return "GetTemperatures";
            }
        }


        public override byte Level
        {
            get { return 32; }
        }

        public override UInt16Value Descriptor
        {
            get
            {
                return (UInt16Value)2;
            }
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
                temperatures.Write(writer);

            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Deserialize from raw bytes.
        /// </summary>
        /// <param name="reader">binary data</param>
        /// <param name="size">Size of the data.</param>
        public override void Read(BinaryReader reader, int size)
        {
            try
            {
                // On success the field refers to the list read from the stream, not the one it
                // held before the call.
                TypeCodes.ReadInstance<ItemList<ChainRecord2>>(reader, out temperatures);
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
