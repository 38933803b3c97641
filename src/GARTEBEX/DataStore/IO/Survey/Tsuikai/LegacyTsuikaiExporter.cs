/*
 * Writes one or more traverse collections into a single text file as tagged blocks. Export reads
 * the project's registered and reserved points, then for each collection with usable setups writes
 * a /HEAD, the condition lines, a /ROSEN block, one /KIKAI block per setup and a closing /EOP;
 * /EOF ends the file. The fields _writeRosen, _incrementNo and _pnoMap are shared across these
 * helpers during one Export call, so the helpers are meant to run only from inside Export.
 * GetPoint turns point numbers or names into coordinates, and WriteShijun writes one measurement
 * sighting per block.
 */
namespace GARTEBEX.DataStore.IO.Survey.Tsuikai
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading.Tasks;
    using DataStore.Computation;
    using DataStore.Entity.Point;
    using DataStore.Entity.Setting;
    using DataStore.Entity.Survey;
    using GARTEBEX.Core;
    using GARTEBEX.Model.Raw;
    using GARTEBEX.Model.Unit;
    using DataStore.Entity.Survey.Tsuikai;
    using Computation.Survey.Tsuikai;
    using DataStore.Computation.Survey.Tsuikai;

    /// <summary>
    /// Legacy file exporter for layout
    /// </summary>
    public sealed class LegacyTsuikaiExporter : IExporter<TsuikaiEntityCollection>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LegacyTsuikaiExporter"/> class.
        /// </summary>
        /// <param name="verticalZero">0 direction of vertical angle.</param>
        /// <param name="mode">input item.</param>
        /// <param name="overwrite">overwrite serial or model</param>
        public LegacyTsuikaiExporter(AngleZeroDirection verticalZero, InputMode mode, UserInfo overwrite = null)
        {
            // The value stored here is replaced below for two of the zero directions, so
            // VerticalZero never holds NorthZero or BacksightZero after construction.
            this.VerticalZero = verticalZero;
            _overwrite = overwrite;

            // To the zenith direction
            if (verticalZero == AngleZeroDirection.NorthZero || verticalZero == AngleZeroDirection.BacksightZero)
            {
                // Neither of these has any meaning for vertical angles, so both fall back to
                // zenith zero. This means VerticalZeroOffset passes their angles through
                // unchanged.
                this.VerticalZero = AngleZeroDirection.ZenithZero;
            }

            this.Mode = mode;
        }

        /// <summary>
        /// Gets a format of export file.
        /// </summary>
        public IOFormat Format => IOFormat.Legacy35;

        /// <summary>
        /// Gets a <see cref="NewLineCode"/> value that show whether line code which separate lines.
        /// </summary>
        public NewLineCode NewLineCode { get; set; } = NewLineCode.CRLF;

        /// <summary>
        ///     Gets 0 direction of vertical angle.
        /// </summary>
        public AngleZeroDirection VerticalZero { get; }

        /// <summary>
        ///     Gets a name line point or data codeline point mode input type.
        /// </summary>
        public InputMode Mode { get; }

        /// <summary>
        /// Gets or sets replace character.
        /// </summary>
        public char ReplaceChar { get; set; } = '_';

        /// <summary>
        /// Whether traverse information to exist has been checked.
        /// </summary>
        private bool _writeRosen = false;

        /// <summary>
        /// olverwrite
        /// </summary>
        private readonly UserInfo _overwrite;

        /// <summary>
        /// 新規PNo. 作成用カウンタ
        /// </summary>
        private int _incrementNo = 1;

        /// <summary>
        /// Pnoマッピング
        /// </summary>
        private readonly Dictionary<string, int> _pnoMap = new Dictionary<string, int>();

        /// <summary>
        ///     Legacy file exporter for layout async
        /// </summary>
        /// <param name="file">export file.</param>
        /// <param name="encoding">character encoding.</param>
        /// <param name="exports">list of <see cref="TsuikaiEntityCollection"/></param>
        /// <returns>Task.</returns>
        public async Task<IEnumerable<FileInfo>> ExportAsync(
            FileInfo file,
            Encoding encoding,
            IEnumerable<TsuikaiEntityCollection> exports)
        {
            // Runs the synchronous IFile export on a thread-pool task, then maps each written file
            // back to a FileInfo by its full path.
            return await Task.Run(() => this
                .Export(new StandardFile(file), encoding, exports)
                .Select(x => new FileInfo(x.FullName)));
        }

        /// <summary>
        ///     Legacy file exporter for layout
        /// </summary>
        /// <param name="file">export file.</param>
        /// <param name="encoding">character encoding.</param>
        /// <param name="exports">list of <see cref="TsuikaiEntityCollection"/></param>
        /// <returns>completed export file infomation.</returns>
        public IEnumerable<FileInfo> Export(
            FileInfo file,
            Encoding encoding,
            IEnumerable<TsuikaiEntityCollection> exports)
        {
            // Wraps the FileInfo so that both public entry points share the single IFile
            // implementation below.
            return this.Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName));
        }

        /// <summary>
        ///     Legacy file exporter for layout async
        /// </summary>
        /// <param name="file">export file.</param>
        /// <param name="encoding">character encoding.</param>
        /// <param name="exports">list of <see cref="TsuikaiEntityCollection"/></param>
        /// <returns>completed export file infomation.</returns>
        public async Task<IEnumerable<IFile>> ExportAsync(
            IFile file,
            Encoding encoding,
            IEnumerable<TsuikaiEntityCollection> exports)
        {
            // Only moves the blocking export onto a thread-pool task. Errors are still handled
            // inside Export, so the task completes with an empty list instead of faulting.
            return await Task.Run(() => this.Export(file, encoding, exports));
        }

        /// <summary>
        ///     Legacy file exporter for layout
        /// </summary>
        /// <param name="file">export file.</param>
        /// <param name="encoding">character encoding.</param>
        /// <param name="exports">list of <see cref="TsuikaiEntityCollection"/></param>
        /// <returns>completed export file infomation.</returns>
        public IEnumerable<IFile> Export(
            IFile file,
            Encoding encoding,
            IEnumerable<TsuikaiEntityCollection> exports)
        {
            if (file == null || encoding == null || exports == null)
            {
                throw new ArgumentNullException("file|encoding|exports");
            }

            // The list receives the file only after the whole file is written. Callers can test
            // for an empty result to detect failure.
            List<IFile> result = new List<IFile>();
            try
            {
                using (Stream stream = file.OpenStream())
                {
                    using (StreamWriter sw = new StreamWriter(stream, encoding))
                    {
                        // Points are searched by GetPoint in list order: registered points come
                        // first, then reserved points are appended as number/name entries without
                        // coordinates. A reserved point with the same number or name as a
                        // registered one is therefore never found.
                        IList<PointEntity> pointList = PointManager.All().ToList();
                        pointList.AddRange(ProjectManager.ProjectDB.All<ReservedPointEntity>(Extensions.FindOrder.Created)
                            .ToObject<ReservedPointEntity>().Select(
                            x => new PointEntity(x.No, x.Name)));

                        // Resets the name-to-number mapping so that each Export call numbers names
                        // from 1 again. Without this reset, a reused exporter would carry numbers
                        // over from a previous file.
                        _incrementNo = 1;
                        _pnoMap.Clear();
                        foreach (TsuikaiEntityCollection export in exports)
                        {
                            List<TsuikaiEntity> dataList = new List<TsuikaiEntity>();
                            foreach (TsuikaiEntity data in export.Data)
                            {
                                // A setup is written only when it has a station, a backsight and
                                // at least one observation. WriteKikai and GetMeasurementList
                                // dereference all three without further checks.
                                if (data.Station != null && data.Backsight != null &&
                                    data.Observations.Any())
                                {
                                    dataList.Add(data);
                                }
                            }

                            // A collection with no usable setups produces no /HEAD…/EOP section at
                            // all. An export with nothing usable still yields a file containing
                            // only /EOF.
                            if (dataList.Any())
                            {
                                // Traverse
                                this._writeRosen = false;
                                if (null != export.TraverseInfo)
                                {
                                    var traverse = export.TraverseInfo;
                                    // Full traverse output requires start, backsight and end
                                    // points that each carry XY coordinates. Any one missing
                                    // switches the header to TUIKAI, and WriteRosen then writes
                                    // placeholder lines.
                                    _writeRosen = traverse.HasStartPoint && traverse.HasBacksightPoint && traverse.HasEndPoint &&
                                        traverse.StartPoint.HasXY && traverse.BacksightPoint.HasXY && traverse.EndPoint.HasXY;
                                }

                                string roseiMark = _writeRosen ? "ROSEN" : "TUIKAI";
                                // _writeRosen must be set before this header and before
                                // WriteRosen. Both read it, and it is reset for every collection.
                                IOUtility.WriteLineAndLog(sw, $"/HEAD,{roseiMark},3.3", this.NewLineCode);

                                // jouken
                                this.WriteJoken(export.Conditions, sw);

                                // The /ROSEN block always precedes the /KIKAI blocks. Name-mode
                                // numbers handed out by GetPoint here are therefore assigned
                                // first.
                                this.WriteRosen(export, ref pointList, sw);
                                foreach (TsuikaiEntity data in dataList)
                                {
                                    this.WriteKikai(data, ref pointList, sw);
                                }

                                // Closes the section for this collection. Skipped collections get
                                // neither a header nor this marker.
                                IOUtility.WriteLineAndLog(sw, "/EOP", this.NewLineCode);
                            }
                        }

                        // Written even when no collection produced output.
                        IOUtility.WriteLineAndLog(sw, "/EOF", this.NewLineCode);
                    }
                }

                // This line is reached only if every write above succeeded.
                result.Add(file);
            }
            catch (Exception ex)
            {
                // Every exception is swallowed after logging. The partial file is deleted, so the
                // caller sees only an empty result list.
                Log.Write(
                    LogLevel.Error,
                    $"{this.Format} export failed.",
                    ex);
                if (file.Exists)
                {
                    file.Delete();
                }
            }

            return result;
        }

        /// <summary>
        /// Write Joken
        /// </summary>
        private void WriteJoken(IEnumerable<TsuikaiCondition> conditions, StreamWriter sw)
        {
            // Null conditions write no lines, and the file goes straight from /HEAD to /ROSEN.
            if (conditions == null) return;

            // Joken
            foreach (var cond in conditions)
            {
                // Point types other than the three mapped below leave this empty, and their
                // condition is not written.
                var typeString = string.Empty;
                switch (cond.PointType)
                {
                    case TsuikaiPointType.Takaku:
                        typeString = "多角";
                        break;
                    case TsuikaiPointType.Kyokai:
                        typeString = "境界";
                        break;
                    case TsuikaiPointType.Tsukidashi:
                        typeString = "突出";
                        break;
                }

                if (!string.IsNullOrEmpty(typeString))
                {
                    // A count of zero is written as 0.5; any other count is cut to its
                    // whole-number part. For example, 0 gives "0.5" and 2 gives "2.0". The line
                    // order is horizontal, distance, then vertical, which differs from the order
                    // of the declarations.
                    double horiCount = cond.HorizontalCount == 0 ? 0.5 : (int) cond.HorizontalCount;
                    double zenthCount = cond.VerticalCount == 0 ? 0.5 : (int) cond.VerticalCount;
                    double distCount = cond.DistanceCount == 0 ? 0.5 : (int)cond.DistanceCount;

                    // The space before the first comma is part of the written text.
                    IOUtility.WriteLineAndLog(sw,
                        $"{typeString} ,{horiCount:F1},{distCount:F1},{zenthCount:F1}", this.NewLineCode);
                }
            }   // end foreach
        }


        /// <summary>
        /// ROSEN情報を書き込む
        /// </summary>
        /// <param name="export">対象データ</param>
        /// <param name="pointList">座標リスト</param>
        /// <param name="sw">書き込むStreamWriter</param>
        private void WriteRosen(TsuikaiEntityCollection export, ref IList<PointEntity> pointList, StreamWriter sw)
        {
            // The block always has the same shape: index and label lines, then either seven
            // placeholder lines or seven data lines. The fourth station line may itself be a
            // placeholder.
            IOUtility.WriteLineAndLog(sw, "/ROSEN", this.NewLineCode);

            int index = export.Index;
            string label = export.Label;
            IOUtility.WriteLineAndLog(sw, $"{index,3},{label,-12}", this.NewLineCode);
            IOUtility.WriteLineAndLog(sw, $"{label,-12}", this.NewLineCode);

            // Without complete traverse information, the seven lines are written as empty comma
            // fields so that the line count stays fixed.
            if (!_writeRosen)
            {
                IOUtility.WriteLineAndLog(sw, ",,", this.NewLineCode);
                IOUtility.WriteLineAndLog(sw, ",,", this.NewLineCode);
                IOUtility.WriteLineAndLog(sw, ",,,,", this.NewLineCode);
                IOUtility.WriteLineAndLog(sw, ",,,,", this.NewLineCode);
                IOUtility.WriteLineAndLog(sw, ",,,,", this.NewLineCode);
                IOUtility.WriteLineAndLog(sw, ",,,,", this.NewLineCode);
                IOUtility.WriteLineAndLog(sw, ",,,,", this.NewLineCode);
                return;
            }

            // Corrections and survey details come from the first setup of the collection only. The
            // later setups are written with their own values in WriteKikai.
            IOUtility.GetCorrections(export.Data.First().Corrections, out double dCv, out double cvalue, out double humidity);

            // 緯度、補正値
            IOUtility.WriteLineAndLog(sw, $"{export.TraverseInfo.Degree},{cvalue,8:F3},{dCv,8:F6},", this.NewLineCode);

            // 日付、測量者
            var si = export.Data.First().SurveyInfo;
            // Uses the collection's modification date, not the observation date, and the surveyor
            // is replaced by the override user when one was given.
            IOUtility.WriteLineAndLog(sw, $"{export.Modified:yyMMdd},{GetSurveyer(si)},,,", this.NewLineCode);

            // 天候、風速、天候状態、気温、気圧、湿度
            Temperature temp = new Temperature(si.Temperature, TemperatureUnitType.Celsius);
            Pressure p = new Pressure(si.Pressure, PressureUnitType.Hectopascal);
            Pressure pp = new Pressure(si.Pressure, PressureUnitType.MillimetersOfMercury);

            // The first field packs two states into one number, (weather + 1) + (wind + 1) × 10.
            // For example, weather 0 and wind 2 give 1 + 30 = 31. The same stored pressure value
            // is wrapped in two unit types and written with different precision.
            IOUtility.WriteLineAndLog(sw,
                $"{((int) si.WeatherState + 1) + ((int) si.WindState + 1) * 10}," +
                $"{IOUtility.WeatherStr[(int) si.WeatherState + 1]}," +
                $"{temp,5:F1},{pp,4:F0},{p,8:F2}", this.NewLineCode);

            // 器械
            var traverse = export.TraverseInfo.StartPoint;
            // The start, backsight and end points are written in a fixed order with coordinates.
            // In name mode each one receives its sequential number here.
            PointEntity pStart = GetPoint(traverse.No, traverse.Name, ref pointList);
            WriteSokuten(pStart, sw);

            // 後視（必須）
            traverse = export.TraverseInfo.BacksightPoint;
            var pBs = GetPoint(traverse.No, traverse.Name, ref pointList);
            WriteSokuten(pBs, sw);

            // 前視（必須）
            traverse = export.TraverseInfo.EndPoint;
            var pFs = GetPoint(traverse.No, traverse.Name, ref pointList);
            WriteSokuten(pFs, sw);

            // 両差（任意）
            if (export.TraverseInfo.HasMountPoint)
            {
                traverse = export.TraverseInfo.MountPoint;
                var pMount = GetPoint(traverse.No, traverse.Name, ref pointList);
                WriteSokuten(pMount, sw);
            }
            else
            {
                // An empty station line takes the place of the optional mount point, keeping the
                // block length the same.
                IOUtility.WriteLineAndLog(sw, ",,,,", this.NewLineCode);
            }
        }

        /// <summary>
        /// KIKAI情報を書き込む
        /// </summary>
        /// <param name="tsuikaiEntity">対象データ</param>
        /// <param name="pointList">座標リスト</param>
        /// <param name="sw">書き込むStreamWriter</param>
        private void WriteKikai(TsuikaiEntity tsuikaiEntity, ref IList<PointEntity> pointList, StreamWriter sw)
        {
            // Export guarantees a station, a backsight and at least one observation before calling
            // this method. This guard only covers a null entity or list.
            if (tsuikaiEntity == null || pointList == null) return;
            // get target data
            TsuikaiStationEntity station = tsuikaiEntity.Station;
            IOUtility.GetCorrections(tsuikaiEntity.Corrections, out double dCv, out double cvalue, out double humidity);
            SurveyInfoEntity surveyInfo = tsuikaiEntity.SurveyInfo;
            var instModel = GetModel(surveyInfo);
            var instSerial = GetSerial(surveyInfo);
            Temperature temp = new Temperature(surveyInfo.Temperature, TemperatureUnitType.Celsius);
            Pressure p1 = new Pressure(surveyInfo.Pressure, PressureUnitType.Hectopascal);
            Pressure p2 = new Pressure(surveyInfo.Pressure, PressureUnitType.MillimetersOfMercury);
            string projectName = ProjectManager.Current != null ? ProjectManager.Current.Name : string.Empty;

            // The reference point written after the weather line is taken from the first
            // observation only.
            PointEntity pStart = GetPoint(station.No, station.Name, ref pointList);
            PointEntity pBs = GetPoint(tsuikaiEntity.Backsight.No, tsuikaiEntity.Backsight.Name, ref pointList);
            TsuikaiPointEntity record = tsuikaiEntity.Observations.First();
            PointEntity pKijun = GetPoint(record.No, record.Name, ref pointList);

            var regDate = tsuikaiEntity.Created;
            var modDate = tsuikaiEntity.Modified;

            IOUtility.WriteLineAndLog(sw, "/KIKAI", this.NewLineCode);

            // 器械点(座標）
            WriteSokuten(pStart, sw);

            // 後視点(座標）
            WriteSokuten(pBs, sw);

            // 補正値、器械高
            var hi = new Distance(station.Height, DistanceUnitType.Meter);
            // The leading 2 is a fixed value. The instrument height is treated as metres.
            IOUtility.WriteLineAndLog(sw, $"2,{cvalue,8:F3},{hi,6:F3},{dCv,8:F6},,", this.NewLineCode);

            // Joins model and serial with a space, then trims the trailing space when the serial
            // is empty, so model "A" with serial "" gives "A".
            var instruments = (instModel + " " + instSerial).TrimEnd();

            // 測定者
            IOUtility.WriteLineAndLog(sw,
                $"B=C=P,{instruments},{projectName},{GetSurveyer(surveyInfo)},{instModel},{instSerial}",
                this.NewLineCode);

            // 観測日付
            IOUtility.WriteLineAndLog(sw,
                $"{regDate:yyMMdd},{regDate:HHmmss},{modDate:HHmmss}",
                this.NewLineCode);

            // 天候、風速、天候状態、気温、気圧、湿度
            IOUtility.WriteLineAndLog(sw,
                $"{((int) surveyInfo.WeatherState + 1) + ((int) surveyInfo.WindState + 1) * 10}," +
                $"{IOUtility.WeatherStr[(int) surveyInfo.WeatherState + 1]}," +
                $"{temp,5:F1},{p2,4:F0},   ,{humidity,4:F1},{p1:F2}", this.NewLineCode);

            // 観測点No.
            WriteSokuten(pKijun, sw, false);

            // 単測割り当て計算
            var list = GetMeasurementList(tsuikaiEntity);
            // Normal measurement blocks are numbered from 1. Re-measurement blocks get their own
            // counter starting after all normal ones, so the /SHIJYUN numbers are unique within
            // the setup.
            int measureCount = 1;
            // Counts every entry of the six normal types across the backsight and all
            // observations. For example, 4 such entries make re-measurements start at 5. Because
            // WriteShijun may skip missing sightings, this counter can leave gaps.
            int measureCount2 = list.Count(x => x.MeasurementType == TsuikaiMeasurementType.Measure_1r ||
                                                x.MeasurementType == TsuikaiMeasurementType.Measure_1L ||
                                                x.MeasurementType == TsuikaiMeasurementType.Measure_2r ||
                                                x.MeasurementType == TsuikaiMeasurementType.Measure_2L ||
                                                x.MeasurementType == TsuikaiMeasurementType.Measure_3r ||
                                                x.MeasurementType == TsuikaiMeasurementType.Measure_3L);
            measureCount2 += 1;

            // The backsight always comes first, followed by the observations in their stored
            // order.
            List<TsuikaiPointEntity> pointList2 = new List<TsuikaiPointEntity>() { { tsuikaiEntity.Backsight } };
            pointList2.AddRange(tsuikaiEntity.Observations);

            // The loop runs from 0 up to the integer value of the highest measurement type found.
            // Each index selects the measurement type of the same number.
            TsuikaiMeasurementType tsuikaiCount = GetTsuikaiCount(list);
            for (int i = 0; i <= (int)tsuikaiCount; i++)
            {
                // Even is reversed
                List<TsuikaiPointEntity> pointList3;
                // Odd passes walk the points in reverse, so the backsight is visited last on those
                // passes.
                if (i % 2 != 0) { pointList3 = pointList2.Reverse<TsuikaiPointEntity>().ToList(); }
                else
                {
                    pointList3 = pointList2;
                }

                foreach(TsuikaiPointEntity point in pointList3){
                    var mType = (TsuikaiMeasurementType)i;
                    // The type six places after the normal type is looked up as the re-measurement
                    // of that sighting.
                    var mType2 = (TsuikaiMeasurementType)i + 6;
                    
                    // Parse measure point
                    var mesurePoint = point.SearchMeasurement(mType);
                    var remesurePoint = point.SearchMeasurement(mType2);

                    bool isExistRemesure = remesurePoint != null;
                    // The counter advances only when a block was actually written. A point lacking
                    // this measurement type uses no number.
                    if (WriteShijun(point, mesurePoint, ref pointList, isExistRemesure, measureCount, i, sw))
                    {
                        measureCount++;
                    }

                    // The re-measurement block is written right after its normal block. It is
                    // flagged by the normal block's display mark, not by its own.
                    if (isExistRemesure && WriteShijun(point, remesurePoint, ref pointList, false, measureCount2, i, sw))
                    {
                        measureCount2++;
                    }
                }                
            }
            // Closes the /KIKAI block opened at the top of this method.
            IOUtility.WriteLineAndLog(sw, "/END", this.NewLineCode);
        }

        /// <summary>
        /// Writes one /SHIJYUN block with header, mark, point, angle/distance and code lines, and
        /// returns true only if it was written. Slope distances and height difference are filled
        /// only on the first pass (tsuikaiIndex 0). On later passes they are written as zero.
        /// </summary>
        private bool WriteShijun(TsuikaiPointEntity point, TsuikaiMeasurementEntity mesurePoint, ref IList<PointEntity> pointList, bool isExistRemesure, int measureCount, int tsuikaiIndex, StreamWriter sw)
        {
            // A missing measurement writes nothing, which lets WriteKikai keep its counters
            // contiguous.
            if (point == null || mesurePoint == null || pointList == null) return false;
            IOUtility.WriteLineAndLog(sw, $"/SHIJYUN,{measureCount}", this.NewLineCode);

            // A managed point type of 0 is written as 1. Every other value is passed through as
            // is.
            int mark = point.ManagedPointType;
            if (mark == 0) { ++mark; }

            // The target constant is taken as millimetres and written as a whole number in a
            // four-character field.
            var target = new Distance(mesurePoint.Target.Constant, DistanceUnitType.Millimeter);
            // The H0 marker is set only for horizontal zero. After the constructor, every other
            // direction writes an empty field here.
            string h0Mark = this.VerticalZero == AngleZeroDirection.HorizontalZero ? "H0": string.Empty;
            IOUtility.WriteLineAndLog(sw, $"{mark},{tsuikaiIndex},{target.Disp,4:F0},{h0Mark}", this.NewLineCode);

            var coord = GetPoint(point.No, point.Name, ref pointList);
            WriteSokuten(coord, sw, false);

            // These start at zero so that passes after the first write zero distances instead of
            // carrying values over.
            Distance ssd1 = (Distance)0.0;
            Distance ssd2 = (Distance)0.0;
            Distance rssd1 = (Distance)0.0;
            Distance rssd2 = (Distance)0.0;
            Distance highDiff = (Distance)0.0;
            // Observer point
            if (tsuikaiIndex == 0)
            {
                // A distance that is missing stays at zero instead of being left out of the line.
                ssd1 = mesurePoint.HasSlopeDistance1 ? mesurePoint.SlopeDistance1 : ssd1;
                ssd2 = mesurePoint.HasSlopeDistance2 ? mesurePoint.SlopeDistance2 : ssd2;

                // The paired reading is Measure_1L when this sighting is Measure_1r. For any other
                // type it is the type six places after Measure_1L. Its distances fill the second
                // pair of fields.
                var remesurePoint = point.SearchMeasurement(mesurePoint.MeasurementType == TsuikaiMeasurementType.Measure_1r
                    ? TsuikaiMeasurementType.Measure_1L
                    : TsuikaiMeasurementType.Measure_1L + 6);
                if (remesurePoint != null)
                {
                    rssd1 = remesurePoint.HasSlopeDistance1 ? remesurePoint.SlopeDistance1 : rssd1;
                    rssd2 = remesurePoint.HasSlopeDistance2 ? remesurePoint.SlopeDistance2 : rssd2;
                }

                // The height difference comes from the target height in metres and is written only
                // on the first pass.
                highDiff = new Distance(mesurePoint.Target.Height, DistanceUnitType.Meter);
            }
            
            // PL, ML
            ssd1 = new Distance(ssd1, DistanceUnitType.Meter);
            ssd2 = new Distance(ssd2, DistanceUnitType.Meter);
            rssd1 = new Distance(rssd1, DistanceUnitType.Meter);
            rssd2 = new Distance(rssd2, DistanceUnitType.Meter);

            var hAngle = new Angle(mesurePoint.HorizontalAngle, AngleUnitType.Dms);
            var zAngle = new Angle(VerticalZeroOffset(mesurePoint.VerticalAngle), AngleUnitType.Dms);

            IOUtility.WriteLineAndLog(
                sw,
                $"{hAngle.ToDoubleString(),8:F4},{zAngle.ToDoubleString(),8:F4},{ssd1,8:F3},{ssd2,8:F3},{rssd1,8:F3},{rssd2,8:F3},{highDiff,6:F3}",
                this.NewLineCode);

            // Mark 1 means at least one of the four values was entered by hand, and 9 means none
            // was.
            int displayMark = (mesurePoint.Flags.HasFlag(DataFlags.Manual_VerticalAngle) ||
                               mesurePoint.Flags.HasFlag(DataFlags.Manual_HorizontalAngle) ||
                               mesurePoint.Flags.HasFlag(DataFlags.Manual_SlopeDistance1) ||
                               mesurePoint.Flags.HasFlag(DataFlags.Manual_SlopeDistance2))
                ? 1
                : 9;
            // A re-measurement on this sighting overrides both of the other marks with 2.
            if (isExistRemesure)
            {
                displayMark = 2;
            }

            // コードを参照
            string code = "    ";
            int illMark = 0;
            // A code that is not a number gives four spaces and a mark of 0.
            if (int.TryParse(point.Code, out int codeNo))
            {
                // Only codes 1 to 9999 are written, right-aligned in four characters, so "12"
                // gives "  12". Zero, negative or larger codes become blanks.
                code = (codeNo <= 0 || codeNo > 9999) ? "    " : $"{codeNo,4}";
                // Codes 1 to 3 are repeated as the mark; every other code gives 0. For example,
                // code 2 gives mark 2, and code 12 gives mark 0.
                illMark = codeNo > 0 && codeNo <= 3 ? codeNo : 0;
            }

            IOUtility.WriteLineAndLog(sw, $"{displayMark},{code},{illMark}", this.NewLineCode);


            return true;
        }

        /// <summary>
        /// Writes the point number padded to five characters and the name left-aligned to sixteen,
        /// with invalid characters replaced. When writeCoord is true, it then writes X, Y and Z
        /// with three decimals. A null point writes no line at all.
        /// </summary>
        private void WriteSokuten(PointEntity coord, StreamWriter sw, bool writeCoord = true)
        {
            if (coord == null) return;

            StringBuilder sb = new StringBuilder($"{coord.No,5}," + $"{ReplaceInvalidChar(coord.Name),-16}");
            if (writeCoord)
            {
                if (coord.HasXY)
                {
                    // Z is appended only when present, so a point without height ends with a
                    // trailing comma after Y.
                    sb.Append($",{coord.X,12:F3},{coord.Y,12:F3},");
                    sb.Append(coord.HasZ ? $"{coord.Z,12:F3}" : "");
                }
                else
                {
                    // A point without XY still gets its three coordinate fields, written empty.
                    sb.Append(",,,");
                }
            }

            IOUtility.WriteLineAndLog(sw, sb.ToString(), this.NewLineCode);
        }

        #region util

        /// <summary>
        /// 測量者取得
        /// </summary>
        /// <param name="e">e</param>
        /// <returns>overwrite</returns>
        private string GetSurveyer(SurveyInfoEntity e)
        {
            // Once an override user is set, it replaces the surveyor for every setup, even when
            // the override's surveyor is null.
            if (_overwrite != null) return _overwrite.Surveyer;
            return e.Surveyer;
        }

        /// <summary>
        /// モデル取得
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string GetModel(SurveyInfoEntity e)
        {
            // Same override rule as the surveyor: the override's model wins whenever an override
            // user exists.
            if (_overwrite != null) return _overwrite.Model;
            return e.Model;
        }

        /// <summary>
        /// for overwrite
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string GetSerial(SurveyInfoEntity e)
        {
            // Same override rule again, applied to the serial number.
            if (_overwrite != null) return _overwrite.Serial;
            return e.Serial;
        }

        /// <summary>
        /// 測定リスト取得
        /// </summary>
        /// <param name="tsuikaiEntity"></param>
        /// <returns></returns>
        private List<TsuikaiMeasurementEntity> GetMeasurementList(TsuikaiEntity tsuikaiEntity)
        {
            // Collects the backsight measurements and all observation measurements into one flat
            // list. WriteKikai uses it to count normal sightings and to find the highest pass
            // number.
            List<TsuikaiMeasurementEntity> list = new List<TsuikaiMeasurementEntity>();
            if (tsuikaiEntity == null) return list;

            // Backsight is dereferenced without a check. Export only passes setups whose backsight
            // is set.
            if (tsuikaiEntity.Backsight.Measurements != null)
            {
                list.AddRange(tsuikaiEntity.Backsight.Measurements);
            }

            if (tsuikaiEntity.Observations != null)
            {
                foreach (TsuikaiPointEntity tsuikaiPointEntity in tsuikaiEntity.Observations)
                {
                    if (tsuikaiPointEntity.Measurements != null)
                    {
                        list.AddRange(tsuikaiPointEntity.Measurements);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 計測データの回数を出力
        /// </summary>
        /// <param name="pointList"></param>
        /// <returns></returns>
        private TsuikaiMeasurementType GetTsuikaiCount(List<TsuikaiMeasurementEntity> pointList)
        {
            // Each later check overrides the earlier ones, so the result is the type found latest
            // in the order 1r, 1L, 2L, 2r, 3r, 3L. An empty list returns Measure_1r, which still
            // gives one pass.
            TsuikaiMeasurementType retVal = TsuikaiMeasurementType.Measure_1r;
            if (pointList.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_1r))
            {
                retVal = TsuikaiMeasurementType.Measure_1r;
            }

            if (pointList.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_1L))
            {
                retVal = TsuikaiMeasurementType.Measure_1L;
            }

            if (pointList.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_2L))
            {
                retVal = TsuikaiMeasurementType.Measure_2L;
            }

            if (pointList.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_2r))
            {
                retVal = TsuikaiMeasurementType.Measure_2r;
            }

            if (pointList.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_3r))
            {
                retVal = TsuikaiMeasurementType.Measure_3r;
            }

            if (pointList.Any(x => x.MeasurementType == TsuikaiMeasurementType.Measure_3L))
            {
                retVal = TsuikaiMeasurementType.Measure_3L;
            }

            return retVal;
        }

        /// <summary>
        ///     Gets point entity.
        /// </summary>
        /// <param name="no">point number.</param>
        /// <param name="name">point name.</param>
        /// <param name="pointList">point list.</param>
        /// <returns><see cref="PointEntity" /></returns>
        private PointEntity GetPoint(long no, string name, ref IList<PointEntity> pointList)
        {
            // Is Name mode
            bool isNameMode = this.Mode == InputMode.Name;
            // In number mode, lookup is by number and the stored number is returned. In name mode,
            // lookup is by name and the number is replaced by one assigned in order of first
            // appearance. For example, names A, B, A receive 1, 2, 1.
            if (pointList != null)
            {
                // The first match wins, so duplicate names or numbers in the list resolve to the
                // earliest entry.
                var point = isNameMode
                    ? pointList.FirstOrDefault(x => x.Name == name)
                    : pointList.FirstOrDefault(x => x.No == no);
                if (point != null)
                {
                    if (isNameMode)
                    {
                        // Name is the basis
                        if (!_pnoMap.ContainsKey(name))
                        {
                            // Numbers are assigned the first time a name is seen anywhere in the
                            // file, whether or not the point exists in the list.
                            _pnoMap.Add(name, _incrementNo++);
                        }

                        // Overwrites the number on the list entry itself. Later lookups of the
                        // same entry in this export see the mapped number.
                        point.No = _pnoMap[name];
                        return point;
                    }
                    else
                    {
                        return point;
                    }
                }
                else
                {
                    // Create pno with name as the mapping basis
                    if (isNameMode)
                    {
                        // A name not found in the list still receives a mapped number and is
                        // written without coordinates.
                        if (!_pnoMap.ContainsKey(name))
                        {
                            _pnoMap.Add(name, _incrementNo++);
                        }

                        no = _pnoMap[name];
                        return new PointEntity(no, name);
                    }
                    else
                    {
                        // An unknown number is written with its given number and name but no
                        // coordinates.
                        return new PointEntity(no, name);
                    }
                }
            }
            else
            {
                // With no list available, the same name mapping and bare-point rules apply as for
                // a point that was not found.
                if (isNameMode)
                {
                    if (!_pnoMap.ContainsKey(name))
                    {
                        _pnoMap.Add(name, _incrementNo++);
                    }

                    no = _pnoMap[name];
                    return new PointEntity(no, name);
                }
                else
                {
                    return new PointEntity(no, name);
                }
            }
        }

        /// <summary>
        ///     Gets a vertical angle that took 0 direction into consideration.
        /// </summary>
        /// <param name="verticalAngle">vertical angle</param>
        /// <returns><see cref="Angle"/></returns>
        private Angle VerticalZeroOffset(Angle verticalAngle)
        {
            // Zenith-zero angles pass through unchanged. The constructor also maps north and
            // backsight zero to this case.
            if (this.VerticalZero == AngleZeroDirection.ZenithZero)
            {
                return verticalAngle;
            }

            // Every other direction returns 2π − v + π/2. For example, v = π/4 gives 2π − π/4 +
            // π/2 = 2.25π.
            return 2 * Math.PI - verticalAngle + Math.PI / 2;
        }

        /// <summary>
        /// 文字列置換
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        private string ReplaceInvalidChar(string name)
        {
            // Uses the ReplaceChar set on this exporter, so changing that property affects only
            // names written afterwards.
            return PointEntity.ReplaceInvalidChar(name, this.ReplaceChar);
        }

        #endregion
    }
}
