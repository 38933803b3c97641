using System;

namespace ExtensionClasses
{
    // 文字列の拡張クラス
    public static class StringExtensionClass
    {
        /// <summary>
        /// 文字列の部分文字列を抽出します。（バイト指定）
        /// </summary>
        /// <param name="text">元の文字列</param>
        /// <param name="startIndex">取得開始位置</param>
        /// <returns>部分文字列</returns>
        public static string SubstringByte(this string text, int startIndex)
        {
            // The length is the remaining byte count from startIndex. For example, a 10-byte
            // string with startIndex 4 takes 6 bytes.
            return SubstringByte(text, startIndex, text.GetByteCount() - startIndex);
        }

        /// <summary>
        /// 文字列の部分文字列を抽出します。（バイト指定）
        /// </summary>
        /// <param name="text">元の文字列</param>
        /// <param name="startIndex">取得開始位置</param>
        /// <param name="length">取得数</param>
        /// <returns>部分文字列</returns>
        public static string SubstringByte(this string text, int startIndex, int length)
        {
            System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift-JIS");
            // Byte positions refer to the Shift-JIS encoding of text, not to its UTF-16 chars.
            byte[] barray = enc.GetBytes(text);
            string moji = String.Empty;
            if (length == 0)
                return moji;

            // A final byte that is the first half of a double-byte character is dropped and a
            // half-width space takes its place, so the result still spans length bytes.
            if (IsLeadByteAt(barray, startIndex + length - 1))
            {
                // 文字の半分を取得しようとした場合は半角スペースで埋める
                moji = enc.GetString(barray, startIndex, length - 1) + " ";
            }
            else
            {
                moji = enc.GetString(barray, startIndex, length);
            }
            return moji;
        }

        /// <summary>
        /// バイト数を取得します。
        /// </summary>
        /// <param name="text">文字列</param>
        /// <returns>バイト数</returns>
        public static int GetByteCount(this string text)
        {
            var enc = System.Text.Encoding.GetEncoding("Shift_JIS");
            return enc.GetByteCount(text);
        }

        private static bool IsLeadByteAt(byte[] barray, int index)
        {
            bool isLead(byte b) => (b >= 0x81 && b <= 0x9f) || (b >= 0xe0 && b <= 0xfc);
            int i = 0;
            while (i < index)
            {
                i += isLead(barray[i]) ? 2 : 1;
            }
            return isLead(barray[index]) && i == index;
        }

        /// <summary>
        /// 指定したバイト数に満たない場合、右側を任意の文字で埋めた文字列を返します。
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="length">バイト数</param>
        /// <param name="c">文字</param>
        /// <returns>文字列</returns>
        public static string PadRightByte(this string text, int length, char c)
        {
            var enc = System.Text.Encoding.GetEncoding("Shift-JIS");
            byte[] barray = enc.GetBytes(text);

            string str;
            if (barray.Length >= length)
            {
                // If the cut would end on the first half of a double-byte character, that byte is
                // dropped and c is appended. The result stays at length bytes as long as c encodes
                // to one byte.
                if (IsLeadByteAt(barray, length - 1))
                {
                    // 文字の半分を取得しようとした場合は指定文字で埋める
                    str = enc.GetString(barray, 0, length - 1) + c.ToString();
                }
                else
                {
                    str = enc.GetString(barray, 0, length);
                }
            }
            else
            {
                str = text;
                // Padding adds one c per missing byte, counted from the encoded size rather than
                // the char count. For example, "abc" with length 5 and '*' gives "abc**".
                for (long i = barray.Length; i < length; i++)
                    str += c.ToString();
            }
            return str;
        }

        /// <summary>
        /// 指定したバイト数に満たない場合、左側を任意の文字で埋めた文字列を返します。
        /// </summary>
        /// <param name="text">文字列</param>
        /// <param name="length">バイト数</param>
        /// <param name="c">文字</param>
        /// <returns>文字列</returns>
        public static string PadLeftByte(this string text, int length, char c)
        {
            var enc = System.Text.Encoding.GetEncoding("Shift-JIS");
            byte[] barray = enc.GetBytes(text);

            string str;
            if (barray.Length >= length)
            {
                // Here the filler goes on the left while the text is still cut from the start. For
                // example, a 3-byte cut ending on a first-half byte gives c plus the first 2
                // bytes.
                if (IsLeadByteAt(barray, length - 1))
                {
                    // 文字の半分を取得しようとした場合は指定文字で埋める
                    str = c.ToString() + enc.GetString(barray, 0, length - 1);
                }
                else
                {
                    str = enc.GetString(barray, 0, length);
                }
            }
            else
            {
                str = text;
                // Each c is prepended, so "abc" with length 5 and '*' gives "**abc".
                for (long i = barray.Length; i < length; i++)
                    str = c.ToString() + str;
            }
            return str;
        }
    }
}
