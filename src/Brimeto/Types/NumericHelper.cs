using System;
using System.Collections.Generic;
using System.Globalization;

namespace Brimeto.Types
{
    class NumericHelper
    {
        /// <summary>
        /// Bewertet einen eventuell als Hex angegebenen String und wandelt ihn in einen 32-Bit-Integer
        /// </summary>
        /// <param name="val">zu wandelnder String</param>
        /// <param name="outValue">Ausgabeparameter mit umgewandeltem Wert</param>
        /// <returns>true, wenn die Konvertierung erfolgreich abgeschlossen wurde, andernfalls false</returns>
        public static bool TryReadValue(string val, ref int outValue)
        {
            // Null and empty input fail before parsing; outValue keeps whatever the caller passed
            // in.
            if (String.IsNullOrEmpty(val))
                return false;
            NumberStyles ns = NumberStyles.Any;                     //NumberStyle vorinitialisieren
            // Leading separator, blank, equals and quote characters are stripped so text like "=
            // 0x1F" still parses.
            string val2 = val.TrimStart(';', ' ', '=', '\'', '"');  //Rest identifizieren

            if ((val2.StartsWith("0x", System.StringComparison.OrdinalIgnoreCase)))
            {
                // Only with the 0x prefix is the rest read as hex; HexNumber allows no sign, so
                // "0xFF" gives 255 while "FF" alone fails under Any.
                ns = NumberStyles.HexNumber;                        //ist es als hex dargestellt?
                val2 = val2.Remove(0, 2);                           //Hex-Prefix entfernen
            }

            try
            {
                outValue = Int32.Parse(val2, ns);                   //versuchen, zu parsen
                return true;
            }
            catch (Exception)
            {
                // Any parse failure, overflow included, is reported as false instead of thrown.
                return false;
            }
        }
    }
}
