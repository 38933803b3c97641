/*
 * Writes stakeout observations to a text file in the Apa format. The file starts with a header
 * line A and ends with a footer Z. In between, each group of points observed from one station with
 * equal corrections and weather gets a block of B, C, D, E and F lines, and every line passes
 * through IOUtility.AddCheckSumCode. Export(IFile, …) does all the writing, and the other three
 * overloads wrap it. A single point list is passed by ref through WriteCodeD and WriteCodeF into
 * AutoNumberIfInvalid, so a number given to an unnumbered name stays the same across the whole
 * file. If any exception occurs, the file is deleted and an empty list is returned.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Entity;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.DataStore.Entity.Station;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.DataStore.Entity.Survey.Stakeout;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;

namespace GARTEBEX.DataStore.IO.Survey.Stakeout
{
    #region ApaStakeoutExporter

    public sealed class ApaStakeoutExporter : IExporter<StakeoutEntityCollection>
    {
        /// <summary>
        /// When set, its surveyor, model and serial replace those of every collection's survey info
        /// in the B and C lines.
        /// </summary>
        private readonly UserInfo _overwrite;

        #region Property

        public IOFormat Format => IOFormat.Apa;

        public AngleZeroDirection HorizontalZero { get; }

        public AngleZeroDirection VerticalZero { get; }

        public InputMode Mode { get; }

        public NewLineCode NewLineCode { get; set; } = NewLineCode.CRLF;

        public char ReplaceChar { get; set; } = '_';

        /// <summary>
        /// Starts from the input mode given to the constructor. Setting it afterwards is the only
        /// way to choose NumberIfNameEmpty or AutoNumberIfInvalid.
        /// </summary>
        public ApaNameSelect NameSelect { get; set; }

        #endregion

        #region Constructor

        public ApaStakeoutExporter(
            AngleZeroDirection horizontalZero,
            AngleZeroDirection verticalZero,
            InputMode mode,
            UserInfo overwrite = null)
        {
            HorizontalZero = horizontalZero;
            VerticalZero = verticalZero;
            _overwrite = overwrite;

            // These two horizontal settings fall back to NorthZero. Any other value is kept as
            // given.
            if (horizontalZero == AngleZeroDirection.HorizontalZero || horizontalZero == AngleZeroDirection.ZenithZero)
            {
                HorizontalZero = AngleZeroDirection.NorthZero;
            }

            // Likewise, these two vertical settings fall back to ZenithZero.
            if (verticalZero == AngleZeroDirection.NorthZero || verticalZero == AngleZeroDirection.BacksightZero)
            {
                VerticalZero = AngleZeroDirection.ZenithZero;
            }

            Mode = mode;
            // Only the Number and Name modes are accepted here, and any other mode throws.
            NameSelect = mode switch
            {
                InputMode.Number => ApaNameSelect.Number,
                InputMode.Name => ApaNameSelect.Name,
                _ => throw new InvalidOperationException()
            };
        }

        #endregion

        #region Export

        public async Task<IEnumerable<FileInfo>> ExportAsync(
            FileInfo file,
            Encoding encoding,
            IEnumerable<StakeoutEntityCollection> exports)
        {
            // Task.Run moves the whole export onto a worker thread. Each IFile result is turned
            // back into a FileInfo by its FullName.
            return await Task.Run(() => Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName)));
        }

        public IEnumerable<FileInfo> Export(FileInfo file, Encoding encoding, IEnumerable<StakeoutEntityCollection> exports)
        {
            return Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName));
        }

        public async Task<IEnumerable<IFile>> ExportAsync(IFile file, Encoding encoding, IEnumerable<StakeoutEntityCollection> exports)
        {
            return await Task.Run(() => Export(file, encoding, exports));
        }

        public IEnumerable<IFile> Export(IFile file, Encoding encoding, IEnumerable<StakeoutEntityCollection> exports)
        {
            if (file == null || encoding == null || exports == null)
            {
                // The parameter name lists all three arguments because the check does not say
                // which one was null.
                throw new ArgumentNullException("file|encoding|exports");
            }

            // This list stays empty when the export fails, so an empty result is how a caller sees
            // a failure.
            var exportFiles = new List<IFile>();
            try
            {
                using (var fs = file.OpenStream())
                using (var sw = new StreamWriter(fs, encoding))
                {
                    // The list is seeded with every known point and every reserved point, so
                    // numbers made by AutoNumberIfInvalid start above all numbers already in use.
                    IList<PointEntity> pointList = PointManager.All().ToList();
                    pointList.AddRange(ProjectManager.ProjectDB.All<ReservedPointEntity>(Extensions.FindOrder.Created)
                        .ToObject<ReservedPointEntity>()
                        .Select(x => new PointEntity(x.No, x.Name)));

                    // Code A: ヘッダ情報
                    IOUtility.WriteLineAndLog(sw, IOUtility.AddCheckSumCode("A,02,,,"), NewLineCode);

                    // A collection with no measured points adds nothing between the A and Z lines.
                    foreach (var export in exports)
                    {
                        if (export.Data.Any(x => x.Measurements.Any()))
                        {
                            // Stations are taken from the latest measurement of each measured
                            // point, once per distinct id, in first-seen order.
                            foreach (var stationId in export.Data
                                .Where(x => x.Measurements.Any())
                                .Select(x => x.Measurements.Last().Station.Id).Distinct())
                            {
                                // Points whose latest measurement was taken from this station.
                                var points = export.Data.Where(x => x.Measurements.Any() && x.Measurements.Last().Station.Id == stationId).ToList();

                                // Each pass takes the first remaining point as a template and
                                // writes one B–F block for the points that match it.
                                while (points.Any())
                                {
                                    var pointFirst = points.FirstOrDefault();
                                    if (pointFirst == null)
                                    {
                                        break;
                                    }
                                    var measureFirst = pointFirst.Measurements.Last();
                                    // The scale, projection and ppm of the template's latest
                                    // measurement become the values the whole group must share.
                                    IOUtility.GetCorrections(measureFirst.Corrections, out var scale, out var projection, out var ppm);
                                    GetWeatherValues(export, measureFirst, out var commonT, out var commonPhPa, out var commonPmmPh);

                                    var sameMeasurePoints = points
                                        .Where(x =>
                                        {
                                            var ret = x.Measurements.Last();
                                            IOUtility.GetCorrections(ret.Corrections, out var evalScale, out var evalProjection, out var evalPpm);
                                            if (scale != evalScale
                                                || projection != evalProjection
                                                || ppm != evalPpm)
                                            {
                                                return false;
                                            }
                                            GetWeatherValues(export, ret, out var evalT, out var evalPhPa, out var evalPmmPh);
                                            // Pressure in mmHg is not compared, because
                                            // GetWeatherValues builds it from the same raw value
                                            // as the hPa pressure.
                                            if (commonT != evalT
                                                || commonPhPa != evalPhPa)
                                            {
                                                return false;
                                            }
                                            return true;
                                        }).ToList();
                                    // The matches are collected with ToList first, so removing
                                    // them does not change the sequence while it is being
                                    // enumerated.
                                    sameMeasurePoints.ForEach(x => points.Remove(x));

                                    // Code B: 観測情報 番号・ヘッダ情報
                                    WriteCodeB(sw, export, measureFirst);

                                    // Code C: 観測情報 補正系ヘッダ情報
                                    var surveyInfo = export.SurveyInfo;
                                    // The C line is built from a new SurveyInfoEntity that carries
                                    // the group's temperature and pressure in place of the
                                    // collection's, with the surveyor, model and serial overrides
                                    // applied.
                                    WriteCodeC(sw, new SurveyInfoEntity(surveyInfo.WeatherState, surveyInfo.WindState, commonT, commonPhPa, GetSurveyer(surveyInfo), GetModel(surveyInfo), GetSerial(surveyInfo)
                                    ), ppm);

                                    // Code D: 観測情報 設置点情報
                                    WriteCodeD(sw, export, measureFirst, sameMeasurePoints.Count(x => x.IsCompleted) + (sameMeasurePoints.Any(x => x.IsCompleted) ? 1 : 0), ref pointList);

                                    // Code E: 観測情報 SAI
                                    WriteCodeE(sw, false);

                                    // Code F: 観測情報 
                                    WriteCodeF(sw, sameMeasurePoints, ref pointList);
                                }
                            }
                        }
                    }

                    // Code Z: フッタ情報
                    IOUtility.WriteLineAndLog(sw, IOUtility.AddCheckSumCode("Z,"), NewLineCode);
                }
                // The file is recorded only after the writer and stream have been disposed without
                // an exception.
                exportFiles.Add(file);
            }
            catch (Exception e)
            {
                // The exception is logged and then swallowed, and the partly written file is
                // removed.
                Log.Write(LogLevel.Error, $"{Format} export failed.", e);
                if (file.Exists)
                {
                    file.Delete();
                }
            }
            return exportFiles;
        }

        /// <summary>
        /// Writes the collection label, model, serial, surveyor and creation date as yy/MM/dd. The
        /// measurement is only checked for null and is not otherwise used.
        /// </summary>
        private void WriteCodeB(StreamWriter sw, StakeoutEntityCollection collection, StakeoutMeasurementEntity measure)
        {
            if (collection == null || measure == null)
            {
                return;
            }

            string label = collection.Label;
            SurveyInfoEntity surveyInfo = collection.SurveyInfo;
            var modelName = GetModel(surveyInfo);
            var serial = GetSerial(surveyInfo);

            IOUtility.WriteLineAndLog(sw, IOUtility.AddCheckSumCode($"B,{label},{modelName},{serial},{GetSurveyer(surveyInfo)},{collection.Created:yy/MM/dd},"), NewLineCode);
        }

        /// <summary>
        /// Weather is written as the enum value plus one, and any result above 4 becomes 3. For
        /// example, an enum value of 4 gives 5, which is written as 3. Wind is also written as the
        /// enum value plus one, and ppm is written right-aligned in width 4 with one decimal.
        /// </summary>
        private void WriteCodeC(StreamWriter sw, SurveyInfoEntity surveyInfo, double ppm)
        {
            if (surveyInfo == null)
            {
                return;
            }

            // Temperature and pressure are rebuilt from their raw values, with the pressure read
            // as hectopascals.
            var t = new Temperature(surveyInfo.Temperature.Raw);
            var p = new Pressure(surveyInfo.Pressure.Raw, PressureUnitType.Hectopascal);
            int weather = (int)surveyInfo.WeatherState + 1;
            if (weather > 4)
            {
                weather = 3;
            }

            IOUtility.WriteLineAndLog(sw,
                IOUtility.AddCheckSumCode($"C,{weather},{(int)surveyInfo.WindState + 1},{t:F1},{p:F2},{ppm,4:F1},1,"), NewLineCode);
        }

        /// <summary>
        /// measureCount, as Export passes it, is the number of completed points plus one for the
        /// backsight line that WriteCodeF writes. For example, three completed points give 4, which
        /// is written as 004.
        /// </summary>
        private void WriteCodeD(StreamWriter sw, StakeoutEntityCollection collection, StakeoutMeasurementEntity measure, int measureCount, ref IList<PointEntity> pointList)
        {
            if (collection == null || measure == null)
            {
                return;
            }

            StationEntity setUp = measure.Station;

            string stationName;
            // WriteCodeF picks names with the same four rules, so a station and a point with equal
            // data get equal names.
            switch (NameSelect)
            {
                case ApaNameSelect.Number:
                    stationName = $"{setUp.No}"; break;
                case ApaNameSelect.Name:
                    stationName = setUp.Name; break;
                case ApaNameSelect.NumberIfNameEmpty:
                    stationName = string.IsNullOrEmpty(setUp.Name) ? $"{setUp.No}" : setUp.Name; break;
                case ApaNameSelect.AutoNumberIfInvalid:
                    stationName = AutoNumberIfInvalid(setUp.No, setUp.Name, ref pointList); break;
                default:
                    throw new InvalidOperationException();
            }
            // Characters that PointEntity rejects are replaced with ReplaceChar.
            stationName = ReplaceInvalidChar(stationName);

            var instrumentHeight = new Distance(setUp.Height);
            // These constants are joined without separators and followed by the zero-padded count.
            // For example, a count of 4 gives 9911004.
            const int horizontalAngleData = 9;
            const int verticalAngleData = 9;
            const int redSample = 1;
            const int distanceDataType = 1;

            // ヘッダ情報
            IOUtility.WriteLineAndLog(sw,
                IOUtility.AddCheckSumCode(
                    $"D,{stationName},,{instrumentHeight,6},0,{horizontalAngleData}{verticalAngleData}{redSample}{distanceDataType}{measureCount.ToString().PadLeft(3, '0')},"
                     + $"{collection.Created:HH:mm},{collection.Modified:HH:mm},"),
                NewLineCode);
        }

        /// <summary>
        /// Export always passes false, so the line it writes is E,0.
        /// </summary>
        private void WriteCodeE(StreamWriter sw, bool isSai)
        {
            string sai = isSai ? "1" : "0";
            IOUtility.WriteLineAndLog(sw, IOUtility.AddCheckSumCode($"E,{sai},"), NewLineCode);
        }

        /// <summary>
        /// Writes one backsight line before the first completed point, then one line for each
        /// completed point. A group with no completed point writes no F lines at all.
        /// </summary>
        private void WriteCodeF(StreamWriter sw, IEnumerable<StakeoutPointEntity> pointEntities, ref IList<PointEntity> pointList)
        {
            if (pointEntities == null || !pointEntities.Any())
            {
                return;
            }

            // Every point in the group shares this station, because Export groups points by the
            // station of their latest measurement.
            StationEntity stationEntity = pointEntities.First().Measurements.Last().Station;
            var stationPoint = new Point3(stationEntity.X, stationEntity.Y, stationEntity.Z);
            string pointId = string.Empty;
            Point3 backsightPoint = Point3.Empty;
            // The backsight name and coordinates come from the setup: either the known point it
            // was set up on or the reference measurement of a resection. Any other setup leaves
            // the name empty and the coordinates at Point3.Empty.
            switch (stationEntity.SetupInfo)
            {
                case SetupByPointEntity data:
                    string pointName;
                    switch (NameSelect)
                    {
                        case ApaNameSelect.Number:
                            pointName = $"{data.No}"; break;
                        case ApaNameSelect.Name:
                            pointName = data.Name; break;
                        case ApaNameSelect.NumberIfNameEmpty:
                            pointName = string.IsNullOrEmpty(data.Name) ? $"{data.No}" : data.Name; break;
                        case ApaNameSelect.AutoNumberIfInvalid:
                            pointName = AutoNumberIfInvalid(data.No, data.Name, ref pointList); break;
                        default:
                            throw new InvalidOperationException();
                    }
                    pointId = pointName;
                    backsightPoint = new Point3(data.X, data.Y, data.Z);
                    break;
                case ResectionEntity data:
                    var refMeasurement = data.Measurements.FirstOrDefault(x => x.IsReference);
                    switch (NameSelect)
                    {
                        case ApaNameSelect.Number:
                            pointName = $"{refMeasurement.No}"; break;
                        case ApaNameSelect.Name:
                            pointName = refMeasurement.Name; break;
                        case ApaNameSelect.NumberIfNameEmpty:
                            pointName = string.IsNullOrEmpty(refMeasurement.Name) ? $"{refMeasurement.No}" : refMeasurement.Name; break;
                        case ApaNameSelect.AutoNumberIfInvalid:
                            pointName = AutoNumberIfInvalid(refMeasurement.No, refMeasurement.Name, ref pointList); break;
                        default:
                            throw new InvalidOperationException();
                    }
                    pointId = pointName;
                    backsightPoint = new Point3(refMeasurement.X, refMeasurement.Y, refMeasurement.Z);
                    break;
            }

            // The backsight name is cleaned here. The names of observed points, chosen below, are
            // cleaned the same way.
            pointId = ReplaceInvalidChar(pointId);
            // Each distinct name gets a 1-based position in this list, which is written as the
            // three-digit key after r9. A repeated name reuses its key.
            IList<string> pointIds = new List<string>();
            // Makes sure the backsight line is written once, just before the first completed
            // point.
            bool isSetupPoint = true;

            foreach (var x in pointEntities)
            {
                if (!x.Measurements.Any())
                {
                    continue;
                }

                // Only the latest measurement of a point is exported, and only completed points
                // produce lines.
                var measure = x.Measurements.Last();

                // 設置点情報追加
                if (x.IsCompleted)
                {
                    if (isSetupPoint)
                    {
                        if (!pointIds.Contains(pointId))
                        {
                            pointIds.Add(pointId);
                        }

                        // 機械高はすでにセットされているので0
                        const int viewHeight = 0;
                        // The target height is 0 because the instrument height is already written
                        // on the D line.
                        var srr2 = new Distance(viewHeight);
                        string h = $"{srr2,6}";
                        // The azimuth from the station to the backsight is made positive, and NaN
                        // becomes 0. Under a NorthZero setting the azimuth is written as it is.
                        // Under any other setting HorizontalZeroOffset subtracts the azimuth from
                        // itself, so the backsight reads 0.
                        var backsightAngle = stationEntity.ToPoint3().CalcHorizontalAngle(backsightPoint).Positive();
                        if (Angle.IsNaN(backsightAngle))
                        {
                            backsightAngle = new Angle(0d, AngleUnitType.Radian);
                        }
                        backsightAngle = HorizontalZeroOffset(backsightAngle, stationPoint, backsightPoint);
                        // The backsight is treated as a level sight: π/2 when angles are counted
                        // from the zenith, 0 otherwise.
                        var levelAngle = new Angle(VerticalZero == AngleZeroDirection.ZenithZero ? Math.PI / 2 : 0d, AngleUnitType.Radian);

                        string r1, r2, stationKey;
                        r1 = $"{backsightAngle.ToDoubleString(),8:F4}";
                        r2 = $"{levelAngle.ToDoubleString(),8:F4}";
                        // The backsight name is added to the list before any point name, so its
                        // key is 001.
                        stationKey = $"{(pointIds.IndexOf(pointId) + 1).ToString().PadLeft(3, '0')}";

                        IOUtility.WriteLineAndLog(sw,
                            IOUtility.AddCheckSumCode($"F,{pointId},,{h},r9{stationKey},{r1},{r2},,,,,,000,,"), NewLineCode);
                        isSetupPoint = false;
                    }

                    // 観測点情報追加
                    {

                        // This reuses pointId for the observed point's name. The backsight name is
                        // no longer needed because isSetupPoint is already false.
                        switch (NameSelect)
                        {
                            case ApaNameSelect.Number:
                                pointId = $"{x.No}"; break;
                            case ApaNameSelect.Name:
                                pointId = x.Name; break;
                            case ApaNameSelect.NumberIfNameEmpty:
                                pointId = string.IsNullOrEmpty(x.Name) ? $"{x.No}" : x.Name; break;
                            case ApaNameSelect.AutoNumberIfInvalid:
                                pointId = AutoNumberIfInvalid(x.No, x.Name, ref pointList); break;
                            default:
                                throw new InvalidOperationException();
                        }
                        pointId = ReplaceInvalidChar(pointId);
                        if (!pointIds.Contains(pointId))
                        {
                            pointIds.Add(pointId);
                        }
                        // The target constant, in millimetres, is written with no decimals and
                        // only when a slope distance exists.
                        var srr2 = new Distance(measure.Target.Constant, DistanceUnitType.Millimeter);
                        var r1P2 = new Angle(HorizontalZeroOffset(measure.HorizontalAngle, stationPoint, backsightPoint).Raw,
                            AngleUnitType.Radian);
                        // Each angle is rebuilt in radians from the raw value of the offset angle
                        // before it is formatted.
                        var r2L3 = new Angle(VerticalZeroOffset(measure.VerticalAngle).Raw, AngleUnitType.Radian);

                        string r1 = $"{r1P2.ToDoubleString(),8:F4}";
                        string r2 = $"{r2L3.ToDoubleString(),8:F4}";
                        // Without a slope distance, both the slope field and the constant field
                        // stay empty.
                        string constant = measure.HasSlopeDistance ? $"{srr2.Disp,4:F0}" : "";
                        string h;
                        string slope = "";
                        if (measure.HasSlopeDistance)
                        {
                            var srSlope = new Distance(measure.SlopeDistance);

                            slope = $"{srSlope,8}";

                        }

                        var d = new Distance(measure.Target.Height);
                        h = $"{d,6}";

                        // Fields in order: name, empty, target height, key, horizontal angle,
                        // vertical angle, slope distance, four empty fields, 000, then the
                        // constant.
                        IOUtility.WriteLineAndLog(sw,
                            IOUtility.AddCheckSumCode($"F,{pointId},,{h},r9{(pointIds.IndexOf(pointId) + 1).ToString().PadLeft(3, '0')},{r1},{r2},{slope},,,,000,{constant},"), NewLineCode);
                    }
                }
            }
        }

        // ZeroHorizontal
        private Angle HorizontalZeroOffset(Angle horizontalAngle, Point3 station, Point3 backsight)
        {
            // Under NorthZero the angle is passed through unchanged. Otherwise it is measured from
            // the backsight: the station-to-backsight azimuth is subtracted and the result made
            // positive. For example, an azimuth of 30° and a reading of 100° give 70°.
            if (HorizontalZero == AngleZeroDirection.NorthZero)
            {
                return horizontalAngle;
            }

            var az = station.CalcHorizontalAngle(backsight).Positive();
            var ret = horizontalAngle - az;
            return ret.Positive();
        }

        // ZeroVertical
        private Angle VerticalZeroOffset(Angle verticalAngle)
        {
            // Under ZenithZero the angle is passed through unchanged. Otherwise the result is 2π
            // minus the angle plus π/2, with no further wrapping here.
            if (VerticalZero == AngleZeroDirection.ZenithZero)
            {
                return verticalAngle;
            }

            return (2 * Math.PI) - verticalAngle + Math.PI / 2;
        }

        private string GetSurveyer(SurveyInfoEntity e)
        {
            // The override replaces the surveyor as a whole whenever it is set, even if its own
            // field is empty.
            return _overwrite != null ? _overwrite.Surveyer : e.Surveyer;
        }

        private string GetModel(SurveyInfoEntity e)
        {
            return _overwrite != null ? _overwrite.Model : e.Model;
        }

        private string GetSerial(SurveyInfoEntity e)
        {
            return _overwrite != null ? _overwrite.Serial : e.Serial;
        }

        private string ReplaceInvalidChar(string name)
        {
            return PointEntity.ReplaceInvalidChar(name, ReplaceChar);
        }

        /// <summary>
        /// A positive number is used as it is. Otherwise a point that already has this name and a positive number lends
        /// its number. Failing that, a new number is taken as one more than the largest in the
        /// list, but never below 1. For example, a largest number of 41 gives 42, and an empty list
        /// gives 1. The new point is added to the list, so the same name later gets the same
        /// number.
        /// </summary>
        private static string AutoNumberIfInvalid(long no, string name, ref IList<PointEntity> pointList)
        {
            if (no > 0)
            {
                return $"{no}";
            }

            // The first point with exactly this name and a positive number supplies the number.
            if (pointList.Any(x => x.Name == name && x.No > 0))
            {
                return $"{pointList.First(x => x.Name == name && x.No > 0).No}";
            }

            var candidate = pointList.Any() ? pointList.Max(x => x.No) + 1 : 1;
            var no1 = Math.Max(candidate, 1);
            var addPoint = new PointEntity(no1, name);
            // The list is shared by ref across the whole export, so later stations and points see
            // this entry.
            pointList.Add(addPoint);
            return $"{no1}";
        }
        #endregion

        #region 補助

        /// <summary>
        /// The first WeatherCorrection on the measurement wins. Without one, the collection's
        /// survey info is used. Both pressures are built from the same raw value, tagged with
        /// different units.
        /// </summary>
        internal static void GetWeatherValues(StakeoutEntityCollection col, StakeoutMeasurementEntity m, out Temperature t, out Pressure phpa, out Pressure pmmhg)
        {
            // NaN defaults keep the out values assigned, although both branches below overwrite
            // them.
            t = Temperature.NaN;
            phpa = Pressure.NaN;
            pmmhg = Pressure.NaN;

            if (m.Corrections.Any(x => x is WeatherCorrection))
            {
                var w = m.Corrections.First(x => x is WeatherCorrection) as WeatherCorrection;
                t = new Temperature(w.LocalTemperature.Raw);
                phpa = new Pressure(w.LocalPressure.Raw, PressureUnitType.Hectopascal);
                pmmhg = new Pressure(w.LocalPressure.Raw, PressureUnitType.MillimetersOfMercury);
            }
            else
            {
                var info = col.SurveyInfo;
                t = new Temperature(info.Temperature.Raw, TemperatureUnitType.Celsius);
                phpa = new Pressure(info.Pressure.Raw, PressureUnitType.Hectopascal);
                pmmhg = new Pressure(info.Pressure.Raw, PressureUnitType.MillimetersOfMercury);
            }
        }
        #endregion
    }

    #endregion
}
