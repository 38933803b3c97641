/*
 * A type converter for the fixed set of types in ko, plus string. CanConvertFrom and CanConvertTo
 * accept those types in both directions. ConvertFrom and ConvertTo turn text into an instance
 * through ConvertFromString, which creates the target type and lets it parse the text itself.
 * Conversion to string uses the value's ToString. Every other case is handed to the base
 * converter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Brimeto.Types
{
    internal class BrimetoConverter : MyTypeConverter
    {
        /// <summary>
        /// Linear search of ko by exact Type equality, so a type derived from a listed type does
        /// not match.
        /// </summary>
        private bool CheckType(Type sourceType)
        {
            for (byte i = 0; i <= (ko.Length - 1); (i)++)
            {
                if (ko[i] == sourceType)
                {
                    return true;
                }
            }

            return false;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (CheckType(sourceType))
            {
                return true;
            }
            else if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (CheckType(destinationType))
            {
                return true;
            }
            else if (destinationType == typeof(string))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // The target type is taken from context.PropertyDescriptor, so this path needs a
                // context that describes a property.
                return ConvertFromString(context.PropertyDescriptor.PropertyType, culture, value);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value,
                                         Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                if (value == null)
                {
                    return string.Empty;
                }
                return value.ToString();
            }
            else if (CheckType(destinationType))
            {
                // ConvertFromString casts value to string, so converting to a listed type only
                // works when value is already text.
                return ConvertFromString(destinationType, culture, value);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        private object ConvertFromString(Type toType, CultureInfo culture, object value)
        {
            // Activator.CreateInstance needs a public parameterless constructor on toType. The new
            // instance is filled by ParseString below.
            object ret = Activator.CreateInstance(toType);
            if (ret is ICalrivoTypeParseString t1)
            {
                t1.ParseString((string)value);
                return ret;
            }
            // Types without ICalrivoTypeParseString give null instead of an exception.
            return null;
        }

        /// <summary>
        /// The types accepted in both directions besides string.
        /// </summary>
        private readonly Type[] ko = {typeof(TBool), typeof(TU8), typeof(TS8), typeof(TU16), typeof(TS16), typeof(TU32), typeof(TS32), typeof(TU64), typeof(TS64), typeof(TD32), typeof(TD64), typeof(TStringA), typeof(TStringW), typeof(TBlob)};

    }
}
