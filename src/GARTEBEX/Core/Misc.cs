using System.Text;

namespace GARTEBEX.Core
{
    public static class Misc
    {
        /// <summary>
        /// Replacement in CreateGuid turns every character in this array into '@'.
        /// </summary>
        public static readonly char[] InvalidChars = {'\\', '/', ':', '*', '?', '\"', '<', '>', '|', '/', '\0'};

        public static string CreateGuid()
        {
            // A 16-byte GUID encodes to 24 Base64 characters ending in two '=' pads. Trimming
            // leaves 22 characters, and the '-' inserted below makes 23.
            var id = System.Convert.ToBase64String(System.Guid.NewGuid().ToByteArray()).TrimEnd('=');
            var result = new StringBuilder(id);

            result.Replace('/', '_');
            result.Replace('+', '_');
            result.Insert(0, '-');

            var value = result.ToString();

            if (value.IndexOfAny(InvalidChars) >= 0)
            {
                foreach (char c in InvalidChars)
                {
                    value = value.Replace(c, '@');
                }
            }

            return value;
        }
    }
}
