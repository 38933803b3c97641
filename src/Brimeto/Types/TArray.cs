// TArray Class

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.IO;

namespace Brimeto.Types
{

    /// <summary>
    /// This class wraps the generic List type with the Binary builders / parsers
    /// to extend the code functionality.
    /// </summary>
    /// <typeparam name="T">The type contained in the array.</typeparam>
    [TypeConverter(typeof(TypeConverter))]
    // ReSharper disable once CheckNamespace
    internal class TArray<T> : List<T>, ICalrivoTypeSerialize where T : class, new()
    {
        #region Fields

        /// <summary>
        /// Keeps track of the status of the parsing operations.
        /// </summary>
        private ParsedStatus _parsed;

        /// <summary>
        /// Used by GetHashcode
        /// </summary>
        private static int _myHashCode;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Default Constructor calls to the List.
        /// </summary>
        public TArray()
        { }

        /// <summary>
        /// Constructor calls to the List with the capacity option available.
        /// </summary>
        /// <param name="capacity">The capacity of the list.</param>
        public TArray(int capacity)
            : base(capacity)
        {
        }


        /// <summary>
        /// Constructor calls to the List with the values option available.
        /// </summary>
        /// <param name="values">The array of values to initialize into the list.</param>
        public TArray(T[] values)
            : base(values == null ? 0 : values.Length)
        {
            if (values != null)
                AddRange(values);
        }

