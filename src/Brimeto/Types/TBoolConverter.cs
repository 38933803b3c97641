// TBool Class

using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;

namespace Brimeto.Types
{
    /// <summary>
    /// Custom BooleanConverter class to allow converting from the TBool custom type to the system Boolean type.
    /// This is needed if the custom type inherits from the .NET Generic Type.
    /// The implementation can be left out if it is going to be used soley to wrap the Generic type.
    /// </summary>
    public class TBoolConverter : BooleanConverter
    {

        /// <summary>
        /// This method overrides the .NET Generic Type class converter and is used to convert
        /// a passed in type to the custom type.
        /// </summary>
        /// <param name="context">The ITypeDescriptorContext</param>
        /// <param name="sourceType">The type that will be converted from. (Passed in)</param>
        /// <returns>True or False no exception indication a valid value.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {

            // Can convert from a Boolean
            if (sourceType == typeof(bool))
            { return true; }

            // Can convert from a string
            if (sourceType == typeof(string))
            { return true; }

            return false;
        }

        /// <summary>
        /// This method overrides the .NET Generic Type class converter and is used to convert the
        /// custom type to a passed in type.
        /// </summary>
        /// <param name="context">The ITypeDescriptorContext</param>
        /// <param name="destinationType">The type that will be converted to. (Passed in)</param>
        /// <returns>True or False no exception indication a valid value.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {

            // Can convert to a Boolean
            if (destinationType == typeof(bool))
            { return true; }

            // Can convert to a string
            if (destinationType == typeof(string))
            { return true; }

            return false;
        }


        /// <summary>
        /// This method overrides the .NET Generic Type class converter and is used to convert the
        /// custom type to a passed in type.
        /// </summary>
        /// <param name="context">The ITypeDescriptorContext</param>
        /// <param name="culture">The culture indicator</param>
        /// <param name="value">The value of the type</param>
        /// <param name="destinationType">The intended destination of the conversion</param>
        /// <returns>The value as a passed in destination type</returns>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // The value passed in is the custom type. (From .ConvertTo call...)
            if (value as TBool != null)
            {
                TBool convertingTo = (TBool)value;

                // Return the enclosed value as a second Boolean.
                if (destinationType == typeof(bool))
                    return (bool)convertingTo;

                // Return the enclosed value as the intended type.
                if (destinationType == typeof(string))
                    return convertingTo == null ? string.Empty : convertingTo.ToString();
            }

            // A passed in bool is handed to the base converter.
            if (value is bool)
                return base.ConvertTo(context, culture, value, destinationType);

            return null;
        }

    }


}
