/*
 * Writes stakeout measurement collections to one text file as line-oriented route-book records.
 * Each collection that has measurements becomes a /HEAD header, a /ROSEN route section, one or
 * more /KIKAI station sections and /EOP, and the file ends with /EOF. Export gathers project
 * points and reserved points into a working list, then groups each collection's points by the
 * station of their last measurement. WriteKikai splits each group again by matching correction and
 * weather values, and WriteShijunDummy and WriteShijun write the sightings. GetPoint resolves
 * point numbers through the shared list and a name-to-number map, and Export resets both at the
 * start of every call.
 */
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
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace GARTEBEX.DataStore.IO.Survey.Stakeout
{
    /// <summary>
    /// 路線計算簿用 ST.JDB(v.3.3 以降)の出力クラスを表します。
    /// </summary>
    public sealed class LegacyStakeoutExporter : IExporter<StakeoutEntityCollection>
    {
        /// <summary>
        /// When non-null, its surveyor, model and serial replace the collection's survey info
        /// values in GetSurveyer, GetModel and GetSerial.
        /// </summary>
        private readonly UserInfo _overwrite;
        /// <summary>
        /// Next number handed out in name mode. Export resets it to 1, so numbering restarts in
        /// every file.
        /// </summary>
        private int _incrementNo = 1;
        /// <summary>
        /// Maps each name to its number in name mode, so a name keeps the same number for the whole
        /// export. It is cleared together with _incrementNo.
        /// </summary>
        private readonly Dictionary<string, int> _pnoMap = new Dictionary<string, int>();

        /// <inheritdoc/>
        public IOFormat Format => IOFormat.Legacy35;

        /// <summary>
        /// 測角(水平角)の読み方向を表すので値を取得します。
        /// </summary>
        public AngleZeroDirection HorizontalZero { get; }

        /// <summary>
        /// 測角(鉛直角)の読み方向を表す値を取得します。
        /// </summary>
        public AngleZeroDirection VerticalZero { get; }

        /// <summary>
        /// 出力時の地点名称入力モードを表す値を取得します。
        /// </summary>
        public InputMode Mode { get; }

        /// <summary>
        /// 出力時の改行コードを取得または設定します。
        /// </summary>
        public NewLineCode NewLineCode { get; set; } = NewLineCode.CRLF;

        /// <summary>
        /// 地点名称の無効な文字を置換する文字を取得または設定します。
        /// </summary>
        public char ReplaceChar { get; set; } = '_';

        /// <summary>
        /// インスタンスを生成します。
        /// </summary>
        /// <param name="horizontalZero">測角(水平角)の読み方向を表す値。</param>
        /// <param name="verticalZero">測角(鉛直角)の読み方向を表す値。</param>
        /// <param name="mode">地点名称の入力モード。</param>
        /// <param name="overwrite">
        /// 上書きする調査情報、無い場合は<see langword="null"/>。
        /// </param>
        public LegacyStakeoutExporter(
            AngleZeroDirection horizontalZero,
            AngleZeroDirection verticalZero,
            InputMode mode,
            UserInfo overwrite = null
        ) {
            HorizontalZero = horizontalZero;
            VerticalZero = verticalZero;
            _overwrite = overwrite;
            // Horizontal directions given as HorizontalZero or Unknown are stored as NorthZero,
            // which HorizontalZeroOffset passes through unchanged.
            if (horizontalZero == AngleZeroDirection.HorizontalZero ||
                horizontalZero == AngleZeroDirection.Unknown
            ) {
                HorizontalZero = AngleZeroDirection.NorthZero;
            }

            // NorthZero and BacksightZero given for the vertical direction become ZenithZero.
            // Unknown is kept, and VerticalZeroOffset treats it like ZenithZero.
            if (verticalZero == AngleZeroDirection.NorthZero ||
                verticalZero == AngleZeroDirection.BacksightZero
            ) {
                VerticalZero = AngleZeroDirection.ZenithZero;
            }

            Mode = mode;
        }

        /// <inheritdoc cref="IExporter{T}.ExportAsync(FileInfo, Encoding, IEnumerable{T})"/>
        public async Task<IEnumerable<FileInfo>> ExportAsync(FileInfo file, Encoding encoding, IEnumerable<StakeoutEntityCollection> exports) =>
            await Task.Run(() => Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName)));

        /// <inheritdoc cref="IExporter{T}.Export(FileInfo, Encoding, IEnumerable{T})"/>
        public IEnumerable<FileInfo> Export(FileInfo file, Encoding encoding, IEnumerable<StakeoutEntityCollection> exports) =>
            Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName));

        /// <inheritdoc cref="IExporter{T}.ExportAsync(IFile, Encoding, IEnumerable{T})"/>
        public async Task<IEnumerable<IFile>> ExportAsync(IFile file, Encoding encoding, IEnumerable<StakeoutEntityCollection> exports) =>
            await Task.Run(() => Export(file, encoding, exports));

        /// <inheritdoc cref="IExporter{T}.Export(IFile, Encoding, IEnumerable{T})"/>
        public IEnumerable<IFile> Export(IFile file, Encoding encoding, IEnumerable<StakeoutEntityCollection> exports) {
            // All three arguments are required, and a single exception names all three.
            if (file == null || encoding == null || exports == null) {
                throw new ArgumentNullException($"{nameof(file)}|{nameof(encoding)}|{nameof(exports)}");
            }

            // Stays empty unless the whole file is written, so an empty result means the export
            // failed.
            var result = new List<IFile>();
            try {
                using (var fs = file.OpenStream()) {
                    using (var sw = new StreamWriter(fs, encoding)) {
                        // Working point list: stored points, followed by reserved points rebuilt
                        // from number and name only, so those have no coordinates. It is passed by
                        // ref down to GetPoint, which may append points to it.
                        IList<PointEntity> actualAllPoints = PointManager.All().ToList();
                        actualAllPoints.AddRange(ProjectManager.ProjectDB.All<ReservedPointEntity>(Extensions.FindOrder.Created)
                                                               .ToObject<ReservedPointEntity>()
                                                               .Select(x => new PointEntity(
                                                                   x.No,
                                                                   x.Name
                                                               )));
                        // Resetting here makes repeated calls on the same exporter number points
                        // from 1 again.
                        _incrementNo = 1;
                        _pnoMap.Clear();
                        foreach (var export in exports) {
                            // A collection whose points have no measurements at all is skipped
                            // completely and writes no header.
                            if (!export.Data.Any(x => x.Measurements.Any())) {
                                continue;
                            }

                            // header
                            IOUtility.WriteLineAndLog(sw, $"/HEAD,TUIKAI,3.3", NewLineCode);
                            // The three category lines after /HEAD are fixed text, the same for
                            // every collection.
                            IOUtility.WriteLineAndLog(sw, $"多角 ,0.5,0.5,0.5", NewLineCode);
                            IOUtility.WriteLineAndLog(sw, $"境界 ,0.5,0.5,0.5", NewLineCode);
                            IOUtility.WriteLineAndLog(sw, $"突出 ,0.5,0.5,0.5", NewLineCode);

                            // rosen
                            WriteRosen(export, sw);

                            // kikai
                            var usedStationId = export.Data.Where(x => x.Measurements.Any()).Select(x => x.Measurements.Last().Station.Id).Distinct();
                            // Each distinct station id, in order of first appearance, gets one
                            // WriteKikai call. It receives only the points whose last measurement
                            // used that station.
                            foreach (var stationId in usedStationId) {
                                var stationPoint = export.Data.Where(x => x.Measurements.Any() && x.Measurements.Last().Station.Id == stationId);
                                WriteKikai(export, stationPoint, ref actualAllPoints, sw);
                            }

                            // footer
                            IOUtility.WriteLineAndLog(sw, $"/EOP", NewLineCode);
                        }

                        // /EOF is written once, even when every collection was skipped.
                        IOUtility.WriteLineAndLog(sw, $"/EOF", NewLineCode);
                    }
                }

                // Reached only after the writer and stream are disposed, so the file has been
                // flushed before it is reported.
                result.Add(file);
            } catch (Exception ex) {
                // Exceptions are not rethrown. The error is logged, the partly written file is
                // deleted, and the empty result is returned.
                Log.Write(LogLevel.Error, $"{Format} export failed.", ex);
                if (file.Exists) {
                    file.Delete();
                }
            }

            return result;
        }

        /// <summary>
        /// Writes the route section: the collection index right-aligned to 3 characters and the
        /// label left-aligned to 12, the label again on its own line, then seven lines of empty
        /// fields. For example, index 5 with label A1 gives "  5,A1" followed by ten spaces.
        /// </summary>
        private void WriteRosen(StakeoutEntityCollection export, StreamWriter sw) {
            IOUtility.WriteLineAndLog(sw, $"/ROSEN", NewLineCode);
            var routeNo = export.Index;
            var routeName = export.Label;
            IOUtility.WriteLineAndLog(sw, $"{routeNo,3},{routeName,-12}", NewLineCode);
            IOUtility.WriteLineAndLog(sw, $"{routeName,-12}", NewLineCode);
            IOUtility.WriteLineAndLog(sw, $",,", NewLineCode);
            IOUtility.WriteLineAndLog(sw, $",,", NewLineCode);
            IOUtility.WriteLineAndLog(sw, $",,,,", NewLineCode);
            IOUtility.WriteLineAndLog(sw, $",,,,", NewLineCode);
            IOUtility.WriteLineAndLog(sw, $",,,,", NewLineCode);
            IOUtility.WriteLineAndLog(sw, $",,,,", NewLineCode);
            IOUtility.WriteLineAndLog(sw, $",,,,", NewLineCode);
        }

        /// <summary>
        /// Writes /KIKAI blocks for points that share one station and returns without output when
        /// there are no points or no list. Points are batched so that each block holds readings
        /// with equal correction and weather values.
        /// </summary>
        private void WriteKikai(
            StakeoutEntityCollection collection,
            IEnumerable<StakeoutPointEntity> measurements,
            ref IList<PointEntity> pointList,
            StreamWriter sw
        ) {
            if (measurements == null || !measurements.Any() || pointList == null) {
                return;
            }

            // The station comes from the first point's last measurement. The caller grouped the
            // points by that station's id.
            var setup = measurements.First().Measurements.Last().Station;
            var stationNo = 0L;
            var stationName = string.Empty;
            // The backsight is the setup point, or for a resection the first reference
            // measurement. With any other setup info it stays number 0 and empty name, which
            // GetPoint treats as an unnumbered point.
            if (setup.SetupInfo is SetupByPointEntity spe) {
                stationNo = spe.No;
                stationName = spe.Name;
            } else if (setup.SetupInfo is ResectionEntity re) {
                // 標定点が一つのみの場合に限りサポート
                var reMeasure = re.Measurements.FirstOrDefault(x => x.IsReference);
                stationNo = reMeasure.No;
                stationName = reMeasure.Name;
            }

            #region Prepare

            // The survey name is empty when no project is current.
            var surveyName = ProjectManager.Current != null ? ProjectManager.Current.Name : string.Empty;
            // When the station point lacks XY, coordinates are copied from the setup. A point
            // found in the list is that same list object, so later lookups also see these values.
            var sPoint = GetPoint(setup.No, setup.Name, ref pointList);
            if (!sPoint.HasXY) {
                var stationCoord = setup.ToPoint3();
                sPoint.X = stationCoord.X;
                sPoint.Y = stationCoord.Y;
                sPoint.Z = stationCoord.Z;
            }

            var bsPoint = GetPoint(stationNo, stationName, ref pointList);
            // The collection's creation and modification times are written as the date and the
            // start and end times.
            var exportStartTime = collection.Created;
            var exportEndTime = collection.Modified;
            // Copied so that each batch can be removed as it is consumed.
            var points = measurements.ToList();

            #endregion

            // Each pass takes the first remaining point as the pivot and collects every remaining
            // point with the same scale, projection, ppm, temperature and hPa pressure. The pivot
            // always matches itself, so every pass removes at least one point and the loop ends.
            // Example: if only B among A, B and C differs in ppm, the first pass takes A and C and
            // the second takes B.
            while (points.Any()) {
                var first = points.FirstOrDefault();
                if (first == null) {
                    break;
                }

                var pivot = first.Measurements.Last();
                IOUtility.GetCorrections(pivot.Corrections, out var scale, out var projection, out var ppm);
                Weather(pivot, out var temperature, out var pressurehPa, out var pressuremmHg);
                var writeData = points.Where(x => {
                                          var last = x.Measurements.Last();
                                          IOUtility.GetCorrections(last.Corrections, out var xs, out var xp, out var xppm);
                                          if (scale != xs || projection != xp || ppm != xppm) {
                                              return false;
                                          }

                                          // mmHg pressure is not part of the comparison.
                                          Weather(last, out var t, out var ph, out _);
                                          return temperature == t && pressurehPa == ph;
                                      })
                                      .ToList();
                // Points are consumed even when none in the batch is completed; such a batch
                // writes no /KIKAI block.
                writeData.ForEach(x => points.Remove(x));

                // rows
                if (writeData.Any(x => x.IsCompleted)) {
                    // kikai
                    IOUtility.WriteLineAndLog(sw, $"/KIKAI", NewLineCode);

                    // sokuten
                    WriteSokuten(sPoint, sw);
                    // The station and backsight lines include coordinates, unlike later point
                    // lines.
                    WriteSokuten(bsPoint, sw);

                    // kikai2
                    var info = collection.SurveyInfo;
                    // The overwrite, when set, replaces both values.
                    var modelValue = GetModel(info);
                    var serial = GetSerial(info);
                    var height = new Distance(setup.Height, DistanceUnitType.Meter);
                    // Line type 2: projection at width 8 with 3 decimals, instrument height at
                    // width 6 with 3 decimals, scale at width 8 with 6 decimals, then two empty
                    // fields.
                    IOUtility.WriteLineAndLog(sw, $"2,{projection,8:F3},{height,6:F3},{scale,8:F6},,", NewLineCode);

                    // cbia
                    IOUtility.WriteLineAndLog(
                        sw,
                        "B=C=P," + $"{modelValue} {serial}".TrimEnd() +
                        $",{surveyName},{GetSurveyer(info)},{modelValue},{serial}",
                        NewLineCode
                    );

                    // date, weather
                    IOUtility.WriteLineAndLog(sw, $"{exportStartTime:yyMMdd},{exportStartTime:HHmmss},{exportEndTime:HHmmss}", NewLineCode);
                    // The weather code is the weather state plus 1, plus ten times the wind state
                    // plus 1. For example, states 0 and 2 give 1 + 30 = 31. The text is looked up
                    // at the weather state plus 1, followed by temperature, mmHg, a blank field,
                    // ppm and hPa.
                    IOUtility.WriteLineAndLog(sw, $"{(int) info.WeatherState + 1 + (((int) info.WindState + 1) * 10)},{IOUtility.WeatherStr[(int) info.WeatherState + 1]}," +
                                                  $"{temperature,5:F1},{pressuremmHg,4:F0},   ,{ppm,4:F1},{pressurehPa:F2}", NewLineCode);

                    // sokuten workaround
                    var hintMeasure = writeData.First(x => x.IsCompleted);
                    // The first completed point of the batch is written as number and name only.
                    var hPoint = GetPoint(hintMeasure.No, hintMeasure.Name, ref pointList);
                    WriteSokuten(hPoint, sw, false);

                    // shijun
                    var measureCount = 1;
                    // The dummy sighting gets sequence 1. Completed points get 2, 3 and so on in
                    // list order, and skipped points use no number.
                    WriteShijunDummy(sPoint, bsPoint, writeData, measureCount++, sw);
                    foreach (var entity in writeData) {
                        if (!entity.IsCompleted) {
                            continue;
                        }

                        WriteShijun(entity, ref pointList, measureCount++, sw);
                    }

                    // end
                    IOUtility.WriteLineAndLog(sw, $"/END", NewLineCode);
                }
            }

            // Starts from the collection's survey info temperature and hPa pressure, with mmHg
            // converted from hPa. When the measurement has a WeatherCorrection, the first one's
            // local temperature and pressure are used instead.
            void Weather(StakeoutMeasurementEntity m, out Temperature t, out Pressure phpa, out Pressure pmmhg) {
                t = new Temperature(collection.SurveyInfo.Temperature, TemperatureUnitType.Celsius);
                phpa = new Pressure(collection.SurveyInfo.Pressure, PressureUnitType.Hectopascal);
                pmmhg = new Pressure(phpa, PressureUnitType.MillimetersOfMercury);
                if (m.Corrections.Any(x => x is WeatherCorrection)) {
                    var weather = m.Corrections.First(x => x is WeatherCorrection) as WeatherCorrection;
                    t = new Temperature(weather.LocalTemperature.Raw, TemperatureUnitType.Celsius);
                    phpa = new Pressure(weather.LocalPressure.Raw, PressureUnitType.Hectopascal);
                    pmmhg = new Pressure(weather.LocalPressure.Raw, PressureUnitType.MillimetersOfMercury);
                }
            }
        }

        /// <summary>
        /// Writes a backsight sighting with zero prism constant, zero distances and zero height.
        /// Its horizontal angle is computed from coordinates, and its vertical angle is fixed.
        /// </summary>
        private void WriteShijunDummy(
            PointEntity ts,
            PointEntity back,
            IEnumerable<StakeoutPointEntity> writeData,
            int measureCount,
            StreamWriter sw
        ) {
            if (ts == null || back == null) {
                return;
            }

            // The header carries the sequence number given by the caller.
            IOUtility.WriteLineAndLog(sw, $"/SHIJYUN,{measureCount}", NewLineCode);
            var index = 1;
            var prizmType = 0;
            var prizmConst = new Distance(0, DistanceUnitType.Millimeter);
            // Index 1, prism type 0 and a constant of 0 mm at width 4, followed by an empty field.
            IOUtility.WriteLineAndLog(sw, $"{index},{prizmType},{prizmConst.Disp,4:F0},", NewLineCode);
            // The backsight is written without coordinates.
            WriteSokuten(back, sw, false);
            var slopeDistance = (Distance) 0.0;
            var horizontalDistance = (Distance) 0.0;
            var dhDistance = (Distance) 0.0;
            var verticalDistance = (Distance) 0.0;
            var height = new Distance(0, DistanceUnitType.Meter);
            // WriteKikai passes 1, so this reads the first point of the batch. Its last
            // measurement supplies the station and backsight coordinates.
            var lastMeasure = writeData.ElementAt(measureCount - 1).Measurements.Last();
            var tsCoord = new Point3(lastMeasure.Station.X, lastMeasure.Station.Y, lastMeasure.Station.Z);
            // Stays Point3.Empty when the setup info is neither a point setup nor a resection.
            var blCoord = Point3.Empty;
            if (lastMeasure.Station.SetupInfo is SetupByPointEntity spe) {
                blCoord = new Point3(spe.X, spe.Y, spe.Z);
            } else if (lastMeasure.Station.SetupInfo is ResectionEntity re) {
                // 標定点が一つのみの場合に限りサポート
                var reMeasure = re.Measurements.FirstOrDefault(x => x.IsReference);
                blCoord = new Point3(reMeasure.X, reMeasure.Y, reMeasure.Z);
            }

            // Azimuth from station to backsight, made positive. If the result is NaN, 0 is used.
            var hAngle = PointExtension.CalcHorizontalAngle(tsCoord, blCoord);
            hAngle = hAngle.Positive();
            if (Angle.IsNaN(hAngle)) {
                hAngle = new Angle(0, AngleUnitType.Radian);
            }

            // when horizontal angle is north zero.
            hAngle = HorizontalZeroOffset(hAngle, tsCoord, blCoord);
            // Zenith zero, and Unknown when the caller passes it, pass readings through unchanged
            // and the dummy vertical angle is π/2; otherwise it is 0.
            var shiftZenith = VerticalZero == AngleZeroDirection.ZenithZero || VerticalZero == AngleZeroDirection.Unknown ? Math.PI / 2 : 0.0;
            var vAngle = new Angle(shiftZenith, AngleUnitType.Radian);
            // Observation line: horizontal and vertical angle, then slope, horizontal,
            // height-difference and vertical distance, then target height. The four distances and
            // the height are all zero here.
            IOUtility.WriteLineAndLog(sw, $"{hAngle.ToDoubleString(),8:F4},{vAngle.ToDoubleString(),8:F4},{slopeDistance,8:F3},{horizontalDistance,8:F3},{dhDistance,8:F3},{verticalDistance,8:F3},{height,6:F3}", NewLineCode);
            // Closing line with code 9, a blank point code and code number 0.
            IOUtility.WriteLineAndLog(sw, $"9,    ,0", NewLineCode);
        }

        /// <summary>
        /// Writes one sighting from a point's last measurement. It returns false without writing
        /// when the entity is null, has no measurements, or the list is null.
        /// </summary>
        private bool WriteShijun(
            StakeoutPointEntity entity,
            ref IList<PointEntity> pointList,
            int measureCount,
            StreamWriter sw
        ) {
            if (entity == null || !entity.Measurements.Any() || pointList == null) {
                return false;
            }

            var measure = entity.Measurements.Last();
            var setup = measure.Station;
            // Station and backsight coordinates are used only to shift the horizontal angle.
            var tsCoord = new Point3(setup.X, setup.Y, setup.Z);
            var blCoord = Point3.Empty;
            if (setup.SetupInfo is SetupByPointEntity spe) {
                blCoord = new Point3(spe.X, spe.Y, spe.Z);
            } else if (setup.SetupInfo is ResectionEntity re) {
                // 標定点が一つのみの場合に限りサポート
                var reMeasure = re.Measurements.FirstOrDefault(x => x.IsReference);
                blCoord = new Point3(reMeasure.X, reMeasure.Y, reMeasure.Z);
            }

            IOUtility.WriteLineAndLog(sw, $"/SHIJYUN,{measureCount}", NewLineCode);

            var index = 1;
            var prizmType = 0;
            // The prism constant is taken from the target in millimetres.
            var prizmConst = new Distance(measure.Target.Constant, DistanceUnitType.Millimeter);
            IOUtility.WriteLineAndLog(sw, $"{index},{prizmType},{prizmConst.Disp,4:F0},", NewLineCode);

            // GetPoint may append a new numbered point to the shared list here.
            var point = GetPoint(entity.No, entity.Name, ref pointList);
            WriteSokuten(point, sw, false);

            // Slope distance is 0 when the measurement has none. The horizontal, height-difference
            // and vertical fields are always 0.
            var slopeDistance = measure.HasSlopeDistance ? new Distance(measure.SlopeDistance, DistanceUnitType.Meter) : (Distance) 0.0;
            var horizontalDistance = (Distance) 0.0;
            var dhDistance = (Distance) 0.0;
            var verticalDistance = (Distance) 0.0;
            var height = new Distance(measure.Target.Height, DistanceUnitType.Meter);
            // The readings are converted to the north-zero and zenith-zero convention, then
            // rebuilt as radians.
            var hAngle = new Angle(HorizontalZeroOffset(measure.HorizontalAngle, tsCoord, blCoord).Raw, AngleUnitType.Radian);
            var vAngle = new Angle(VerticalZeroOffset(measure.VerticalAngle).Raw, AngleUnitType.Radian);
            IOUtility.WriteLineAndLog(sw, $"{hAngle.ToDoubleString(),8:F4},{vAngle.ToDoubleString(),8:F4},{slopeDistance,8:F3},{horizontalDistance,8:F3},{dhDistance,8:F3},{verticalDistance,8:F3},{height,6:F3}", NewLineCode);

            // The code is 1 if the horizontal angle, vertical angle or slope distance was entered
            // manually, and 9 otherwise.
            var zero = (measure.Flags.HasFlag(DataFlags.Manual_HorizontalAngle) ||
                        measure.Flags.HasFlag(DataFlags.Manual_VerticalAngle) ||
                        measure.Flags.HasFlag(DataFlags.Manual_SlopeDistance))
                ? 1
                : 9;
            // A point code that parses to 1..9999 is right-aligned at width 4, and anything else
            // is four spaces. The code number keeps only values 1..3. Examples: "2" gives "   2"
            // with 2, "250" gives " 250" with 0, and "0" or "abc" gives blanks with 0.
            var pointCode = $"{"    ",4}";
            var validCodeNo = 0;
            if (int.TryParse(point.Code, out var code)) {
                pointCode = code > 0 && code <= 9999 ? $"{code,4}" : $"{"    ",4}";
                validCodeNo = code > 0 && code <= 3 ? code : 0;
            }

            IOUtility.WriteLineAndLog(sw, $"{zero},{pointCode},{validCodeNo}", NewLineCode);
            return true;
        }

        /// <summary>
        /// Writes the number at width 5 and the name, with invalid characters replaced,
        /// left-aligned at width 16. With coordinates, X and Y are written at width 12 with 3
        /// decimals and a trailing comma, and Z follows only when present. A point without XY gets
        /// three empty fields.
        /// </summary>
        private void WriteSokuten(PointEntity coord, StreamWriter sw, bool writeCoord = true) {
            if (coord == null) {
                return;
            }

            var sb = new StringBuilder($"{coord.No,5},{ReplaceInvalidChar(coord.Name),-16}");
            if (writeCoord) {
                if (coord.HasXY) {
                    sb.Append($",{coord.X,12:F3},{coord.Y,12:F3},");
                    sb.Append(coord.HasZ ? $"{coord.Z,12:F3}" : "");
                } else {
                    sb.Append($",,,");
                }
            }

            IOUtility.WriteLineAndLog(sw, $"{sb}", NewLineCode);
        }

        /// <summary>
        /// When an overwrite is given, its value is returned even if empty. GetModel and GetSerial
        /// follow the same rule.
        /// </summary>
        private string GetSurveyer(SurveyInfoEntity e) {
            if (_overwrite != null) {
                return _overwrite.Surveyer;
            }

            return e.Surveyer;
        }

        private string GetModel(SurveyInfoEntity e) {
            if (_overwrite != null) {
                return _overwrite.Model;
            }

            return e.Model;
        }

        private string GetSerial(SurveyInfoEntity e) {
            if (_overwrite != null) {
                return _overwrite.Serial;
            }

            return e.Serial;
        }

        /// <summary>
        /// In name mode points are matched by name and numbered from _pnoMap. Otherwise they are
        /// matched by number, and unnumbered points get the next free number.
        /// </summary>
        private PointEntity GetPoint(long no, string name, ref IList<PointEntity> pointList) {
            var isNameMode = Mode == InputMode.Name;

            // find from actual
            if (pointList != null) {
                // The first match wins if the list holds duplicates.
                var result = isNameMode
                    ? pointList.FirstOrDefault(x => x.Name == name)
                    : pointList.FirstOrDefault(x => x.No == no);
                if (result != null) {
                    if (isNameMode) {
                        if (!_pnoMap.ContainsKey(name)) {
                            _pnoMap.Add(name, _incrementNo++);
                        }

                        // Overwrites the number on the list object itself, so the sequence number
                        // stays on that point for the rest of the export.
                        result.No = _pnoMap[name];
                        return result;
                    }

                    return result;
                }
            }

            // create
            if (isNameMode) {
                // name mode
                if (string.IsNullOrEmpty(name)) {
                    // An empty name becomes the text of _incrementNo + 1. For example, with
                    // _incrementNo at 4 the name is "5", and if "5" is unmapped it gets number 4.
                    name = $"{_incrementNo + 1}";
                }

                if (!_pnoMap.ContainsKey(name)) {
                    _pnoMap.Add(name, _incrementNo++);
                }

                no = _pnoMap[name];
                // Points created in name mode are not added to the list. The map alone keeps their
                // numbers stable.
                return new PointEntity(no, name);
            } else {
                // An unknown number of 0 or less becomes the list maximum plus 1, or 1 for an
                // empty list. The point is appended, so a maximum of 120 gives 121 and then 122.
                if (no <= 0) {
                    var result = new PointEntity(pointList.Any() ? pointList.Max(x => x.No) + 1 : 1, name);
                    pointList.Add(result);
                    return result;
                }

                // A positive number not found in the list gives a new point without coordinates,
                // which is not added to the list.
                return new PointEntity(no, name);
            }
        }

        /// <summary>
        /// North-zero readings pass through. Other readings have the station-to-backsight azimuth
        /// subtracted, and the result is made positive. For example, a reading of 50° with an
        /// azimuth of 20° gives 30°.
        /// </summary>
        private Angle HorizontalZeroOffset(
           Angle horizontalAngle,
           Point3 station,
           Point3 backsight
       ) {
            if (HorizontalZero == AngleZeroDirection.NorthZero) {
                return horizontalAngle;
            }

            var shift = PointExtension.CalcHorizontalAngle(station, backsight).Positive();
            return (horizontalAngle - shift).Positive();
        }

        /// <summary>
        /// The constructor maps NorthZero and BacksightZero to ZenithZero, so only other directions
        /// reach the conversion below.
        /// </summary>
        private Angle VerticalZeroOffset(Angle verticalAngle) {
            if (VerticalZero == AngleZeroDirection.ZenithZero || VerticalZero == AngleZeroDirection.Unknown) {
                return verticalAngle;
            }

            // For a reading of π/3 this gives 2π − π/3 + π/2 = 13π/6, which Angle wraps into one
            // turn as π/6.
            var zenithZeroAngle = 2 * Math.PI - verticalAngle;
            return zenithZeroAngle + Math.PI / 2;
        }

        /// <summary>
        /// Uses the configured ReplaceChar for each invalid character.
        /// </summary>
        private string ReplaceInvalidChar(string name) => PointEntity.ReplaceInvalidChar(name, ReplaceChar);
    }
}
