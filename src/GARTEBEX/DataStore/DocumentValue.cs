/*
 * Wraps one stored value together with a type tag, built either from a .NET primitive or from a
 * LiteDB BsonValue. A known tag answers the IsX checks by comparison alone. An Unknown tag falls
 * back to trying the cast or conversion and reporting whether it throws. The AsX accessors do no
 * checking of their own, so callers test the matching IsX first.
 */
using LiteDB;
using static System.String;
using System;

#pragma warning disable CS8632

namespace GARTEBEX.DataStore
{
    public sealed class DocumentValue
    {
        /// <summary>
        /// Fixed at construction. Unknown marks a BSON value with no matching tag, or whatever a
        /// caller passes to the general constructor.
        /// </summary>
        public DocumentType Type { get; }

        private object? RawValue { get; set; }

        public DocumentValue(Int32 value)
        {
            Type = DocumentType.Int32;
            RawValue = value;
        }

        public DocumentValue(Int64 value)
        {
            Type = DocumentType.Int64;
            RawValue = value;
        }

        public DocumentValue(Double value)
        {
            Type = DocumentType.Double;
            RawValue = value;
        }

        public DocumentValue(string? value)
        {
            Type = DocumentType.String;
            // Null and empty input both store an empty string, so a String-tagged value built here
            // never holds null.
            RawValue = IsNullOrEmpty(value) ? Empty : value;
        }

        public DocumentValue(Boolean value)
        {
            Type = DocumentType.Boolean;
            RawValue = value;
        }

        /// <summary>
        /// The tag is taken as given and not compared with the object. The IsX properties answer
        /// from the tag alone unless it is Unknown.
        /// </summary>
        public DocumentValue(DocumentType type, object? value)
        {
            Type = type;
            RawValue = value;
        }

        /// <summary>
        /// Maps the five BSON types that have a matching tag. Any other BsonType is kept as its
        /// ToString text under an Unknown tag.
        /// </summary>
        internal DocumentValue(BsonValue value)
        {
            switch (value.Type)
            {
                case BsonType.Int32:
                    Type = DocumentType.Int32;
                    RawValue = value.AsInt32;
                    break;
                case BsonType.Int64:
                    Type = DocumentType.Int64;
                    RawValue = value.AsInt64;
                    break;
                case BsonType.Double:
                    Type = DocumentType.Double;
                    RawValue = value.AsDouble;
                    break;
                case BsonType.Boolean:
                    Type = DocumentType.Boolean;
                    RawValue = value.AsBoolean;
                    break;
                case BsonType.String:
                    Type = DocumentType.String;
                    RawValue = value.AsString;
                    break;
                default:
                    Type = DocumentType.Unknown;
                    RawValue = value.ToString();
                    break;
            }
        }

        ~DocumentValue()
        {
            RawValue = null;
        }

        /// <summary>
        /// These are unboxing and reference casts and throw unless the object is a bool or string.
        /// The numeric accessors below go through Convert instead, so they also accept other
        /// numeric types and numeric text.
        /// </summary>
        public bool AsBoolean => (Boolean)RawValue!;

        public string AsString => (String)RawValue!;

        /// <summary>
        /// Convert narrows and rounds: an Int64 of 5000000000 throws OverflowException, and a
        /// double 2.5 comes back as 2 because Convert rounds half to even.
        /// </summary>
        public Int32 AsInt32 => Convert.ToInt32(RawValue);

        public Int64 AsInt64 => Convert.ToInt64(RawValue);

        public Double AsDouble => Convert.ToDouble(RawValue);

        public Boolean IsBoolean
        {
            get
            {
                if (Type != DocumentType.Unknown)
                    return Type == DocumentType.Boolean;
                try
                {
                    bool value = (Boolean)RawValue!;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        public Boolean IsString
        {
            get
            {
                if (Type != DocumentType.Unknown)
                    return Type == DocumentType.String;
                try
                {
                    // For an Unknown value the reference cast succeeds on text and on null, so
                    // every Unknown value built from BSON reports true here.
                    string value = (String)RawValue!;
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        public Boolean IsInt32
        {
            get
            {
                if (Type != DocumentType.Unknown)
                    return Type == DocumentType.Int32;
                try
                {
                    // Convert.ToInt32 parses text, so an Unknown value holding "42" counts as
                    // Int32. Null converts to 0 and also counts.
                    Int32 value = Convert.ToInt32(RawValue);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        public Boolean IsInt64
        {
            get
            {
                if (Type != DocumentType.Unknown)
                    return Type == DocumentType.Int64;
                try
                {
                    Int64 value = Convert.ToInt64(RawValue);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        public Boolean IsDouble
        {
            get
            {
                if (Type != DocumentType.Unknown)
                    return Type == DocumentType.Double;
                try
                {
                    Double value = Convert.ToDouble(RawValue);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }
    }
}
