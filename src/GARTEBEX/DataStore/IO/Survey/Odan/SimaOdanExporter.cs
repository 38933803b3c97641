/*
 * Writes ODAN survey collections as SIMA text: a main file of L-records holding each section's
 * setups and observations and, when ExportResult is set, a second "_R" file of I-records listing
 * each section's points with horizontal and Z coordinates. Export drives everything. For each
 * section it first gathers the turning points used as setup stations or backsights into _tpLinks
 * and picks the keyin nearest the centerline as _center. The private Write*Observations methods
 * then read both fields to number stations and points, so they must run only after that step. On
 * any exception the partial files are deleted and an empty list is returned.
 */
using GARTEBEX.Core;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.DataStore.Entity.Survey.Odan;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace GARTEBEX.DataStore.IO.Survey.Odan
{
    /// <summary>
    /// Holds per-section state in instance fields that each Export call rebuilds, so one instance
    /// carries the current section's center and turning-point list between Export and its private
    /// writers.
    /// </summary>
    public sealed class SimaOdanExporter : IExporter<OdanEntityCollection>
    {
        /// <summary>
        /// A turning point's kind number is this base plus its position in _tpLinks, so the first
        /// collected turning point gets 21 and the third gets 23.
        /// </summary>
        private const int BaseTpLinkNo = 21;
        private const int PointKind_Henka = 4;
        /// <summary>
        /// Kind written for auxiliary points that are not numbered turning points.
        /// </summary>
        private const int PointKind_Hojo = 7;
        /// <summary>
        /// Default kind for every observed point, kept for wiring points and for any point that
        /// matches no other rule.
        /// </summary>
        private const int PointKind_Gai = 4;

        /// <summary>
        /// When non-null, its surveyer, model and serial replace the values of every section in the
        /// L02 record, even if they are empty.
        /// </summary>
        private readonly UserInfo _overwrite;

        /// <summary>
        /// Keyin with the smallest absolute distance in the section being written; Export sets it
        /// before any setup writer runs, and the writers give kind 1 to a station equal to it.
        /// </summary>
        private OdanPointKeyinEntity _center = null;
        /// <summary>
        /// Distinct turning points of the current section, in the order their setups appear; the
        /// list index turns into the kind number, so its order decides the numbering in L07, L09,
        /// L13, L14, L15 and L16.
        /// </summary>
        private readonly List<IOdanPointEntity> _tpLinks = new List<IOdanPointEntity>();

        /// <summary>
        /// Gets Format of this Exporter. (IOFormat.Sima)
        /// </summary>
        public IOFormat Format { get { return IOFormat.Sima; } }

        /// <summary>
        /// Gets or sets New Line Code. (Default NewLineCode.CRLF)
        /// </summary>
        public NewLineCode NewLineCode { get; set; } = NewLineCode.CRLF;

        /// <summary>
        /// Read only when building L02: HorizontalZero gives zero code 2 and every other value
        /// gives 1.
        /// </summary>
        public AngleZeroDirection VerticalZero { get; }

        /// <summary>
        /// When true, Export also creates and fills the "_R" result file beside the main file.
        /// </summary>
        public bool ExportResult { get; }

        /// <summary>
        /// Gets or sets Replacement Character. (Default "_")
        /// </summary>
        public char ReplaceChar { get; set; } = '_';

        /// <summary>
        /// Initializes a new instance of the SimaOdanExporter class.
        /// </summary>
        public SimaOdanExporter(AngleZeroDirection verticalZero, bool exportResult, UserInfo overwrite = null)
        {
            // NorthZero and BacksightZero are stored as ZenithZero; any other direction is kept as
            // given.
            VerticalZero = verticalZero;
            _overwrite = overwrite;

            if (verticalZero == AngleZeroDirection.NorthZero || verticalZero == AngleZeroDirection.BacksightZero)
                VerticalZero = AngleZeroDirection.ZenithZero;

            ExportResult = exportResult;
        }

        /// <summary>
        /// Asynchronously writes informations about ODAN data into the given file.
        /// </summary>
        /// <param name="file">Writing file.</param>
        /// <param name="encoding">Text encoding of the file.</param>
        /// <param name="exports">The objects to be written.</param>
        /// <returns>Created file information.</returns>
        /// <exception cref="ArgumentNullException">any parameters are null.</exception>
        public async Task<IEnumerable<FileInfo>> ExportAsync(FileInfo file, Encoding encoding, IEnumerable<OdanEntityCollection> exports)
        {
            // Wraps the FileInfo as a StandardFile, runs the synchronous Export on the thread
            // pool, and maps each written file back to a FileInfo by its FullName.
            return await Task.Run(() => Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName)));
        }

        /// <summary>
        /// Writes informations about ODAN data into the given file.
        /// </summary>
        /// <param name="file">Writing file.</param>
        /// <param name="encoding">Text encoding of the file.</param>
        /// <param name="exports">The objects to be written.</param>
        /// <returns>Created file information.</returns>
        /// <exception cref="ArgumentNullException">any parameters are null.</exception>
        public IEnumerable<FileInfo> Export(FileInfo file, Encoding encoding, IEnumerable<OdanEntityCollection> exports)
        {
            // Synchronous counterpart: writes through a StandardFile wrapper and turns each
            // written IFile back into a FileInfo via FullName.
            return Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName));
        }

        /// <summary>
        /// Asynchronously writes informations about ODAN data into the given file.
        /// </summary>
        /// <param name="file">Writing file.</param>
        /// <param name="encoding">Text encoding of the file.</param>
        /// <param name="exports">The objects to be written.</param>
        /// <returns>Created file information.</returns>
        /// <exception cref="ArgumentNullException">any parameters are null.</exception>
        public async Task<IEnumerable<IFile>> ExportAsync(IFile file, Encoding encoding, IEnumerable<OdanEntityCollection> exports)
        {
            // Runs the IFile-based Export on the thread pool and returns its list unchanged.
            return await Task.Run(() => Export(file, encoding, exports));
        }

        /// <summary>
        /// Writes informations about ODAN data into the given file.
        /// </summary>
        /// <param name="file">Writing file.</param>
        /// <param name="encoding">Text encoding of the file.</param>
        /// <param name="exports">The objects to be written.</param>
        /// <returns>Created file information.</returns>
        /// <exception cref="ArgumentNullException">any parameters are null.</exception>
        public IEnumerable<IFile> Export(IFile file, Encoding encoding, IEnumerable<OdanEntityCollection> exports)
        {
            // One combined exception covers all three arguments, so the message does not say which
            // one was null.
            if (file == null || encoding == null || exports == null)
                throw new ArgumentNullException("file|encoding|exports");

            var result = new List<IFile>();
            var extension = file.Extension;
            // The result name inserts "_R" before the extension, for example "road.sim" with
            // extension ".sim" becomes "road_R.sim"; the Substring assumes Name ends with
            // Extension.
            var name = file.Name.Substring(0, file.Name.Length - extension.Length) + "_R" + extension;
            // The result file is created in the same folder as the main file only when
            // ExportResult is true, and before any stream is opened, so the catch block can delete
            // it.
            var rfile = ExportResult ? file.Parent.CreateFile(name) : null;

            try
            {
                // A using statement accepts a null resource, so the result stream and writer are
                // simply null when ExportResult is false.
                using (var fs = file.OpenStream())
                using (var sw = new StreamWriter(fs, encoding))
                using (var rfs = ExportResult ? rfile.OpenStream() : null)
                using (var rsw = ExportResult ? new StreamWriter(rfs, encoding) : null)
                {
                    // Header: a comment line, G00 with the current project's name, and a start
                    // marker; the main file ends with G99.
                    sw.WriteLineAndLog("Z00,*** SIMA FORMAT ***,", NewLineCode);
                    sw.WriteLineAndLog("G00,04," + ProjectManager.Current.Name + ",", NewLineCode);
                    sw.WriteLineAndLog("Z00,---- START TO EXPORT ODAN DATA ----,", NewLineCode);

                    // Repeats the same three header lines in the result file.
                    rsw.WriteLineAndLog("Z00,*** SIMA FORMAT ***,", NewLineCode);
                    rsw.WriteLineAndLog("G00,04," + ProjectManager.Current.Name + ",", NewLineCode);
                    rsw.WriteLineAndLog("Z00,---- START TO EXPORT ODAN DATA ----,", NewLineCode);

                    foreach (var entity in exports)
                    {
                        // A collection with no sections writes nothing at all, not even its L00 or
                        // I00 line.
                        if (!entity.Sections.Any())
                            continue;

                        // L00 opens a collection with its index and label; L99 after the sections
                        // closes it.
                        sw.WriteLineAndLog($"L00,{entity.Index},{entity.Label},", NewLineCode);
                        foreach (var section in entity.Sections)
                        {
                            // Sections without keyins are skipped, because the center point is
                            // taken from the keyins and First would throw on an empty list.
                            if (!section.Keyins.Any())
                                continue;

                            // _tpLinks is rebuilt for each section so turning-point numbers
                            // restart at 21 per section.
                            _tpLinks.Clear();
                            foreach (var set in section.SetupInfos)
                            {
                                IOdanPointEntity setup = null;
                                // The point that counts for numbering is the station for Direct
                                // setups and the backsight for Indirect and Level setups; other
                                // setup types contribute nothing.
                                if (set.SetupType == OdanSetupType.Direct)
                                    setup = (set.SetupInfo as OdanSetupByDirectEntity).Station;
                                else if (set.SetupType == OdanSetupType.Indirect)
                                    setup = (set.SetupInfo as OdanSetupByIndirectEntity).Backsight;
                                else if (set.SetupType == OdanSetupType.Level)
                                    setup = (set.SetupInfo as OdanSetupByLevelEntity).Backsight;

                                // Only turning points are collected, each once, keeping the first
                                // appearance; for example backsights T1, T2, T1 give the list T1,
                                // T2, numbered 21 and 22.
                                if (setup != null && setup.PointType.HasFlag(OdanPointType.Turning) && !_tpLinks.Contains(setup))
                                    _tpLinks.Add(setup);
                            }

                            // L01
                            var no = entity.CreateName(section.AdditionalDistance);
                            // Section values are treated as centimeters when wrapped in Distance
                            // and written with three decimals.
                            var add = new Distance(section.AdditionalDistance, DistanceUnitType.Centimeter);
                            // OrderBy is stable, so among keyins with equal absolute distance the
                            // first in Keyins order wins; distances -300, 50 and 120 pick the
                            // keyin at 50.
                            _center = section.Keyins.OrderBy(x => x.Distance.Abs()).First();
                            var top = new Distance(_center.Height, DistanceUnitType.Centimeter);
                            // Bottom is top plus pile length; a height of 1250 with a pile length
                            // of 80 gives 1330.
                            var bottom = new Distance(_center.Height + _center.PileLength, DistanceUnitType.Centimeter);
                            var cross = new Distance(_center.Distance, DistanceUnitType.Centimeter);
                            // L01 holds name, added distance, top, bottom, cross distance and a
                            // fixed 1.
                            sw.WriteLineAndLog($"L01,{no},{add:F3},{top:F3},{bottom:F3},{cross:F3},1,", NewLineCode);

                            // L02
                            var surveyer = GetSurveyer(section.SurveyInfo);
                            var model = GetModel(section.SurveyInfo);
                            var serial = GetSerial(section.SurveyInfo);
                            // Zero code is 2 for HorizontalZero and 1 for anything else; the
                            // constructor has already folded NorthZero and BacksightZero into
                            // ZenithZero.
                            var zero = VerticalZero == AngleZeroDirection.HorizontalZero ? 2 : 1;
                            // L02 leaves its first four fields empty and ends with the creation
                            // date as two-digit year, month and day.
                            sw.WriteLineAndLog($"L02,,,,,{model},{serial},{zero},{surveyer},{section.Created:yy/MM/dd},", NewLineCode);

                            // L03
                            int temperature = (int)section.SurveyInfo.WeatherState + 1;
                            int wind = (int)section.SurveyInfo.WindState + 1;
                            var ptemp = new Temperature(section.SurveyInfo.Temperature, TemperatureUnitType.Celsius);
                            var ppress = new Pressure(section.SurveyInfo.Pressure, PressureUnitType.Hectopascal);
                            // Weather and wind are written as their enum value plus one, so a
                            // state with value 0 becomes 1; temperature has one decimal and
                            // pressure two, followed by a fixed 2.
                            sw.WriteLineAndLog($"L03,{temperature},{wind},{ptemp:F1},{ppress:F2},2,", NewLineCode);

                            // Setups are written in their stored order, each writer emitting its
                            // station line followed by its observations; setups of any other type
                            // are skipped.
                            foreach (var param in section.SetupInfos)
                            {
                                if (param.SetupType == OdanSetupType.Direct)
                                    WriteDirectObservations(sw, param);
                                else if (param.SetupType == OdanSetupType.Indirect)
                                    WriteIndirectObservations(sw, param);
                                else if (param.SetupType == OdanSetupType.Level)
                                    WriteLevelObservations(sw, param);
                            }

                            // L19 closes each section inside the collection.
                            sw.WriteLineAndLog("L19,", NewLineCode);
                        }
                        sw.WriteLineAndLog("L99,", NewLineCode);

                        // A second pass over the same sections writes the result file; it finds
                        // the center again into a local variable instead of using _center.
                        rsw.WriteLineAndLog($"I00,{entity.Index},{entity.Label},", NewLineCode);
                        foreach (var section in entity.Sections)
                        {
                            if (!section.Keyins.Any())
                                continue;

                            var no = entity.CreateName(section.AdditionalDistance);
                            var add = new Distance(section.AdditionalDistance, DistanceUnitType.Centimeter);
                            var center = section.Keyins.OrderBy(x => x.Distance.Abs()).First();
                            var top = new Distance(center.Height, DistanceUnitType.Centimeter);
                            var bottom = new Distance(center.Height + center.PileLength, DistanceUnitType.Centimeter);
                            // I01 repeats the L01 fields without the cross distance.
                            rsw.WriteLineAndLog($"I01,{no},{add:F3},{top:F3},{bottom:F3},", NewLineCode);

                            // Builds one ordered point list: the right-side list, with each
                            // left-side point not already in it inserted before its predecessor's
                            // position.
                            var rights = section.Sort(OdanPointDirection.Right, true).ToList();
                            var lefts = section.Sort(OdanPointDirection.Left, true).ToList();
                            for (int i = 0; i < lefts.Count; i++)
                            {
                                if (rights.Contains(lefts[i]))
                                    continue;

                                if (i == 0)
                                    rights.Insert(0, lefts[i]);
                                else
                                {
                                    // Each new left point goes one slot before the spot of the
                                    // previous left point, clamped to 0. With rights [C, R1] and
                                    // lefts [C, L1], C is skipped and L1 lands at index 0, giving
                                    // [L1, C, R1].
                                    var index = rights.IndexOf(lefts[i - 1]) - 1;
                                    if (index < 0) index = 0;
                                    rights.Insert(index, lefts[i]);
                                }
                            }

                            foreach (var point in rights)
                            {
                                // X is written as the offset and Z as the height of each point,
                                // both treated as centimeters.
                                var p3 = point.ToPoint3();
                                var x = new Distance(p3.X, DistanceUnitType.Centimeter);
                                var y = new Distance(p3.Z, DistanceUnitType.Centimeter);
                                rsw.WriteLineAndLog($"I02,{ReplaceInvalidChar(point.Name)},{x:F3},{y:F3},", NewLineCode);
                            }
                        }
                    }
                    // The result file is closed once, after all collections, with I99 and G99.
                    rsw.WriteLineAndLog("I99,", NewLineCode);
                    rsw.WriteLineAndLog("G99,", NewLineCode);

                    sw.WriteLineAndLog("G99,", NewLineCode);
                }

                // Files are added only after all writers are disposed without error, so a failed
                // export returns an empty list.
                result.Add(file);
                if (ExportResult) result.Add(rfile);
            }
            catch (Exception ex)
            {
                // Any failure, including a missing measurement or a setup of an unexpected class,
                // is logged and both partial files are removed instead of being rethrown.
                Log.Write(LogLevel.Error, $"{Format} export failed.", ex);
                if (file.Exists) file.Delete();
                if (ExportResult && rfile.Exists) rfile.Delete();
            }

            return result;
        }


        /// <summary>
        /// Writes one L09 line for a level observation, using only its last measurement.
        /// </summary>
        private void WriteLevelObservation(StreamWriter sw, OdanPointLevelEntity obsLevel)
        {
            int kind = PointKind_Gai;
            // The Turning rule applies only to points present in _tpLinks; any other turning point
            // falls through to the Wiring and Auxiliary checks, and a point matching none of them
            // keeps kind 4.
            if (obsLevel.PointType.HasFlag(OdanPointType.Turning) && _tpLinks.Contains(obsLevel))
                kind = _tpLinks.IndexOf(obsLevel) + BaseTpLinkNo;
            else if (obsLevel.PointType.HasFlag(OdanPointType.Wiring))
                kind = PointKind_Gai;
            else if (obsLevel.PointType.HasFlag(OdanPointType.Auxiliary))
                kind = PointKind_Hojo;

            // Right side is 2 and every other direction is 1.
            int direction = obsLevel.Direction == OdanPointDirection.Right ? 2 : 1;
            // Last throws on an empty measurement list, which the catch in Export turns into a
            // failed export.
            var last = obsLevel.Measurements.Last();
            var hd = new Distance(last.HorizontalDistance, DistanceUnitType.Centimeter);
            var vd = new Distance(last.VerticalDistance, DistanceUnitType.Centimeter);
            var dist = new Distance(obsLevel.PileLength, DistanceUnitType.Centimeter);
            string name = ReplaceInvalidChar(obsLevel.Name);
            string memo = ReplaceInvalidChar(obsLevel.Memo);
            int continuas = obsLevel.IsContinuas ? 1 : 0;
            // Auxiliary points get type 2 and all others get 1, independent of the kind chosen
            // above.
            int type = obsLevel.PointType.HasFlag(OdanPointType.Auxiliary) ? 2 : 1;
            // L09 holds kind, direction, horizontal and vertical distance, pile length, name,
            // memo, the continuation flag and the type.
            sw.WriteLineAndLog($"L09,{kind},{direction},{hd:F3},{vd:F3},{dist:F3},{name},{memo},{continuas},{type},", NewLineCode);
        }

        /// <summary>
        /// Writes one L16 line for a pole observation; the kind and type rules match the level
        /// writer, but no pile length is written.
        /// </summary>
        private void WritePoleObservation(StreamWriter sw, OdanPointPoleEntity obsPole)
        {
            int kind = PointKind_Gai;
            if (obsPole.PointType.HasFlag(OdanPointType.Turning) && _tpLinks.Contains(obsPole))
                kind = _tpLinks.IndexOf(obsPole) + BaseTpLinkNo;
            else if (obsPole.PointType.HasFlag(OdanPointType.Wiring))
                kind = PointKind_Gai;
            else if (obsPole.PointType.HasFlag(OdanPointType.Auxiliary))
                kind = PointKind_Hojo;

            int direction = obsPole.Direction == OdanPointDirection.Right ? 2 : 1;
            var last = obsPole.Measurements.Last();
            var hd = new Distance(last.HorizontalDistance, DistanceUnitType.Centimeter);
            var vd = new Distance(last.VerticalDistance, DistanceUnitType.Centimeter);
            string name = ReplaceInvalidChar(obsPole.Name);
            string memo = ReplaceInvalidChar(obsPole.Memo);
            int continuas = obsPole.IsContinuas ? 1 : 0;
            int type = obsPole.PointType.HasFlag(OdanPointType.Auxiliary) ? 2 : 1;
            sw.WriteLineAndLog($"L16,{kind},{direction},{hd:F3},{vd:F3},{name},{memo},{continuas},{type},", NewLineCode);
        }

        /// <summary>
        /// Writes one L15 line for a total station observation from its last measurement: slope
        /// distance, both angles, target height and pile length.
        /// </summary>
        private void WriteTotalStationObservation(StreamWriter sw, OdanPointTotalStationEntity obsTs)
        {
            int kind = PointKind_Gai;
            if (obsTs.PointType.HasFlag(OdanPointType.Turning) && _tpLinks.Contains(obsTs))
                kind = _tpLinks.IndexOf(obsTs) + BaseTpLinkNo;
            else if (obsTs.PointType.HasFlag(OdanPointType.Wiring))
                kind = PointKind_Gai;
            else if (obsTs.PointType.HasFlag(OdanPointType.Auxiliary))
                kind = PointKind_Hojo;

            int direction = obsTs.Direction == OdanPointDirection.Right ? 2 : 1;
            var last = obsTs.Measurements.Last();
            var sd = new Distance(last.SlopeDistance, DistanceUnitType.Centimeter);
            var ha = new Angle(last.HorizontalAngle, AngleUnitType.Radian);
            var va = new Angle(last.VerticalAngle, AngleUnitType.Radian);
            var th = new Distance(last.Target.Height, DistanceUnitType.Centimeter);
            var dist = new Distance(obsTs.PileLength, DistanceUnitType.Centimeter);
            string name = ReplaceInvalidChar(obsTs.Name);
            string memo = ReplaceInvalidChar(obsTs.Memo);
            int continuas = obsTs.IsContinuas ? 1 : 0;
            int type = obsTs.PointType.HasFlag(OdanPointType.Auxiliary) ? 2 : 1;
            sw.WriteLineAndLog($"L15,{kind},{direction},{sd:F3},{ha.ToDoubleString():F4},{va.ToDoubleString():F4},{th:F3},{dist:F3},{name},{memo},{continuas},{type},", NewLineCode);
        }

        /// <summary>
        /// Writes the L07 line for a level setup, followed by its level and pole observations; a
        /// setup without a backsight writes nothing, not even its observations.
        /// </summary>
        private void WriteLevelObservations(StreamWriter sw, OdanStationSetupEntity param)
        {
            var setup = param.SetupInfo as OdanSetupByLevelEntity;
            if (setup.Backsight == null)
                return;

            int kind = 0;
            // The station kind is 1 for the section center, 3 for any other keyin, and otherwise
            // 21 plus the backsight's position in _tpLinks.
            if (setup.Backsight.Equals(_center))
                kind = 1;
            else if (setup.Backsight is OdanPointKeyinEntity)
                kind = 3;
            else
                kind = _tpLinks.IndexOf(setup.Backsight) + BaseTpLinkNo;

            // Depth, bottom and offset stay NaN unless the backsight is a keyin, since only keyins
            // carry pile length and distance.
            var stationD = new Distance(double.NaN, DistanceUnitType.Centimeter);
            var stationT = new Distance(setup.Height, DistanceUnitType.Centimeter);
            var stationB = new Distance(double.NaN, DistanceUnitType.Centimeter);
            var stationA = new Distance(double.NaN, DistanceUnitType.Centimeter);
            if (kind == 1)
            {
                // Fields come from the center: depth is pile length plus height, bottom is the
                // pile length and offset is the cross distance.
                stationD = new Distance(_center.PileLength + _center.Height, DistanceUnitType.Centimeter);
                stationB = new Distance(_center.PileLength, DistanceUnitType.Centimeter);
                stationA = new Distance(_center.Distance, DistanceUnitType.Centimeter);
            }
            else if (kind == 3)
            {
                var tentity = (setup.Backsight as OdanPointKeyinEntity);
                stationD = new Distance(tentity.PileLength + tentity.Height, DistanceUnitType.Centimeter);
                stationB = new Distance(tentity.PileLength, DistanceUnitType.Centimeter);
                stationA = new Distance(tentity.Distance, DistanceUnitType.Centimeter);
            }
            // L07 holds kind, backsight name, depth, instrument height, bottom, offset and a fixed
            // 1.
            sw.WriteLineAndLog($"L07,{kind},{ReplaceInvalidChar(setup.Backsight.Name)},{stationD:F3},{stationT:F3},{stationB:F3},{stationA:F3},1,",
                               NewLineCode);

            // Only Level and Pole observations are written here; total station observations under
            // a level setup are skipped.
            foreach (var obs in param.Observations)
            {
                if (obs.ObservationType == OdanObservationType.Level)
                    WriteLevelObservation(sw, obs as OdanPointLevelEntity);
                else if (obs.ObservationType == OdanObservationType.Pole)
                    WritePoleObservation(sw, obs as OdanPointPoleEntity);
            }
        }

        /// <summary>
        /// Writes the L14 line for an indirect setup, built from the backsight and its single
        /// measurement, followed by its total station and pole observations.
        /// </summary>
        private void WriteIndirectObservations(StreamWriter sw, OdanStationSetupEntity param)
        {
            var setup = param.SetupInfo as OdanSetupByIndirectEntity;
            if (setup.Backsight == null)
                return;

            int kind = 0;
            if (setup.Backsight.Equals(_center))
                kind = 1;
            else if (setup.Backsight is OdanPointKeyinEntity)
                kind = 3;
            else
                kind = _tpLinks.IndexOf(setup.Backsight) + BaseTpLinkNo;

            // The setup measurement supplies slope distance, both angles and target height; the
            // keyin fields follow the same kind rules as the other setup writers.
            var measurement = setup.Measurement;
            var stationD = new Distance(double.NaN, DistanceUnitType.Centimeter);
            var stationS = new Distance(measurement.SlopeDistance, DistanceUnitType.Centimeter);
            var stationH = new Angle(measurement.HorizontalAngle, AngleUnitType.Radian);
            var stationV = new Angle(measurement.VerticalAngle, AngleUnitType.Radian);
            var stationT = new Distance(measurement.Target.Height, DistanceUnitType.Centimeter);
            var stationB = new Distance(double.NaN, DistanceUnitType.Centimeter);
            var stationA = new Distance(double.NaN, DistanceUnitType.Centimeter);
            if (kind == 1)
            {
                stationD = new Distance(_center.PileLength + _center.Height, DistanceUnitType.Centimeter);
                stationB = new Distance(_center.PileLength, DistanceUnitType.Centimeter);
                stationA = new Distance(_center.Distance, DistanceUnitType.Centimeter);
            }
            else if (kind == 3)
            {
                var tentity = (setup.Backsight as OdanPointKeyinEntity);
                stationD = new Distance(tentity.PileLength + tentity.Height, DistanceUnitType.Centimeter);
                stationB = new Distance(tentity.PileLength, DistanceUnitType.Centimeter);
                stationA = new Distance(tentity.Distance, DistanceUnitType.Centimeter);
            }
            // L14 holds kind, backsight name, depth, slope distance, horizontal and vertical
            // angle, target height, bottom, offset and a fixed 1.
            sw.WriteLineAndLog($"L14,{kind},{ReplaceInvalidChar(setup.Backsight.Name)},{stationD:F3},{stationS:F3},{stationH.ToDoubleString():F4},{stationV.ToDoubleString():F4},{stationT:F3},{stationB:F3},{stationA:F3},1,",
                               NewLineCode);

            foreach (var obs in param.Observations)
            {
                if (obs.ObservationType == OdanObservationType.TotalStation)
                    WriteTotalStationObservation(sw, obs as OdanPointTotalStationEntity);
                else if (obs.ObservationType == OdanObservationType.Pole)
                    WritePoleObservation(sw, obs as OdanPointPoleEntity);
            }
        }

        /// <summary>
        /// Writes the L13 line for a direct setup, where the instrument stands on the station point
        /// itself, followed by its total station and pole observations.
        /// </summary>
        private void WriteDirectObservations(StreamWriter sw, OdanStationSetupEntity param)
        {
            var setup = param.SetupInfo as OdanSetupByDirectEntity;
            if (setup.Station == null)
                return;

            int kind = 0;
            if (setup.Station.Equals(_center))
                kind = 1;
            else if (setup.Station is OdanPointKeyinEntity)
                kind = 3;
            else
                kind = _tpLinks.IndexOf(setup.Station) + BaseTpLinkNo;

            var stationD = new Distance(double.NaN, DistanceUnitType.Centimeter);
            // Height here is the setup's own height, written in the second distance field.
            var stationT = new Distance(setup.Height, DistanceUnitType.Centimeter);
            var stationB = new Distance(double.NaN, DistanceUnitType.Centimeter);
            var stationA = new Distance(double.NaN, DistanceUnitType.Centimeter);
            if (kind == 1)
            {
                stationD = new Distance(_center.PileLength + _center.Height, DistanceUnitType.Centimeter);
                stationB = new Distance(_center.PileLength, DistanceUnitType.Centimeter);
                stationA = new Distance(_center.Distance, DistanceUnitType.Centimeter);
            }
            else if (kind == 3)
            {
                var tentity = (setup.Station as OdanPointKeyinEntity);
                stationD = new Distance(tentity.PileLength + tentity.Height, DistanceUnitType.Centimeter);
                stationB = new Distance(tentity.PileLength, DistanceUnitType.Centimeter);
                stationA = new Distance(tentity.Distance, DistanceUnitType.Centimeter);
            }
            sw.WriteLineAndLog($"L13,{kind},{ReplaceInvalidChar(setup.Station.Name)},{stationD:F3},{stationT:F3},{stationB:F3},{stationA:F3},1,",
                               NewLineCode);

            foreach (var obs in param.Observations)
            {
                if (obs.ObservationType == OdanObservationType.TotalStation)
                    WriteTotalStationObservation(sw, obs as OdanPointTotalStationEntity);
                else if (obs.ObservationType == OdanObservationType.Pole)
                    WritePoleObservation(sw, obs as OdanPointPoleEntity);
            }
        }

        /// <summary>
        /// Section value unless an overwrite UserInfo was given in the constructor.
        /// </summary>
        private string GetSurveyer(SurveyInfoEntity e)
        {
            if (_overwrite != null)
                return _overwrite.Surveyer;
            return e.Surveyer;
        }

        /// <summary>
        /// Model from the overwrite when present, otherwise from the section's survey info.
        /// </summary>
        private string GetModel(SurveyInfoEntity e)
        {
            if (_overwrite != null)
                return _overwrite.Model;
            return e.Model;
        }

        /// <summary>
        /// Serial from the overwrite when present, otherwise from the section's survey info.
        /// </summary>
        private string GetSerial(SurveyInfoEntity e)
        {
            if (_overwrite != null)
                return _overwrite.Serial;
            return e.Serial;
        }

        /// <summary>
        /// Returns 5π/2 minus the raw angle, since ang2 + (-2·ang2) is -ang2; an input of 0 gives
        /// 5π/2 and π/2 gives 2π, and the result is not brought back into one turn.
        /// </summary>
        public Angle VerticalConvert(Angle ang)
        {
            var ang2 = ang.Raw;
            return new Angle(ang2 + (-ang2 * 2) + Math.PI * 5 / 2, AngleUnitType.Radian);
        }

        /// <summary>
        /// Cleans names and memos through the shared PointEntity helper, using ReplaceChar as the
        /// substitute.
        /// </summary>
        private string ReplaceInvalidChar(string name)
        {
            return Entity.Point.PointEntity.ReplaceInvalidChar(name, ReplaceChar);
        }
    }
}
