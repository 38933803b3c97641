/*
 * Keeps a string-keyed map of tagged values with typed getters and setters, including unit values
 * flattened to colon-separated text. A getter returns a default (null, 0, false or a parameterless
 * instance) rather than throwing when the key is absent, the entry is null or the entry's IsX
 * check fails. A setter replaces the entry with a new value whose tag comes from that setter, so
 * which getters accept a key depends on which setter last wrote it. Angle, Distance, Pressure and
 * Temperature share one text layout, written by their setters and parsed by their getters.
 */
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;
using System;
using System.Collections.Generic;
using System.Text;
using Angle = GARTEBEX.Model.Raw.Angle;

// ReSharper disable PossibleInvalidCastExceptionInForeachLoop
// ReSharper disable RedundantSuppressNullableWarningExpression
#pragma warning disable CS8632
#nullable disable

namespace GARTEBEX.DataStore
{
    public class DocumentValueCollection
    {
        /// <summary>
        /// Entries may be null, for example through SetValue(null). Every typed getter checks for
        /// null before using an entry.
        /// </summary>
        private readonly Dictionary<string, DocumentValue?> _dictionary = new();
        /// <summary>
        /// Read-only view over the same dictionary, so later setter writes show through it.
        /// </summary>
        public IReadOnlyDictionary<string, DocumentValue?> Dictionary => _dictionary;
        public IEnumerable<string> Keys => _dictionary.Keys;

        ~DocumentValueCollection()
        {
            _dictionary?.Clear();
        }

        public bool ContainsKey(string key)
        {
            return _dictionary.ContainsKey(key);
        }

        public string? GetString(string key)
        {
            // Depends on the tag: a key written by SetInt is Int32-tagged, so it yields null here
            // rather than its digits.
            return _dictionary.ContainsKey(key) && _dictionary[key] != null && _dictionary[key].IsString ? _dictionary[key].AsString : null;
        }

        public void SetString(string key, string? value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                // A new key is added with a null entry and overwritten on the next line; an
                // existing key is simply replaced. In both cases the key ends up holding the newly
                // built value.
                _dictionary.Add(key, null);
            }
            _dictionary[key] = new (value);
        }

        public int GetInt(string key)
        {
            // The tag must be Int32: a key written by SetLong is Int64-tagged, so this returns 0
            // for it even when the number would fit.
            return _dictionary.ContainsKey(key) && _dictionary[key] != null && _dictionary[key].IsInt32 ? _dictionary[key].AsInt32 : default;
        }

        public void SetInt(string key, int value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            _dictionary[key] = new(value);
        }

        public long GetLong(string key)
        {
            return _dictionary.ContainsKey(key) && _dictionary[key] != null && _dictionary[key].IsInt64 ? _dictionary[key].AsInt64 : default;
        }

        public void SetLong(string key, long value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            _dictionary[key] = new(value);
        }

        public double GetDouble(string key)
        {
            // Only Double-tagged entries count, so a key written by SetInt returns 0.0 here, not
            // the integer.
            return _dictionary.ContainsKey(key) && _dictionary[key] != null && _dictionary[key].IsDouble ? _dictionary[key].AsDouble : default;
        }

        public void SetDouble(string key, double value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            _dictionary[key] = new(value);
        }

        public bool GetBoolean(string key)
        {
            // Short-circuits to false for a missing, null or non-Boolean entry, which looks the
            // same as a stored false.
            return _dictionary.ContainsKey(key) && _dictionary[key] != null && _dictionary[key].IsBoolean && _dictionary[key].AsBoolean;
        }

        public void SetBoolean(string key, bool value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            _dictionary[key] = new(value);
        }

        /// <summary>
        /// Rebuilds the member from the stored number with Enum.ToObject, which accepts numbers
        /// matching no declared member. Int32 is tried first; Int64 is used only for Int64-tagged
        /// entries.
        /// </summary>
        public TEnum GetEnum<TEnum>(string key) where TEnum : Enum
        {
            if (_dictionary.ContainsKey(key) && _dictionary[key] != null)
            {
                if (_dictionary[key].IsInt32)
                {
                    int value = _dictionary[key].AsInt32;
                    return (TEnum)Enum.ToObject(typeof(TEnum), value);
                }

                if (_dictionary[key].IsInt64)
                {
                    long value = _dictionary[key].AsInt64;
                    return (TEnum)Enum.ToObject(typeof(TEnum), value);
                }
            }

            return default;
        }

