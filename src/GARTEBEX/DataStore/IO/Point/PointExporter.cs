/*
 * Writes point entities as text in one of three layouts (Apa, Csv or Sima), chosen by the Format
 * given to the constructor. Export dispatches on Format to a private writer. Each writer opens the
 * file's stream, writes lines through IOUtility.WriteLineAndLog with NewLineCode, and returns
 * true; Export then returns a one-element list holding the file. Coordinates go through
 * ToDistanceString, and names through ReplaceInvalidChar with ReplaceChar. Z is written only when
 * Is3D is set and the point has Z. The async overloads run the same synchronous export on the
 * thread pool.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;

namespace GARTEBEX.DataStore.IO.Point
{
    public sealed class PointExporter : IExporter<PointEntity>
    {
        /// <summary>
        /// Writes an "A" header record, one "G" record per point and a "Z" trailer. AddCheckSum
        /// appends a checksum field to each record.
        /// </summary>
        private bool ExportApa(IFile file, Encoding encoding, IEnumerable<PointEntity> exports)
        {
            if (file == null || encoding == null || exports == null)
            {
                throw new ArgumentNullException(nameof(file) + "|" + nameof(encoding) + "|" + nameof(exports));
            }
            
            using (var stream = file.OpenStream())
            using (var sw = new StreamWriter(stream, encoding))
            {
                // el is a separate mutable list that AutoNumberIfInvalid extends with the numbers
                // it assigns, so those numbers carry over to later points. The loop below
                // enumerates exports a second time.
                IList<PointEntity> el = exports.ToList();
                IOUtility.WriteLineAndLog(sw, AddCheckSum("A,02,,,", encoding), NewLineCode);
                foreach (var p in exports)
                {
                    string name;
                    switch (ApaNameSelect)
                    {
                        case ApaNameSelect.Number:
                            name = string.Format("{0}", p.No);
                            break;
                        case ApaNameSelect.Name:
                            name = p.Name;
                            break;
                        case ApaNameSelect.NumberIfNameEmpty:
                            name = string.IsNullOrEmpty(p.Name) ? string.Format("{0}", p.No) : p.Name;
                            break;
                        case ApaNameSelect.AutoNumberIfInvalid:
                            name = AutoNumberIfInvalid(p.No, p.Name, ref el);
                            break;
                        default:
                            throw new InvalidOperationException();
                    }
                    // A null name becomes an empty field rather than the text "null".
                    name = ReplaceInvalidChar(name) ?? "";
                    var x = ToDistanceString(p.X);
                    var y = ToDistanceString(p.Y);
                    var z = "";
                    if (Is3D && p.HasZ)
                    {
                        z = ToDistanceString(p.Z);
                    }

                    // Coordinates are right-aligned in 12-character fields, so a missing Z or NaN
                    // value becomes 12 spaces. The checksum covers the whole record up to and
                    // including its last comma.
                    IOUtility.WriteLineAndLog(sw, AddCheckSum($"G,{name},{x,12},{y,12},{z,12},", encoding), NewLineCode);
                }
                IOUtility.WriteLineAndLog(sw, AddCheckSum("Z,", encoding), NewLineCode);
                return true;
            }
        }

        private static string AddCheckSum(string val, Encoding encoding)
        {
            return val + GetCheckSum(val, encoding) + ",";
        }

        /// <summary>
        /// Keeps a running byte sum reduced mod 64 and adds 32, so the result is a character from
        /// 32 (space) to 95. Byte overflow in sum += wraps mod 256, which is a multiple of 64, so
        /// the mod-64 result is unaffected. Example in ASCII: for "Z,", 90 % 64 = 26, then (26 +
        /// 44) % 64 = 6, giving char 38 '&amp;', so AddCheckSum returns "Z,&amp;,".
        /// </summary>
        private static string GetCheckSum(string val, Encoding encoding)
        {
            var bytes = encoding.GetBytes(val);
            byte sum = 0;
            for (int i = 0, len = bytes.Length; i < len; i++)
            {
                sum += bytes[i];
                sum %= 64;
            }

            return ((char)(sum + 32)).ToString();
        }

        /// <summary>
        /// Points with a positive number keep it. An unnumbered name reuses the number of the first
        /// listed point with the same name and a positive number. Otherwise the name gets max number + 1, never below 1,
        /// and is added to the list so later repeats of that name get the same number.
        /// </summary>
        private static string AutoNumberIfInvalid(long no, string name, ref IList<PointEntity> pointList)
        {
            if (no > 0)
            {
                return string.Format("{0}", no);
            }

            if (pointList.Any(x => x.Name == name && x.No > 0))
            {
                return string.Format("{0}", pointList.First(x => x.Name == name && x.No > 0).No);
            }

            // Example: with listed numbers 3 and 7 the result is 8. An empty list gives 1. A list
            // whose highest number is -5 gives -4, which is raised to 1.
            var maxNo = Math.Max(pointList.Any() ? pointList.Max(x => x.No) + 1 : 1, 1);
            var p = new PointEntity(maxNo, name);
            pointList.Add(p);

            return string.Format("{0}", maxNo);
        }

        /// <summary>
        /// Writes no header or trailer, only one line per point without a trailing comma. Number
        /// mode puts the point number first, and Name mode leaves that column out.
        /// </summary>
        private bool ExportCsv(IFile file, Encoding encoding, IEnumerable<PointEntity> exports)
        {
            if (file == null || encoding == null || exports == null)
            {
                throw new ArgumentNullException(nameof(file) + "|" + nameof(encoding) + "|" + nameof(exports));
            }

            using (var stream = file.OpenStream())
            using (var sw = new StreamWriter(stream, encoding))
            {
                foreach (var p in exports)
                {
                    var no = string.Format("{0}", p.No);
                    var name = ReplaceInvalidChar(p.Name) ?? "";
                    var x = ToDistanceString(p.X);
                    var y = ToDistanceString(p.Y);
                    var z = "";
                    if (Is3D && p.HasZ)
                    {
                        z = ToDistanceString(p.Z);
                    }

                    if (Mode == InputMode.Number)
                    {
                        IOUtility.WriteLineAndLog(sw, $"{no},{name},{x,12},{y,12},{z,12}", NewLineCode);
                    }
                    else
                    {
                        IOUtility.WriteLineAndLog(sw, $"{name},{x,12},{y,12},{z,12}", NewLineCode);
                    }
                }

                return true;
            }
        }
        public IOFormat Format { get; }
        public InputMode Mode { get; }
        /// <summary>
        /// Only ExportApa reads this. The constructor sets it from the mode, and callers may change
        /// it afterwards.
        /// </summary>
        public ApaNameSelect ApaNameSelect { get; set; }
        public NewLineCode NewLineCode { get; set; } = NewLineCode.CRLF;
        public bool Is3D { get; set; } = true;
        public char ReplaceChar { get; set; } = '_';

        public PointExporter(IOFormat format, InputMode mode)
        {
            Format = format;
            Mode = mode;
            // Any mode other than Number or Name makes construction throw, so every exporter
            // instance has one of those two modes.
            ApaNameSelect = mode == InputMode.Number ? ApaNameSelect.Number : mode == InputMode.Name ? ApaNameSelect.Name : throw new InvalidOperationException();
        }

        /// <summary>
        /// Wraps the FileInfo in a StandardFile, then maps each returned IFile back to a FileInfo
        /// through its FullName.
        /// </summary>
        public async Task<IEnumerable<FileInfo>> ExportAsync(FileInfo file, Encoding encoding, IEnumerable<PointEntity> exports)
        {
            return await Task.Run(() => Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName)));
        }
        public IEnumerable<FileInfo> Export(FileInfo file, Encoding encoding, IEnumerable<PointEntity> exports)
        {
            return Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName));
        }
        public async Task<IEnumerable<IFile>> ExportAsync(IFile file, Encoding encoding, IEnumerable<PointEntity> exports )
        {
            return await Task.Run(() => Export(file, encoding, exports));
        }
        /// <summary>
        /// Each writer shown either returns true or throws, so in practice the empty-list branch is
        /// reached only if a writer reports failure by returning false.
        /// </summary>
        public IEnumerable<IFile> Export(IFile file, Encoding encoding ,	IEnumerable<PointEntity> exports)
        {
            bool result;
            switch (Format)
            {
                case IOFormat.Apa:
                    result = ExportApa(file, encoding, exports);
                    break;
                case IOFormat.Csv:
                    result = ExportCsv(file, encoding, exports);
                    break;
                case IOFormat.Sima:
                    result = ExportSima(file, encoding, exports);
                    break;
                default:
                    // Reached for any IOFormat value without a writer, before the file is opened.
                    throw new NotSupportedException($"Format '{Format}' is not supported.");
            }

            if (!result)
            {
                return new List<IFile>();
            }

            return new List<IFile>
            {
                file
            };
        }

        private string ReplaceInvalidChar(string name)
        {
            return PointEntity.ReplaceInvalidChar(name, ReplaceChar);
        }

        /// <summary>
        /// A NaN distance becomes an empty string, which leaves a blank, padded column instead of
        /// the text "NaN".
        /// </summary>
        private string ToDistanceString(Distance d)
        {
            if (Distance.IsNaN(d))
            {
                return string.Empty;
            }

            // Formats the value through a Distance built with the meter unit.
            return string.Format("{0}", new Distance(d, DistanceUnitType.Meter));
        }

        /// <summary>
        /// Writes fixed "Z00"/"G00"/"Z01"/"A00" header lines, one "A01" record per point, then
        /// "A99" and "G99" trailers. No checksums are added.
        /// </summary>
        private bool ExportSima(IFile file, Encoding encoding, IEnumerable<PointEntity> exports)
        {
            if (file == null || encoding == null || exports == null)
            {
                throw new ArgumentNullException(nameof(file) + "|" + nameof(encoding) + "|" + nameof(exports));
            }

            using (var stream = file.OpenStream())
            using (var sw = new StreamWriter(stream, encoding))
            {
                IOUtility.WriteLineAndLog(sw, "Z00,*** SIMA FORMAT ***,", NewLineCode);
                // The current project's name is written as it is, without ReplaceInvalidChar, and
                // ProjectManager.Current must be set before the export.
                IOUtility.WriteLineAndLog(sw, "G00,04," + ProjectManager.Current.Name + ",", NewLineCode);
                IOUtility.WriteLineAndLog(sw, "Z00,---- START TO EXPORT COORDINATES DATA ----,", NewLineCode);
                IOUtility.WriteLineAndLog(sw, "Z01,2,", NewLineCode);
                IOUtility.WriteLineAndLog(sw, "A00,", NewLineCode);
                // In Name mode the exported numbers run 1, 2, 3… in output order and ignore p.No.
                // In Number mode p.No is written unchanged.
                long no2 = 1;
                foreach (var p in exports)
                {
                    var no = string.Format("{0}", p.No);
                    if (Mode == InputMode.Name)
                    {
                        no = string.Format("{0}", no2++);
                    }

                    var name = ReplaceInvalidChar(p.Name) ?? "";
                    var x = ToDistanceString(p.X);
                    var y = ToDistanceString(p.Y);
                    var z = "";
                    if (Is3D && p.HasZ)
                    {
                        z = ToDistanceString(p.Z);
                    }

                    // The number is right-aligned in 5 characters and the name left-aligned in 16.
                    // Longer values are not cut, so they widen the record.
                    IOUtility.WriteLineAndLog(sw, $"A01,{no,5},{name,-16},{x,12},{y,12},{z,12},", NewLineCode);
                }
                IOUtility.WriteLineAndLog(sw, "A99,", NewLineCode);
                IOUtility.WriteLineAndLog(sw, "G99,", NewLineCode);
                return true;
            }
        }
    }
}