        /// <summary>
        /// Constructor calls to the List with the values option available.
        /// </summary>
        /// <param name="capacity">The capacity of the list.</param>
        /// <param name="values">The array of values to initialize into the list.</param>
        public TArray(int capacity, T[] values)
            : base(capacity)
        {
            if (values != null)
                AddRange(values);
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// This property indicates whether the array was fully Parsed.
        /// </summary>
        [Browsable(false)]
        public ParsedStatus Parsed
        {
            get { return _parsed; }
            protected set { _parsed = value; }
        }

        /// <summary>
        /// This property returns true only if the list was FULLY parsed.
        /// </summary>
        [Browsable(false)]
        public bool ParsedOk
        {
            get { return Parsed == ParsedStatus.Complete; }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// The Binary Reader will cast and parse the data in the reader and return
        /// that information in the TArray. This Method is only valid when parsing bytes
        /// from a TArray of a type that implements the ICalrivoTypeSerialize interface.
        /// WARNING Inheriting from TArray is not automatically going to get you the parsing abilities.
        /// You can only parse an inheriting class if you know the type of the data the class retains.
        /// </summary>
        /// <param name="reader">The binary reader that contains the data to parse</param>
        /// <param name="length">The number of elements expected in the unparsed array</param>
        protected static T[] UnArray(BinaryReader reader, int length)
        {
            ICalrivoTypeSerialize calrivoType = null;

            if (length > 0)
            {
                // The list grows as elements are read, so the storage follows the data actually present.
                List<T> elements = new List<T>();
                int index = 0;
                do
                {
                    T element = new T();

                    // Only elements implementing the interface are parsed.
                    calrivoType = element as ICalrivoTypeSerialize;

                    if (calrivoType != null)
                        calrivoType.ParseBinaryStream(reader, 1);

                    elements.Add(element);
                }
                while (length > ++index);

                return elements.ToArray();
            }

            return null;
        }


        #region Binary Methods

        /// <summary>
        /// These methods are used for reading / writing to BinaryReader / BinaryWriter classes
        /// This is used when the element type T implements the ICalrivoTypeSerialize interface.
        /// </summary>
        public void ParseBinaryStream(BinaryReader reader, int count)
        {
            try
            {
                #region Count of elements

                TU32 length = new TU32();

                // Read the number of elements.
                length.ParseBinaryStream(reader, 1);

                // The length must be representable as an element count.
                if ((int)length < 0)
                    throw new ArgumentOutOfRangeException("reader", "The element count read from the stream is out of range.");

                #endregion

                #region Unload elements in the list.

                if (length != (TU32)0)
                {
                    T[] readArray = UnArray(reader, (int)length);

                    if (readArray == null || readArray.Length == 0)
                        return;

                    AddRange(readArray);
                }

                #endregion

                #region State Fulfillment

                // Log parsings successes and failures.
                Parsed = ParsedStatus.Complete;

                #endregion

            }
            catch (Exception)
            {
                // Log parsings successes and failures.
                Parsed = ParsedStatus.Failed;
                throw;
            }

        }

        /// <summary>
        /// These methods are used for reading / writing to BinaryReader / BinaryWriter classes
        /// This is used when the element type T implements the ICalrivoTypeSerialize interface. T.Count elements
        /// are written to the stream when writing the array.
        /// </summary>
        /// <param name="writer">The writer that is sending to the stream.</param>
        public void ToBinaryStream(BinaryWriter writer)
        {
            // Always write the obligatory Length to the stream.
            TU32 convert = (TU32)this.Count(e => e != null);
            writer.Write((int)convert);

            // Get out if there are no elements in the array to process.
            if (Count == 0)
                return;

            // Continue processing elements on the list contained in the array.
            foreach (T data in this)
            {
                ICalrivoTypeSerialize calrivoType = (ICalrivoTypeSerialize)data;

                // Skip the item if it is null.
                if (calrivoType == null)
                    continue;

                // Write the enclosed element to the stream.
                calrivoType.ToBinaryStream(writer);
            }
        }

        #endregion Binary Methods

        #region Operator Overloads

        /// <summary>
        /// Overloaded Comparison for TArray.
        /// </summary>
        /// <param name="obj">The object to be compared.</param>
        /// <returns>True or False: Is the passed in type equal.</returns>
        public override bool Equals(object obj)
        {
            return Equals(obj as TArray<T>);
        }

        /// <summary>
        ///  This operator methods extends to return TArray as an Array of T
        /// </summary>
        /// <param name="other">The Other data to be casted or converted.</param>
        public static implicit operator T[](TArray<T> other)
        {
            return other == null ? null : other.ToArray();
        }


        /// <summary>
        ///  This operator methods extends to return an Array of T as a TArray
        /// </summary>
        /// <param name="other">The Other data to be casted or converted.</param>
        public static implicit operator TArray<T>(T[] other)
        {
            return other != null ? new TArray<T>(other.Length, other) : null;
        }


        /// <summary>
        /// This operator compares whether the left TArray is equal to the right TArray.
        /// Returns true if they are the same.
        /// </summary>
        /// <param name="a">The TArray object to compare to b.</param>
        /// <param name="b">The TArray object to compare to a.</param>
        /// <returns>True or False indicating Equality.</returns>
        public static bool operator ==(TArray<T> a, TArray<T> b)
        {
            // A null left side is equal only to a null right side.
            if ((object)a == null)
                return (object)b == null;

            return a.Equals(b);
        }


        /// <summary>
        /// This operator compares whether the left TArray is not equal to the right TArray.
        /// Returns false if they are the same.
        /// </summary>
        /// <param name="a">The TArray object to compare to b.</param>
        /// <param name="b">The TArray object to compare to a.</param>
        /// <returns>True or False indicating Inequality.</returns>
        public static bool operator !=(TArray<T> a, TArray<T> b)
        {
            // A null left side is unequal only to a non null right side.
            if ((object)a == null)
                return (object)b != null;

            return !a.Equals(b);
        }

        #endregion Operator Overloads

        #region Static and Override Methods

        public static TArray<T> FromBinaryStream(BinaryReader reader)
        {
            TArray<T> newArray;
            Globals.UnPack(reader, out newArray);
            return newArray;
        }

        /// <summary>
        /// This method is used to compare whether the type is equal in contents of another type.
        /// This is the implementation of the generic method form IEquatable.
        /// </summary>
        /// <param name="other">The argument type being compared.</param>
        /// <returns>Equality Status: True or False</returns>
        public bool Equals(TArray<T> other)
        {
            // Compare both by reference and enumerables to make sure they are exactly the same
            if (other == null)
                return false;

            return ReferenceEquals(this, other) || this.SequenceEqual(other);
        }


        /// <summary>
        /// This method obtains the hash code for this object instance. The hash code is
        /// based on the full name of the type.
        /// </summary>
        /// <returns>The type sensitive hash code for this type.</returns>
        public override int GetHashCode()
        {
            if (_myHashCode == 0)
                _myHashCode = GetType().FullName.GetHashCode();

            return _myHashCode;
        }


        #endregion Static and Override Methods

        #endregion
    }
}