        public void SetEnum<TEnum>(string key, TEnum value) where TEnum : Enum
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            // Enums are stored as Int32, so GetEnum takes its first branch. Convert.ToInt32 throws
            // OverflowException for an underlying value outside the Int32 range.
            int intValue = Convert.ToInt32(value);
            _dictionary[key] = new(intValue);
        }

        public DocumentValue? GetValue(string key)
        {
            // Returns the stored object itself, or null for a missing key, so a missing key looks
            // the same as one holding null.
            return _dictionary.ContainsKey(key) ? _dictionary[key] : default;
        }

        public void SetValue(string key, DocumentValue? value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            // Stores the given object as is, null included, with whatever tag it carries.
            _dictionary[key] = value;
        }

        public Angle GetAngle(string key)
        {
            if (_dictionary.ContainsKey(key) && _dictionary[key] != null)
            {
                if (_dictionary[key].IsString)
                {
                    // The text layout is value:unit:precision:rounding, as SetAngle writes it.
                    // Empty pieces are dropped by the split, and "nan" in any letter case becomes
                    // NaN instead of going through double.Parse.
                    var words = _dictionary[key].AsString.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    var value = words[0].ToLower() == "nan" ? double.NaN : double.Parse(words[0]);
                    // One piece: only the value, passed to the single-argument constructor.
                    if (words.Length == 1)
                    {
                        return new(value);
                    }

                    // Three pieces carry no unit, so the static Angle.Unit is used, with precision
                    // and rounding parsed from pieces 1 and 2.
                    if (words.Length == 3)
                    {
                        return new(value, Angle.Unit, (Precision)Int32.Parse(words[1]), (GARTEBEX.Model.Unit.Angle.AngleRounding)Int32.Parse(words[2]));
                    }

                    // Four pieces, as SetAngle writes them: "12.5:1:2:0" gives value 12.5, with
                    // the unit, precision and rounding enums built from 1, 2 and 0.
                    return new(value, (AngleUnitType)Int32.Parse(words[1]), (Precision)Int32.Parse(words[2]), (GARTEBEX.Model.Unit.Angle.AngleRounding)Int32.Parse(words[3]));
                }

                // A Double-tagged entry is taken as a bare value through the single-argument
                // constructor.
                if (_dictionary[key].IsDouble)
                {
                    return new(_dictionary[key].AsDouble);
                }
            }

            // Missing, null or otherwise tagged entries give a parameterless Angle.
            return new();
        }

        public void SetAngle(string key, Angle value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            // All four fields are written, so reading the key back takes GetAngle's four-piece
            // branch. The enums are stored as their integer values.
            var doubleValue = value.Raw;
            var unitValue = (int)value.LocalUnitType;
            var precisionValue = (int)value.LocalPrecision;
            var roundingValue = (int)value.LocalAngleRounding;
            StringBuilder sb = new StringBuilder();
            sb.Append(doubleValue);
            sb.Append(":");
            sb.Append(unitValue);
            sb.Append(":");
            sb.Append(precisionValue);
            sb.Append(":");
            sb.Append(roundingValue);
            _dictionary[key] = new (sb.ToString());
        }

        /// <summary>
        /// Parses the same way as GetAngle, with a Rounding enum in place of the angle rounding
        /// type and Distance.Unit as the three-piece default.
        /// </summary>
        public Distance GetDistance(string key)
        {
            if (_dictionary.ContainsKey(key) && _dictionary[key] != null)
            {
                if (_dictionary[key].IsString)
                {
                    var words = _dictionary[key].AsString.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    var value = words[0].ToLower() == "nan" ? double.NaN : double.Parse(words[0]);
                    if (words.Length == 1)
                    {
                        return new(value);
                    }

                    if (words.Length == 3)
                    {
                        return new(value, Distance.Unit, (Precision)Int32.Parse(words[1]), (Rounding)Int32.Parse(words[2]));
                    }

                    return new(value, (DistanceUnitType)Int32.Parse(words[1]), (Precision)Int32.Parse(words[2]), (Rounding)Int32.Parse(words[3]));
                }

                if (_dictionary[key].IsDouble)
                {
                    return new(_dictionary[key].AsDouble);
                }
            }

            return new();
        }

        /// <summary>
        /// Same four-field layout as SetAngle, taking the last field from LocalRounding.
        /// </summary>
        public void SetDistance(string key, Distance value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            var doubleValue = value.Raw;
            var unitValue = (int)value.LocalUnitType;
            var precisionValue = (int)value.LocalPrecision;
            var roundingValue = (int)value.LocalRounding;
            StringBuilder sb = new StringBuilder();
            sb.Append(doubleValue);
            sb.Append(":");
            sb.Append(unitValue);
            sb.Append(":");
            sb.Append(precisionValue);
            sb.Append(":");
            sb.Append(roundingValue);
            _dictionary[key] = new (sb.ToString());
        }

        /// <summary>
        /// Parses the layout SetPressure writes, with the same one-, three- and four-piece cases as
        /// GetAngle; the three-piece form uses Pressure.Unit.
        /// </summary>
        public Pressure GetPressure(string key)
        {
            if (_dictionary.ContainsKey(key) && _dictionary[key] != null)
            {
                if (_dictionary[key].IsString)
                {
                    var words = _dictionary[key].AsString.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    var value = words[0].ToLower() == "nan" ? double.NaN : double.Parse(words[0]);
                    if (words.Length == 1)
                    {
                        return new(value);
                    }

                    if (words.Length == 3)
                    {
                        return new(value, Pressure.Unit, (Precision)Int32.Parse(words[1]), (Rounding)Int32.Parse(words[2]));
                    }

                    return new(value, (PressureUnitType)Int32.Parse(words[1]), (Precision)Int32.Parse(words[2]), (Rounding)Int32.Parse(words[3]));
                }

                if (_dictionary[key].IsDouble)
                {
                    return new(_dictionary[key].AsDouble);
                }
            }

            return new();
        }

        public void SetPressure(string key, Pressure value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            var doubleValue = value.Raw;
            var unitValue = (int)value.LocalUnitType;
            var precisionValue = (int)value.LocalPrecision;
            var roundingValue = (int)value.LocalRounding;
            StringBuilder sb = new StringBuilder();
            sb.Append(doubleValue);
            sb.Append(":");
            sb.Append(unitValue);
            sb.Append(":");
            sb.Append(precisionValue);
            sb.Append(":");
            sb.Append(roundingValue);
            _dictionary[key] = new (sb.ToString());
        }

        /// <summary>
        /// Same cases as GetAngle; the three-piece form falls back to Temperature.Unit.
        /// </summary>
        public Temperature GetTemperature(string key)
        {
            if (_dictionary.ContainsKey(key) && _dictionary[key] != null)
            {
                if (_dictionary[key].IsString)
                {
                    var words = _dictionary[key].AsString.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                    var value = words[0].ToLower() == "nan" ? double.NaN : double.Parse(words[0]);
                    if (words.Length == 1)
                    {
                        return new(value);
                    }

                    if (words.Length == 3)
                    {
                        return new(value, Temperature.Unit, (Precision)Int32.Parse(words[1]), (Rounding)Int32.Parse(words[2]));
                    }

                    return new(value, (TemperatureUnitType)Int32.Parse(words[1]), (Precision)Int32.Parse(words[2]), (Rounding)Int32.Parse(words[3]));
                }

                if (_dictionary[key].IsDouble)
                {
                    return new(_dictionary[key].AsDouble);
                }
            }

            return new();
        }

        /// <summary>
        /// Writes value, unit, precision and rounding, the four pieces GetTemperature reads back.
        /// </summary>
        public void SetTemperature(string key, Temperature value)
        {
            if (!_dictionary.ContainsKey(key))
            {
                _dictionary.Add(key, null);
            }
            var doubleValue = value.Raw;
            var unitValue = (int)value.LocalUnitType;
            var precisionValue = (int)value.LocalPrecision;
            var roundingValue = (int)value.LocalRounding;
            StringBuilder sb = new StringBuilder();
            sb.Append(doubleValue);
            sb.Append(":");
            sb.Append(unitValue);
            sb.Append(":");
            sb.Append(precisionValue);
            sb.Append(":");
            sb.Append(roundingValue);
            _dictionary[key] = new (sb.ToString());
        }
    }
}
