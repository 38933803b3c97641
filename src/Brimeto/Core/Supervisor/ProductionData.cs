/*
 * Holds production data as variable 65288: a production number string and a prototype-instrument
 * flag. ToBinaryStream writes the number first and then the flag, and ParseBinaryStream reads them
 * back in that order while tracking Parsed. Equality compares both fields through their own
 * Equals, and the operators are built on it.
 */
using System;
using System.IO;
using Brimeto.Types;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
    [Variable()]
    internal class ProductionData : Brimeto.Types.Devices.VariableType
    {
        public const ushort VariableId = 65288;
        public override ushort Variable_Id { get { return 65288; } }
        public override ushort Category { get { return 2; } }
        public override byte Func_InterfaceId { get { return 255; } }
        #region Private Members
        /// <summary>
        /// The two properties expose these fields directly. Their setters replace the wrapper
        /// object itself, so a null assigned through them reaches Equals and ToBinaryStream
        /// unchecked.
        /// </summary>
        private Brimeto.Types.TStringA _productionNumber;
        private Brimeto.Types.TBool _prototypeInstrument;
        #endregion

        /// <summary>
        /// Default constructor
        /// </summary>
        public ProductionData()
        {
            // The default constructor gives each field an empty wrapper, so equality and writing
            // work on a fresh instance without setting anything first.
            _productionNumber = new Brimeto.Types.TStringA();
            _prototypeInstrument = new Brimeto.Types.TBool();
        }

        /// <summary>
        /// Convience constructor
        /// </summary>
        public ProductionData(Brimeto.Types.TStringA productionNumber, 
Brimeto.Types.TBool prototypeInstrument)
        {
            // Both values are stored by reference as passed, with no copy and no null check.
            _productionNumber = productionNumber;
            _prototypeInstrument = prototypeInstrument;
        }
        #region Public Accessors
        public Brimeto.Types.TStringA ProductionNumber { get { return _productionNumber; } set { _productionNumber = value; } }
        public Brimeto.Types.TBool PrototypeInstrument { get { return _prototypeInstrument; } set { _prototypeInstrument = value; } }
        #endregion

        /// <summary>
        /// Default Hash Code
        /// </summary>
        public override int GetHashCode() { return 0; }

        /// <summary>
        /// Check equality with another object
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;
            // Any other runtime type, including a subclass, uses the base comparison.
            if(obj.GetType() != typeof(ProductionData))
                return (base.Equals(obj));

            ProductionData temp = (ProductionData)obj;
            // Both fields must match, and the production number is checked first.
            if (!_productionNumber.Equals(temp._productionNumber)) return false;
            if (!_prototypeInstrument.Equals(temp._prototypeInstrument)) return false;
            return true;
        }

        /// <summary>
        /// Check equality with another object
        /// </summary>
        public static bool operator==(ProductionData a, ProductionData b)
        {
            // Both null gives true, and only a null gives false. Otherwise a.Equals(b) decides,
            // which is false for a null b.
            if ((object)a == null)
                return (object)b == null;
            return(a.Equals(b));
        }

        /// <summary>
        /// Check inequality with another object
        /// </summary>
        public static bool operator!=(ProductionData a, ProductionData b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Convert to binary data
        /// </summary>
        public override void ToBinaryStream(BinaryWriter writer)
        {
            try
            {
                // The production number is written before the prototype flag. ParseBinaryStream
                // depends on this order, so change the two methods together.
                _productionNumber.ToBinaryStream(writer);
                _prototypeInstrument.ToBinaryStream(writer);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parse contents from Binary data
        /// </summary>
        public override void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                // These reads follow the write order: number first, then flag.
                Brimeto.Types.Globals.UnPack(reader, out _productionNumber);
                Brimeto.Types.Globals.UnPack(reader, out _prototypeInstrument);
                Parsed = Brimeto.Types.ParsedStatus.Complete;
            }
            catch(Exception)
            {
                // Failed is set and the exception is rethrown. If the flag read fails, the number
                // already holds its new value.
                Parsed = Brimeto.Types.ParsedStatus.Failed;
                throw;
            }
        }
    }
}
