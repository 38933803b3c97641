using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using TorvaDor.Connection;

namespace TorvaDor.DriverCommon.Connection
{
    /// <summary>
    /// Class for a parameter set containing the diagnostic channels configuration.
    /// </summary>
    public class ConnectionParameterDiagnosticSettings : IConnectionParameterDiagnosticSettings
    {
        /// <summary>
        /// Conntion Parameter Type of the Diagnostic Channels.
        /// </summary>
        public ConnectionParameterType Type => ConnectionParameterType.DiagnosticSettings;

        /// <summary>
        /// The settings as a map.
        /// </summary>
        private readonly Dictionary<string, object> _settings =
            new Dictionary<string, object>();

        /// <summary>
        /// Public constructor for the diagnostic settings.
        /// </summary>
        public ConnectionParameterDiagnosticSettings()
        {
        }

        /// <summary>
        /// Add a setting with the given key and value
        /// </summary>
        /// <param name="key">The setting parameter key.</param>
        /// <param name="value">The setting value.</param>
        public void Set(string key, object value)
        {
            // Assigning through the indexer means a repeated key overwrites the earlier value
            // instead of throwing, so the last Set for a key wins.
            _settings[key] = value;
        }

        /// <summary>
        /// Check if parameter with the given key exists in the settings.
        /// </summary>
        /// <param name="key"></param>
        /// <returns>Returns true if found; false otherwise.</returns>
        public bool Contains(string key)
        {
            // Keys are compared with the dictionary's default ordinal, case-sensitive comparer, so
            // "Foo" and "foo" are different settings.
            return _settings.ContainsKey(key);
        }

        /// <summary>
        /// Returns the value with the given key and try to convert into the given type.
        /// </summary>
        /// <typeparam name="T">The type to convert the value to.</typeparam>
        /// <param name="key">the key to find the value.</param>
        /// <returns>Returns the value. Throws exception if key is not found or type conversion fails. </returns>
        public T Get<T>(string key)
        {
            // A missing key throws KeyNotFoundException, and conversion uses the invariant
            // culture, so a stored string "1.5" converts to a double of 1.5 whatever the machine's
            // locale is.
            return (T)Convert.ChangeType(
                _settings[key],
                typeof(T),
                CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Injects all the settings with the given prefix into the properties of the given instance.
        /// </summary>
        /// <typeparam name="T">Type of the instance to inject.</typeparam>
        /// <param name="instance">The instance of T to inject.</param>
        /// <param name="prefix">The prefix to search for in the settings.</param>
        public void GetClass<T>(T instance, string prefix)
        {
            // The instance is checked first because every later step writes into it; a null prefix
            // would instead throw from StartsWith.
            if (instance == null)
            {
                throw new ArgumentNullException(nameof(instance));
            }

            // return if no setting starting with the prefix is there
            if (!_settings.Any(setting => setting.Key.StartsWith(prefix)))
            {
                // Without any matching key the instance is left exactly as it was passed in, with
                // no properties touched.
                return;
            }

            // loop through all parameters starting with the given prefix
            foreach (var setting in _settings.Where(setting => setting.Key.StartsWith(prefix)))
            {
                // Every matching key is applied on its own, so one bad path or value skips only
                // that setting and the rest are still written. A key equal to the prefix, with no
                // dot after it, throws inside Substring and is skipped the same way.
                try
                {
                    // the prefix plus one char for the dot is removed from the key
                    var key = setting.Key.Substring(prefix.Length + 1);

                    // try to set from key and value
                    ParseAndSet(instance, key, setting.Value);
                }
                catch (Exception)
                {
                    // property or value could not be parsed, the setting is skipped
                }
            }
        }

        /// <summary>
        /// Builds an instance of type T by injecting all the settings with the given prefix.
        /// </summary>
        /// <typeparam name="T">Class for the parameter set.</typeparam>
        /// <param name="prefix">The prefix to search for in the settings.</param>
        /// <returns>The build instance of the configuration parameters.</returns>
        public T GetClass<T>(string prefix) where T : class, new()
        {
            // The instance is created before injection, so properties that no setting names keep
            // their constructor defaults.
            var obj = new T();
            GetClass(obj, prefix);
            return obj;
        }

        /// <summary>
        /// Parses the given parameters and setting from a path and value into the target.
        /// </summary>
        /// <typeparam name="T">Type of the target.</typeparam>
        /// <param name="target">The target object to set the property value into.</param>
        /// <param name="propertyPath"></param>
        /// <param name="propertyValue"></param>
        private void ParseAndSet<T>(T target, string propertyPath, object propertyValue)
        {
            // index of the first dot in the path (a dot means one more level < the actual property > ...)
            var dotIndex = propertyPath.IndexOf('.');

            // A dot means the first segment names a nested object: for "Radio.Channel" the
            // property "Radio" is resolved and "Channel" is set on it recursively.
            if (dotIndex != -1)
            {
                var propertyName = propertyPath.Substring(0, dotIndex);

                // An unknown property name gives null here, and the NullReferenceException on the
                // next line is caught by GetClass, which skips the setting.
                var property = target.GetType().GetProperty(propertyName);

                // only classes are allowed to be set here
                if (property.PropertyType.IsClass == false)
                {
                    throw new InvalidOperationException(
                        "Only elements of class property types can be set.");
                }

                // An existing nested object is reused, so several keys under one segment fill the
                // same instance instead of replacing it.
                if (property.GetValue(target) == null)
                {
                    // this will allow only deafult constructors / parameterless constructors
                    var ci = property.PropertyType.GetConstructor(new Type[] { });

                    if (ci == null)
                    {
                        throw new InvalidOperationException(
                            "Only class properties with default/empty constructor can be set.");
                    }

                    // fill the property with a new instance
                    property.SetValue(target, ci.Invoke(new object[] { }));
                }

                // do a recursive call...
                var method = GetType().GetMethod(
                    "ParseAndSet",
                    BindingFlags.Instance | BindingFlags.NonPublic);
                // The recursion is invoked by reflection with the property's declared type, so a
                // deeper level looks up properties on that type. Exceptions come back wrapped in
                // TargetInvocationException and are still caught in GetClass.
                var genericMethod = method.MakeGenericMethod(property.PropertyType);
                genericMethod.Invoke(
                    this,
                    new[]
                    {
                        property.GetValue(target),
                        propertyPath.Substring(dotIndex + 1), propertyValue
                    });
            }
            else
            {
                // in this block the instance is parsed

                var propertyName = propertyPath;

                // Only the leaf segment is looked up here, so a path such as "Channel" sets the
                // property named Channel directly on the current target.
                var property = target.GetType().GetProperty(propertyName);

                // only primitive types and strings are allowed to be set here
                if (property.PropertyType.IsPrimitive == false &&
                    property.PropertyType != typeof(string))
                {
                    throw new InvalidOperationException(
                        "Only primitive types and strings can be set");
                }

                // Only primitives and strings reach this line, so enums, decimals and nullable
                // types are never set. A value such as "300" for a byte property throws
                // OverflowException and the setting is skipped.
                property.SetValue(
                    target,
                    Convert.ChangeType(
                        propertyValue,
                        property.PropertyType,
                        CultureInfo.InvariantCulture));
            }
        }
    }
}
