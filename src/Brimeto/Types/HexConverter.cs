/*
 * Static helpers for hex text. They format bytes, from an array or from a stream, as two-digit
 * lowercase hex with a chosen separator and prefix, and they parse such text back into a byte
 * array. The array overloads all end in the five-parameter array ToString. The stream overloads
 * end in the stream version, which seeks to the start index and reads one byte at a time. The
 * private constructor leaves the class usable only through its static members.
 */
using System;
using System.IO;
using System.Text;

namespace Brimeto.Types
{
    class HexConverter
    {
        #region private CTOR
        private HexConverter() { }
        #endregion


        #region public method
        /// <summary>
        /// Bewerten, ob ein String als Hex angegeben wird
        /// </summary>
        /// <param name="val">Testwert</param>
        /// <returns>true, wenn als Hex angegeben, andernfalls false</returns>
        public static bool IsHexString(string val)
        {
            // Checks only the prefix, ignoring case, so "0X1F" also counts; the digits after it
            // are not checked.
            return val.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
        } 
        #endregion

        #region
        //
        // toString-Methoden für verschiedene Datentypen
        //
        public static string ToString(byte[] bytes)
        {
            // Default format: {0x01, 0xAB} gives "0x01 0xab".
            return ToString(bytes, " ", "0x");
        }

        public static string ToString(byte[] bytes, int index, int count)
        {
            // No prefix: index 1 and count 2 on {1, 2, 3} give "02 03".
            return ToString(bytes, " ", string.Empty, index, count);
        }

        public static string ToString(byte[] bytes, string separator, string prefix)
        {
            if (bytes == null)
                return string.Empty;
            return ToString(bytes, separator, prefix, 0, bytes.Length);
        }

        public static string ToString(byte[] bytes, string separator, string prefix, int index, int count)
        {
            int myCount = 0;
            int myIndex = index;

            if (bytes == null || bytes.Length == 0)
                return string.Empty;

            // When the range runs past the end, count becomes the full length, and the loop also
            // stops at the array end. Index 2 with count 5 on four bytes therefore yields two
            // bytes.
            if ((index + count) > (bytes.Length))
                count = bytes.Length;

            // Capacity estimate: each byte takes two digits plus the prefix, with one separator
            // between neighbours. Math.Max keeps it at zero when count is zero, where the
            // separator term turns negative.
            StringBuilder sb = new StringBuilder(Math.Max(0, count * (2 + prefix.Length) + (separator.Length * (count - 1))));
            while (myCount < count && myIndex < bytes.Length)
            {
                byte b = bytes[myIndex];
                // The separator goes before every byte except the first, so the text has no
                // trailing separator.
                if (sb.Length > 0)
                    sb.Append(separator);
                sb.Append(prefix + b.ToString("x2"));
                ++myCount;
                ++myIndex;
            }

            return sb.ToString();
        }

        public static string ToString(Stream stream)
        {
            if (stream == null || stream.Length == 0)
                return string.Empty;

            // Formats the whole stream from position 0, with spaces and no prefix.
            return ToString(stream, " ", string.Empty, 0, (int)stream.Length);
        }

        /// <summary>
        /// Kovertiert einen Stream in einen formatierten String
        /// </summary>
        /// <param name="stream">Eingabestream</param>
        /// <param name="separator">Trennzeichen der Bytewerte</param>
        /// <param name="prefix">Hex-Prefix</param>
        /// <param name="index">Startwert im Stream</param>
        /// <param name="count">Anzahl zu konvertierender Bytewerte</param>
        /// <returns>Formatierter String</returns>
        public static string ToString(Stream stream, string separator, string prefix, int index, int count)
        {
            int myCount = 0;
            if (stream == null || stream.Length == 0)
                return string.Empty;

            StringBuilder sb = new StringBuilder();
            // Seek and Length need a seekable stream. The stream is left positioned after the last
            // byte read.
            stream.Seek(index, SeekOrigin.Begin);
            while (myCount < count)
            {
                try
                {
                    int myByte = stream.ReadByte();
                    // End of stream ends the output early, so a count beyond the end yields only
                    // the bytes present.
                    if (myByte == -1)
                        break;

                    if (sb.Length > 0)
                        sb.Append(separator);
                    sb.Append(prefix + myByte.ToString("x2"));
                }
                catch (Exception)
                {
                    // A read failure also ends the loop, returning whatever was formatted before
                    // it.
                    break;
                }
                ++myCount;
            }

            return sb.ToString();
        } 
        #endregion

        #region GetBytes()
        /// <summary>
        /// Versucht den String als formatierten String zu interpretieren und den enthaltenen ByteStream zurückzugeben
        /// </summary>
        /// <param name="input">Eingabe-String</param>
        /// <returns>Ausgabe-String</returns>
        public static byte[] GetBytes(string input)
        {
            // Splits on spaces, "0x", commas, dashes and underscores. "0x01 0x02" gives ["01",
            // "02"] and "0102" gives ["0102"]. The "0x" split is case-sensitive.
            string[] bparts = input.Split(new string[] { " ", "0x", ",", "-", "_" }, StringSplitOptions.RemoveEmptyEntries);
            // The loop runs once, over bparts alone, and returns on that pass whenever bparts has
            // any tokens.
            foreach (string[] sa in new string[][] { bparts })
                if ((sa != null) && (sa.Length > 0))
                {
                    // When the first token is longer than two characters, all tokens are joined
                    // and read as digit pairs. "0102 03" gives "010203", which gives {1, 2, 3}. A
                    // final odd digit is dropped by the halving of the length.
                    if (sa[0].Length > 2)
                    {
                        string hex = string.Concat(sa);
                        int len = (hex.Length / 2);
                        byte[] data = new byte[len];
                        string val;
                        for (int i = 0; i < len; i++)
                        {
                            if (i == 0)
                                data = new byte[len];
                            val = hex.Substring(i * 2, 2);
                            data[i] = Convert.ToByte(val, 16);
                        }
                        return data;
                    }
                    else
                    {
                        // Otherwise each token is one byte, so "1,a,ff" gives {0x01, 0x0a, 0xff}.
                        // Convert.ToByte throws on a token that is not hex or is above ff.
                        byte[] data = new byte[sa.Length];

                        for (int i = 0; i < sa.Length; i++)
                        {
                            if (i == 0)
                                data = new byte[sa.Length];
                            data[i] = Convert.ToByte(sa[i], 16);
                        }

                        return data;
                    }
                }
            // Reached when the input has no tokens, for example only separators.
            return null;
        } 
        #endregion
    }
}
