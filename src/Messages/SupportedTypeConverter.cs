/*
 * Converts between strings and the fourteen value types listed in its table. From a string, it
 * creates an instance of the target type with its parameterless constructor and hands the text to
 * it through IMessageSink.Receive; to a string, it uses ToString. Anything else falls back to the
 * base converter.
 */
namespace Messages
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    internal class SupportedTypeConverter : ValueTypeConverter
    {
        private readonly Type[] type = new Type[]
        {
            typeof(BoolValue),
            typeof(ByteValue),
            typeof(SByteValue),
            typeof(UInt16Value),
            typeof(Int16Value),
            typeof(UInt32Value),
            typeof(Int32Value),
            typeof(UInt64Value),
            typeof(Int64Value),
            typeof(SingleValue),
            typeof(DoubleValue),
            typeof(AsciiStringValue),
            typeof(UnicodeStringValue),
            typeof(BlobValue)
        };

        /// <summary>
        /// Uses exact type equality, so a class derived from a listed type does not match.
        /// </summary>
        private bool match(Type objType)
        {
            foreach (Type type in this.type)
            {
                if (type == objType)
                {
                    return true;
                }
            }
            return false;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            if (this.match(sourceType))
            {
                return true;
            }

            if (sourceType == typeof(string))
            {
                return true;
            }

            return base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (this.match(destinationType))
            {
                return true;
            }

            if (destinationType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                // The target type comes from the property being edited rather than from the table,
                // so context and its PropertyDescriptor must be non-null here.
                return this.ConvertToSpecival(context.PropertyDescriptor.PropertyType, culture, value);
            }

            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value becomes the empty string.
                return (value == null) ? string.Empty : value.ToString();
            }

            if (this.match(destinationType))
            {
                // Conversion to a listed type goes through text: the value's ToString output is
                // fed to a new instance's Receive.
                return this.ConvertToSpecival(destinationType, culture, (value == null) ? null : value.ToString());
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        private object ConvertToSpecival(Type type, CultureInfo culture, object value)
        {
            // Activator.CreateInstance throws MissingMethodException if the type lacks a public
            // parameterless constructor.
            object obj2 = Activator.CreateInstance(type);
            IMessageSink message = obj2 as IMessageSink;
            if (message != null)
            {
                message.Receive((string)value);
                return obj2;
            }

            // A type that does not implement IMessageSink yields null rather than an exception.
            return null;
        }
    }
}
