/*
 * Parses an int from text that may start with quote, equals, semicolon or space characters and may
 * carry a "0x" hex prefix, returning false instead of throwing on bad input.
 */
namespace Messages
{
    using System;

    internal class NumberParser
    {
        public static bool TryParseNumber(string id, ref int number)
        {
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }
            System.Globalization.NumberStyles any = System.Globalization.NumberStyles.Any;
            // Example: "= 0x1F" trims to "0x1F", loses its prefix and is parsed as hex "1F",
            // giving 31.
            string str = id.TrimStart(new char[] { ';', ' ', '=', '\'', '"' });
            if (str.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                str = str.Remove(0, 2);
                any = System.Globalization.NumberStyles.HexNumber;
            }
            try
            {
                number = int.Parse(str, any);
                return true;
            }
            catch (Exception)
            {
                // int.Parse throws before any assignment, so on failure number keeps its previous
                // value.
                return false;
            }
        }
    }
}
