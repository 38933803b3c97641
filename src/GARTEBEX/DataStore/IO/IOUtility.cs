using System.Collections.Generic;
using System.IO;
using System.Text;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Correction;

namespace GARTEBEX.DataStore.IO
{
    /// <summary>
    /// Helpers shared by the exporters.
    /// </summary>
    public static class IOUtility
    {
        /// <summary>
        /// Weather names indexed by WeatherState + 1; index 0 is the blank for no weather.
        /// </summary>
        public static readonly string[] WeatherStr = { "", "晴", "曇", "雨", "雪", "霧" };

        /// <summary>
        /// Writes <paramref name="line"/> followed by the chosen line ending, and logs it.
        /// </summary>
        public static void WriteLineAndLog(this StreamWriter sw, string line, NewLineCode newLineCode)
        {
            sw.Write(line);
            switch (newLineCode)
            {
                case NewLineCode.LF: sw.Write("\n"); break;
                case NewLineCode.CR: sw.Write("\r"); break;
                default: sw.Write("\r\n"); break;
            }
            Log.Write(LogLevel.Trace, line);
        }

        /// <summary>
        /// Appends the check character and a comma: the encoded bytes summed modulo 64, plus 32.
        /// For example "A,02,,," becomes "A,02,,,3,".
        /// </summary>
        public static string AddCheckSumCode(string value)
        {
            var sum = 0;
            foreach (var b in Encoding.Default.GetBytes(value))
            {
                sum = (sum + b) % 64;
            }
            return value + (char)(sum + 32) + ",";
        }

        /// <summary>
        /// Reads the scale factor (1 when absent), the projection elevation (0 when absent) and the
        /// weather ppm (0 when absent) from the corrections; the last of each type wins.
        /// </summary>
        public static void GetCorrections(IEnumerable<ITSCorrection> corrections, out double scaleFactor, out double projection, out double ppm)
        {
            scaleFactor = 1d;
            projection = 0d;
            ppm = 0d;
            foreach (var correction in corrections)
            {
                switch (correction)
                {
                    case ScaleCorrection scale: scaleFactor = scale.Coefficient; break;
                    case ProjectionCorrection prj: projection = prj.Coefficient; break;
                    case WeatherCorrection weather: ppm = weather.Coefficient; break;
                }
            }
        }
    }
}
