/*
 * Renders bytes, from an array or a stream, as hex text and parses hex text back into bytes. The
 * array and stream formatters each take a separator and a per-byte prefix, and the shorter
 * overloads only pick defaults and pass through to them. Each byte is written as two lowercase
 * digits.
 */
namespace Messages
{
    using System;
    using System.IO;
    using System.Text;

    internal class HexConverter
    {
        /// <summary>
        /// The private constructor keeps the class from being instantiated, so it is used only
        /// through its static members.
        /// </summary>
        private HexConverter()
        {
        }

        public static bool IsHexPrefixed(string id)
        {
            // Matches "0x" and "0X" alike; a null id throws, since StartsWith is called on it
            // directly.
            return id.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
        }

        public static string ToHexString(byte[] buffer)
        {
            // Example: {0x0A, 0xFF} gives "0x0a 0xff".
            return ToHexStringSeparated(buffer, " ", "0x");
        }

        public static string ToHexStringRange(byte[] buffer, int start, int length)
        {
            // No prefix is used here: start 1 and length 2 over {0x01, 0x02, 0x03} give "02 03".
            return ToHexStringFormatted(buffer, " ", string.Empty, start, length);
        }

        public static string ToHexStringSeparated(byte[] buffer, string sep, string prefix)
        {
            if (buffer == null)
            {
                return string.Empty;
            }
            return ToHexStringFormatted(buffer, sep, prefix, 0, buffer.Length);
        }

        public static string ToHexStringFormatted(byte[] buffer, string sep, string prefix, int start, int length)
        {
            if ((buffer == null) || (buffer.Length == 0))
            {
                return string.Empty;
            }
            // When the range runs past the end, length becomes the whole buffer size, and the
            // loop's start < buffer.Length check stops output at the last byte.
            if ((start + length) > buffer.Length)
            {
                length = buffer.Length;
            }
            // Presizes for length entries of prefix plus two digits, joined by length - 1
            // separators: 3 bytes with " " and "0x" need 3*4 + 2 = 14 chars, exactly "0x01 0x02
            // 0x03". Math.Max keeps the capacity from going negative when length is 0.
            StringBuilder builder = new StringBuilder(Math.Max(0, (length * (2 + prefix.Length)) + (sep.Length * (length - 1))));

            for (int i = 0; (i < length) && (start < buffer.Length); i++, start++)
            {
                byte num2 = buffer[start];
                // The separator goes before every entry but the first; each entry adds at least
                // two chars, so a non-empty builder means an entry is already written.
                if (builder.Length > 0)
                {
                    builder.Append(sep);
                }
                builder.Append(prefix + num2.ToString("x2"));
            }
            return builder.ToString();
        }

        public static string StreamToHexString(Stream stream)
        {
            if ((stream == null) || (stream.Length == 0L))
            {
                return string.Empty;
            }
            // The stream length is cast to int, and the whole stream is dumped with space
            // separators and no prefix.
            return StreamToHexStringFormatted(stream, " ", string.Empty, 0, (int)stream.Length);
        }

        public static string StreamToHexStringFormatted(Stream stream, string sep, string prefix, int offset, int length)
        {
            if ((stream == null) || (stream.Length == 0L))
            {
                return string.Empty;
            }
            StringBuilder builder = new StringBuilder();
            // Seeks from the beginning, so the stream's current position is ignored, and it is
            // left just after the last byte read.
            stream.Seek(offset, SeekOrigin.Begin);
            for (int i = 0; i < length; i++)
            {
                try
                {
                    int num2 = stream.ReadByte();
                    // ReadByte returns -1 at end of stream, which ends the dump early with
                    // whatever was read.
                    if (num2 == -1)
                    {
                        break;
                    }
                    if (builder.Length > 0)
                    {
                        builder.Append(sep);
                    }
                    builder.Append(prefix + num2.ToString("x2"));
                }
                catch (Exception)
                {
                    // Any read failure also ends the loop quietly and returns the bytes gathered
                    // so far.
                    break;
                }
            }
            return builder.ToString();
        }

        public static byte[] ParseHex(string hexstr)
        {
            byte[] buffer;
            // Splitting on these delimiters strips "0x" prefixes and separators; empty entries are
            // dropped, so input with no digits gives null.
            string[] strArray = hexstr.Split(new string[] { " ", "0x", ",", "-", "_" }, StringSplitOptions.RemoveEmptyEntries);
            if ((strArray == null) || (strArray.Length == 0))
            {
                return null;
            }
            // The first token decides the mode: longer than two digits means all tokens are joined
            // into one packed digit string; otherwise each token is one byte.
            if (strArray[0].Length > 2)
            {
                string packed = string.Concat(strArray);
                if ((packed.Length % 2) != 0)
                {
                    // Odd digit counts get a leading zero: "0x1A2B3" packs to "01A2B3", giving
                    // {0x01, 0x2A, 0xB3}.
                    packed = "0" + packed;
                }
                int length = packed.Length / 2;
                byte[] buffer2 = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    buffer2[i] = Convert.ToByte(packed.Substring(i * 2, 2), 0x10);
                }
                return buffer2;
            }
            buffer = new byte[strArray.Length];
            for (int j = 0; j < strArray.Length; j++)
            {
                // Per-token mode: "0x1 0x22" gives {0x01, 0x22}. A later token over two digits,
                // like "234" in "1 234", exceeds a byte and Convert.ToByte throws
                // OverflowException; non-hex text throws FormatException.
                buffer[j] = Convert.ToByte(strArray[j], 0x10);
            }
            return buffer;
        }
    }
}
