/*
 * Converts unsigned integers to text in any radix from 2 to 36, with optional left padding to a
 * minimum width. The uint and ushort overloads widen to ulong and call the ulong version, which
 * uses its own binary loop, the framework's decimal or hex formatting, or a general
 * repeated-division loop.
 */
namespace GARTEBEX.Core
{
    using System;
    using System.Text;

    public static class Radix
    {
        public static string ToString(uint @base, Int32 radix, uint length = 0, char padding = '0', bool uppercase = false)
        {
            return ToString((ulong)@base, radix, length, padding, uppercase);
        }

        public static string ToString(ushort @base, Int32 radix, uint length = 0, char padding = '0', bool uppercase = false)
        {
            return ToString((ulong)@base, radix, length, padding, uppercase);
        }

        public static string ToString(ulong @base, int radix, uint length = 0, char padding = '0', bool uppercase = false)
        {
            // Maps a digit to '0'-'9' from ASCII 48, or for digits 10 and up to letters starting
            // at 'A' (65) or 'a' (97), chosen by the case flag.
            char getChar(Int32 digit, bool x)
            {
                if (digit < 10)
                    return (char)(48 + digit);

                if (x)
                    return (char)(65 + (digit - 10));

                return (char)(97 + (digit - 10));
            };

            // 1. Check if radix is between 2 and 36
            if (radix <= 1 || radix > 36)
                throw new ArgumentOutOfRangeException("radix");

            // 2. Tentative 0
            if (@base == 0)
                return "0";

            StringBuilder sb = new StringBuilder();

            // 3. Check for binary
            if (radix == 2)
            {
                // Stops at 1 so the leading bit is inserted after the loop; e.g. 6 gives 0, then
                // 1, then the leftover 1, producing "110".
                while (@base > 1)
                {
                    sb.Insert(0, (@base % 2) == 0 ? "0" : "1");
                    @base = @base / 2;
                }
                // The rest is one or zero
                sb.Insert(0, @base);
            }
            else
#pragma warning disable CS0163 // Control cannot fall through from one case label to another
                // 4. Check for decimal or hexadecimal base
                switch (radix)
            {
                case 10:
                    sb.Append(@base);
                    break;
                case 16:
                    // The X format gives uppercase hex, so the uppercase flag has no effect for
                    // radix 16.
                    sb.Append(String.Format("{0:X}", @base));
                    break;
                default:
                    // Digits come out least significant first and are prepended; e.g. 255 in radix
                    // 36 gives 3 then 7, so "73".
                    do
                    {
                        ulong digit = @base % (ulong)radix;
                        @base = @base / (ulong)radix;
                        sb.Insert(0, getChar((Int32)digit, uppercase));
                    } while (@base != 0);
                    break;
            }
#pragma warning restore CS0163 // Control cannot fall through from one case label to another

            if (length > 0)
            {
                // PadLeft only lengthens shorter results and never truncates; zero returned
                // earlier and is never padded.
                return sb.ToString().PadLeft((Int32)length, padding);
            }

            // Show the result
            return sb.ToString();
        }
    }
}
