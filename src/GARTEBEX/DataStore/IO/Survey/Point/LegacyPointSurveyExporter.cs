/*
 * Writes point survey collections into one legacy text file made of /HEAD, /ROSEN, /KIKAI,
 * /SHIJYUN, /END, /EOP and /EOF blocks. Export builds a point lookup list from stored and reserved
 * points, resets the numbering state, and then handles each non-empty collection. Points are
 * grouped by the station of their last measurement. WriteKikai splits each group into runs that
 * share correction and weather values and writes one KIKAI block per run. GetPoint resolves points
 * through _pnoMap and _incrementNo, which persist across calls, so Export must reset them first.
 * On failure the file is deleted and an empty list is returned.
 */
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.DataStore.Entity.Station;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.DataStore.Entity.Survey.Point;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace GARTEBEX.DataStore.IO.Survey.Point
{
    /// <summary>
    /// 旧8/35規格(.TUI)出力クラス
    /// </summary>
    public sealed class LegacyPointSurveyExporter : IExporter<PointSurveyCollection>
    {
        /// <summary>
        /// 測定データ上書情報
        /// </summary>
        private readonly UserInfo _overwrite = null;

        /// <summary>
        /// 入出力形式
        /// </summary>
        public IO.IOFormat Format => IO.IOFormat.Legacy35;
        /// <summary>
        /// 改行コード
        /// </summary>
        public NewLineCode NewLineCode { get; set; } = NewLineCode.CRLF;
        /// <summary>
        /// 置換文字
        /// </summary>
        public char ReplaceChar { get; set; } = '_';
        /// <summary>
        /// 水平角ゼロ方向指定
        /// </summary>
        public AngleZeroDirection HorizontalZero { get; }
        /// <summary>
        /// 鉛直角ゼロ方向指定
        /// </summary>
        public AngleZeroDirection VerticalZero { get; }
        /// <summary>
        /// 入力モード指定
        /// </summary>
        public InputMode Mode { get; }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="horizontalZero">水平角ゼロ方向</param>
        /// <param name="verticalZero">鉛直角角ゼロ方向</param>
        /// <param name="mode">入力モード指定</param>
        /// <param name="overwrite">自動入力ユーザ情報</param>
        public LegacyPointSurveyExporter(AngleZeroDirection horizontalZero, AngleZeroDirection verticalZero, InputMode mode, UserInfo overwrite = null)
        {
            // The requested zero directions are stored first and then overridden below when they
            // are not allowed for this format.
            HorizontalZero = horizontalZero;
            VerticalZero = verticalZero;
            _overwrite = overwrite;
            // 8規格仕様を満たさないゼロ方向設定を強制変更
            if (horizontalZero == AngleZeroDirection.HorizontalZero || horizontalZero == AngleZeroDirection.ZenithZero)
            {
                // A horizontal zero of HorizontalZero or ZenithZero becomes NorthZero, so
                // HorizontalZeroOffset only ever sees NorthZero or another accepted value such as
                // BacksightZero.
                HorizontalZero = AngleZeroDirection.NorthZero;
            }
            if (verticalZero == AngleZeroDirection.NorthZero || verticalZero == AngleZeroDirection.BacksightZero)
            {
                // A vertical zero of NorthZero or BacksightZero becomes ZenithZero;
                // VerticalZeroOffset treats every value other than ZenithZero with its conversion
                // formula.
                VerticalZero = AngleZeroDirection.ZenithZero;
            }
            Mode = mode;
        }

        #region --- IExporter members ---

        /// <inheritdoc />
        public async Task<IEnumerable<FileInfo>> ExportAsync(FileInfo file, Encoding encoding, IEnumerable<PointSurveyCollection> exports)
            => await Task.Run(() => Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName)));

        /// <inheritdoc />
        public IEnumerable<FileInfo> Export(FileInfo file, Encoding encoding, IEnumerable<PointSurveyCollection> exports)
            => Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName));

        /// <inheritdoc />
        public async Task<IEnumerable<IFile>> ExportAsync(IFile file, Encoding encoding, IEnumerable<PointSurveyCollection> exports)
            => await Task.Run(() => Export(file, encoding, exports));

        /// <inheritdoc />
        public IEnumerable<IFile> Export(IFile file, Encoding encoding, IEnumerable<PointSurveyCollection> exports)
        {
            // Any one of the three null arguments fails with a single combined parameter name.
            if (file == null || encoding == null || exports == null)
            {
                throw new ArgumentNullException("file|encoding|exports");
            }
            // The file is added only after the whole writer block finishes without an exception,
            // so a failed export returns an empty list instead of a partial file.
            var writtenFile = new List<IFile>();
            try
            {
                using (var fs = file.OpenStream())
                using (var sw = new StreamWriter(fs, encoding))
                {
                    // Reserved points are added with only a number and a name, so they have no
                    // coordinates. The list is passed by ref to GetPoint, which can append new
                    // points or rewrite numbers on its entries.
                    IList<PointEntity> pointList = PointManager.All().ToList();
                    // 予約点もマージ
                    pointList.AddRange(ProjectManager.ProjectDB.All<ReservedPointEntity>(Extensions.FindOrder.Created).ToObject<ReservedPointEntity>().Select(x => new PointEntity(x.No, x.Name)));
                    // The numbering state lives in instance fields, so it is reset here; otherwise
                    // a reused exporter would keep counting from its previous export.
                    _incrementNo = 1;
                    _pnoMap.Clear();
                    foreach (var export in exports)
                    {
                        // Collections with no data produce no output at all, not even /HEAD or
                        // /EOP.
                        if (export.Data.Any() == false)
                        {
                            continue;
                        }
                        sw.WriteLineAndLog("/HEAD,TUIKAI,3.3", NewLineCode);
                        sw.WriteLineAndLog("多角 ,0.5,0.5,0.5", NewLineCode);
                        sw.WriteLineAndLog("境界 ,0.5,0.5,0.5", NewLineCode);
                        sw.WriteLineAndLog("突出 ,0.5,0.5,0.5", NewLineCode);
                        WriteRosen(export, sw);
                        // Points without measurements are dropped. Distinct keeps the order in
                        // which each station first appears, so stations are written in data order.
                        var stationIds = export.Data.Where(x => x.Measurements.Any()).Select(x => x.Measurements.Last().Station.Id).Distinct();
                        foreach (var stationId in stationIds)
                        {
                            var write = export.Data.Where(x => x.Measurements.Any() && x.Measurements.Last().Station.Id == stationId);
                            // Each call receives only the points whose last measurement was taken
                            // from this station.
                            WriteKikai(export, write, ref pointList, sw);
                        }
                        sw.WriteLineAndLog("/EOP", NewLineCode);
                    }
                    sw.WriteLineAndLog("/EOF", NewLineCode);
                }
                writtenFile.Add(file);
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller sees the failure only as an
                // empty result.
                Log.Write(LogLevel.Info, $"{Format} export failed.", ex);
                // The writer has already been disposed by this point, so the partly written file
                // can be deleted.
                if (file.Exists)
                {
                    file.Delete();
                }
            }
            return writtenFile;
        }
        #endregion --- IExporter members ---

        #region --- Private methods ---

        /// <summary>
        /// 採番ID
        /// </summary>
        private int _incrementNo = 1;
        /// <summary>
        /// 点番号変換テーブル
        /// </summary>
        private readonly Dictionary<string, int> _pnoMap = new Dictionary<string, int>();
        /// <summary>
        /// ROSEN文字列を書き込み
        /// </summary>
        /// <param name="export"></param>
        /// <param name="sw"></param>
        private void WriteRosen(PointSurveyCollection export, StreamWriter sw)
        {
            // 行１
            sw.WriteLineAndLog("/ROSEN", NewLineCode);
            int orderNumber = export.Index;
            string label = export.Label;
            // The index is right-aligned to width 3 and the label left-aligned to width 12.
            // Alignment pads but never truncates, so a longer label widens the line.
            sw.WriteLineAndLog($"{orderNumber,3},{label,-12}", NewLineCode);
            // 行２
            sw.WriteLineAndLog($"{label,-12}", NewLineCode);
            // 行３
            sw.WriteLineAndLog(",,", NewLineCode);
            // 行４
            sw.WriteLineAndLog(",,", NewLineCode);
            // 行５
            sw.WriteLineAndLog(",,,,", NewLineCode);
            // 行６
            sw.WriteLineAndLog(",,,,", NewLineCode);
            // 行７
            sw.WriteLineAndLog(",,,,", NewLineCode);
            // 行８
            sw.WriteLineAndLog(",,,,", NewLineCode);
            // 行９
            sw.WriteLineAndLog(",,,,", NewLineCode);
        }

        /// <summary>
        /// KIKAIブロックを書き込み
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="measurements"></param>
        /// <param name="pointList"></param>
        /// <param name="sw"></param>
        private void WriteKikai(PointSurveyCollection collection, IEnumerable<PointSurveyPointEntity> measurements, ref IList<PointEntity> pointList, StreamWriter sw)
        {
            // An empty run or a missing lookup list writes nothing and raises no error.
            if (measurements == null || measurements.Any() == false || pointList == null) { return; }
            // The caller grouped these points by station Id, so the first point's last measurement
            // gives the station for the whole group.
            var station = measurements.First().Measurements.Last().Station;
            // 後視関連
            long backNo = 0;
            var backName = string.Empty;
            // For a setup on a known point, that point is the backsight. For resection, the first
            // reference measurement is used. For any other setup, number 0 and an empty name are
            // passed to GetPoint.
            if (station.SetupInfo is SetupByPointEntity sp)
            {
                backNo = sp.No;
                backName = sp.Name;
            }
            else if (station.SetupInfo is ResectionEntity r)
            {
                var rp = r.Measurements.FirstOrDefault(x => x.IsReference);
                backNo = rp.No;
                backName = rp.Name;
            }

            var modelName = ProjectManager.Current != null ? ProjectManager.Current.Name : string.Empty;
            // If the station point lacks XY, the station's own coordinates are written into the
            // returned entity, which may be the one held in pointList.
            var pointSt = GetPoint(station.No, station.Name, ref pointList);
            if (pointSt.HasXY == false)
            {
                var p = station.ToPoint3();
                pointSt.X = p.X;
                pointSt.Y = p.Y;
                pointSt.Z = p.Z;
            }
            var pointBack = GetPoint(backNo, backName, ref pointList);
            var startEndDate = collection.Created;
            var wrapUpDate = collection.Modified;
            // この収集対象
            var localPoints = measurements.ToList();
            // Each pass takes the first remaining point as reference and pulls out every remaining
            // point whose scale factor, projection value, ppm, temperature and hPa pressure all
            // match. The reference always matches itself, so each pass removes at least one point
            // and the loop ends. Example: if A and C match but B differs in temperature, the first
            // block holds A and C and the second holds B.
            while (localPoints.Any())
            {
                var measurement = localPoints.First().Measurements.Last();
                // 気象状况はこの観測情報を初期値とする
                IOUtility.GetCorrections(measurement.Corrections, out double scaleFactor, out double projectionValue, out double ppm);
                GetWeatherInfo(measurement, out Temperature temperature, out Pressure pressurehPa, out Pressure pressuremmHg);
                var subLocal = localPoints.Where(x =>
                {
                    var m = x.Measurements.Last();
                    IOUtility.GetCorrections(m.Corrections, out double s, out double p, out double pp);
                    if (scaleFactor != s || projectionValue != p || ppm != pp)
                    {
                        return false;
                    }
                    GetWeatherInfo(m, out Temperature t, out Pressure h, out Pressure mm);
                    if (temperature != t || pressurehPa != h)
                    {
                        return false;
                    }
                    return true;
                }).ToList();
                // Matched points are removed so later passes only see the points that are still
                // ungrouped.
                subLocal.ForEach(x => localPoints.Remove(x));
                if (subLocal.Any())
                {
                    // KIKAIブロック
                    sw.WriteLineAndLog("/KIKAI", NewLineCode);
                    WriteSokuten(pointSt, sw);
                    WriteSokuten(pointBack, sw);
                    var surveyInfo = collection.SurveyInfo;
                    var model = GetModel(surveyInfo);
                    var serial = GetSerial(surveyInfo);
                    var elvation = new Distance(station.Height);
                    // The fields are the projection value (width 8, 3 decimals), the station
                    // height (width 6, 3 decimals), the scale factor (width 8, 6 decimals), and
                    // two empty fields.
                    sw.WriteLineAndLog($"2,{projectionValue,8:F3},{elvation,6:F3},{scaleFactor,8:F6},,", NewLineCode);
                    // The combined model and serial is trimmed, so an empty serial leaves no
                    // trailing space.
                    sw.WriteLineAndLog($"B=C=P,{(model + " " + serial).TrimEnd()},{modelName},{GetSurveyer(surveyInfo)},{model},{serial}", NewLineCode);
                    // The start date and time come from Created and the finish time from Modified,
                    // so both times share the start date.
                    sw.WriteLineAndLog($"{startEndDate:yyMMdd},{startEndDate:HHmmss},{wrapUpDate:HHmmss}", NewLineCode);
                    // The first field packs weather and wind into one number, (weather+1) +
                    // (wind+1)*10; for example, weather 0 with wind 2 gives 1 + 30 = 31.
                    // Temperature and pressure come from this run's reference point.
                    sw.WriteLineAndLog($"{(int)surveyInfo.WeatherState + 1 + ((int)surveyInfo.WindState + 1) * 10},{IOUtility.WeatherStr[(int)surveyInfo.WeatherState + 1]}," + $"{temperature,5:F1},{pressuremmHg,4:F0},   ,{ppm,4:F1},{pressurehPa:F2}", NewLineCode);
                    // 後視
                    var backsight = subLocal.First();
                    var subBack = GetPoint(backsight.No, backsight.Name, ref pointList);
                    WriteSokuten(subBack, sw, false);
                    // Sight numbers start at 1 for the dummy sight, so real sights are numbered
                    // from 2.
                    var measureCount = 1;
                    // ダミー視準
                    WriteShijunDummy(pointSt, pointBack, subLocal, measureCount++, sw);
                    // 視準
                    foreach (var entity in subLocal)
                    {
                        WriteShijun(entity, ref pointList, measureCount++, sw);
                    }
                    sw.WriteLineAndLog("/END", NewLineCode);
                }
            }

            // 気象情報を取得（気象補正があればその値を優先）
            void GetWeatherInfo(PointSurveyMeasurementEntity m, out Temperature t, out Pressure phpa, out Pressure pmmhg)
            {
                // The defaults come from the collection's survey info. When the measurement has a
                // WeatherCorrection, its local temperature and pressure replace them.
                t = new Temperature(collection.SurveyInfo.Temperature, TemperatureUnitType.Celsius);
                phpa = new Pressure(collection.SurveyInfo.Pressure, PressureUnitType.Hectopascal);
                pmmhg = new Pressure(phpa, PressureUnitType.MillimetersOfMercury);
                if (m.Corrections.Any(x => x is WeatherCorrection))
                {
                    var weather = m.Corrections.First(x => x is WeatherCorrection) as WeatherCorrection;
                    t = new Temperature(weather.LocalTemperature.Raw, TemperatureUnitType.Celsius);
                    phpa = new Pressure(weather.LocalPressure.Raw, PressureUnitType.Hectopascal);
                    pmmhg = new Pressure(weather.LocalPressure.Raw, PressureUnitType.MillimetersOfMercury);
                }
            }
        }

        /// <summary>
        /// 最初に書き込む後視から後視への0.0000による視準データを書く
        /// </summary>
        /// <param name="ts"></param>
        /// <param name="back"></param>
        /// <param name="writeData"></param>
        /// <param name="measureCount"></param>
        /// <param name="sw"></param>
        private void WriteShijunDummy(PointEntity ts, PointEntity back, IEnumerable<PointSurveyPointEntity> writeData, int measureCount, StreamWriter sw)
        {
            // Without a station or backsight point, no dummy sight is written.
            if (ts == null || back == null) { return; }
            sw.WriteLineAndLog($"/SHIJYUN,{measureCount}", NewLineCode);
            int vertical = 1, special = 0;
            // The dummy sight writes a prism constant of zero, and all of its distances below are
            // zero as well.
            var prismHeight = new Distance(0, DistanceUnitType.Millimeter);
            // 視準ブロック行１
            sw.WriteLineAndLog($"{vertical},{special},{prismHeight.Disp,4:F0},", NewLineCode);
            // 視準ブロック行２
            WriteSokuten(back, sw, false);
            // 視準ブロック行３
            Distance slopeDistance = (Distance)0, horizontalDistance = (Distance)0, elvationGap = (Distance)0, overlap = (Distance)0;
            Distance reflectorHeight = (Distance)0;
            // It is called with measureCount 1, so this is the last measurement of the run's first
            // point.
            var entity = writeData.ElementAt(measureCount - 1).Measurements.Last();
            var station = new Point3(entity.Station.X, entity.Station.Y, entity.Station.Z);
            Point3 backsight = Point3.Empty;
            if (entity.Station.SetupInfo is SetupByPointEntity sp)
            {
                backsight = new Point3(sp.X, sp.Y, sp.Z);
            }
            else if (entity.Station.SetupInfo is ResectionEntity r)
            {
                var rp = r.Measurements.FirstOrDefault(x => x.IsReference);
                backsight = new Point3(rp.X, rp.Y, rp.Z);
            }
            // The dummy horizontal angle is the bearing from the station to the backsight
            // coordinates. A NaN result, for example when no backsight coordinates are available,
            // falls back to zero.
            var hAngle = station.CalcHorizontalAngle(backsight).Positive();
            if (Angle.IsNaN(hAngle))
            {
                hAngle = new Angle(0d, AngleUnitType.Dms);
            }
            // Under NorthZero the bearing is kept. Under any other horizontal zero the bearing is
            // subtracted from itself, so the dummy sight reads zero toward the backsight.
            hAngle = new Angle(HorizontalZeroOffset(hAngle, station, backsight).Raw, AngleUnitType.Dms);
            // The dummy vertical raw value is π/2 under ZenithZero and 0 otherwise.
            double vAngleRaw = VerticalZero == AngleZeroDirection.ZenithZero ? Math.PI / 2d : 0d;
            var vAngle = new Angle(vAngleRaw, AngleUnitType.Dms);
            sw.WriteLineAndLog($"{hAngle.ToDoubleString(),8:F4},{vAngle.ToDoubleString(),8:F4},{slopeDistance,8:F3},{horizontalDistance,8:F3},{elvationGap,8:F3},{overlap,8:F3},{reflectorHeight,6:F3}", NewLineCode);

            // 視準ブロック行４
            sw.WriteLineAndLog($"9,    ,0", NewLineCode);
        }

        /// <summary>
        /// 視準箇所書き込み部分
        /// </summary>
        /// <param name="entity">書き込み対象点情報(最後に測定した点)</param>
        /// <param name="pointList">検索点リスト</param>
        /// <param name="sw"></param>
        /// <param name="measureCount">視準回数</param>
        /// <returns>true:書き込み <see langword="false"/>:書き込みなし
        /// </returns>
        private bool WriteShijun(PointSurveyPointEntity entity, ref IList<PointEntity> pointList, int measureCount, StreamWriter sw)
        {
            // Returns false without writing anything; the caller ignores the return value.
            if (entity == null || entity.Measurements.Any() == false || pointList == null) { return false; }
            var measurement = entity.Measurements.Last();
            var station = measurement.Station;
            var global = new Point3(station.X, station.Y, station.Z);
            Point3 backsight = Point3.Empty;
            if (station.SetupInfo is SetupByPointEntity sp)
            {
                backsight = new Point3(sp.X, sp.Y, sp.Z);
            }
            else if (station.SetupInfo is ResectionEntity r)
            {
                var rp = r.Measurements.FirstOrDefault(x => x.IsReference);
                backsight = new Point3(rp.X, rp.Y, rp.Z);
            }
            sw.WriteLineAndLog($"/SHIJYUN,{measureCount}", NewLineCode);
            int vertical = 1, special = 0;
            // The target constant is written as millimetres, width 4 with no decimals.
            var prismHeight = new Distance(measurement.Target.Constant, DistanceUnitType.Millimeter);
            // 視準ブロック行１
            sw.WriteLineAndLog($"{vertical},{special},{prismHeight.Disp,4:F0},", NewLineCode);
            // The target point is resolved through GetPoint, so in name mode it receives its
            // assigned sequence number.
            var p = GetPoint(entity.No, entity.Name, ref pointList);
            // 視準ブロック行２
            WriteSokuten(p, sw, false);
            // 視準ブロック行３
            var slopeDistance = measurement.HasSlopeDistance ? new Distance(measurement.SlopeDistance) : (Distance)0d;
            Distance elvationGap = (Distance)0, overlap = (Distance)0, horizontalDistance = (Distance)0;
            Distance reflectorHeight = new Distance(measurement.Target.Height);
            // The horizontal angle is rebased on the station-to-backsight bearing unless the
            // horizontal zero is NorthZero; the backsight is taken the same way as in WriteKikai.
            var hAngle = new Angle(HorizontalZeroOffset(measurement.HorizontalAngle, global, backsight).Raw, AngleUnitType.Dms);
            var vAngle = new Angle(VerticalZeroOffset(measurement.VerticalAngle).Raw, AngleUnitType.Dms);
            sw.WriteLineAndLog($"{hAngle.ToDoubleString(),8:F4},{vAngle.ToDoubleString(),8:F4},{slopeDistance,8:F3},{horizontalDistance,8:F3},{elvationGap,8:F3},{overlap,8:F3},{reflectorHeight,6:F3}", NewLineCode);

            // 視準ブロック行４
            int auto = measurement.Flags.HasFlag(DataFlags.Manual_HorizontalAngle) || measurement.Flags.HasFlag(DataFlags.Manual_VerticalAngle) || measurement.Flags.HasFlag(DataFlags.Manual_SlopeDistance) ? 1 : 9;

            string code = "    ";
            int mark = 0;
            // Only a numeric code in 1..9999 is written, right-aligned to width 4; anything else
            // is written blank. Mark repeats the code only for 1..3. Example: "2" gives "   2"
            // with mark 2, "15" gives "  15" with mark 0, and "abc" gives blank with mark 0.
            if (int.TryParse(p.Code, out int codeValue))
            {
                code = codeValue <= 0 || codeValue > 9999 ? "    " : $"{codeValue,4}";
                mark = codeValue > 0 && codeValue <= 3 ? codeValue : 0;
            }
            sw.WriteLineAndLog($"{auto},{code},{mark}", NewLineCode);
            return true;
        }

        /// <summary>
        /// 測点印字用文字列を書き込み
        /// </summary>
        /// <param name="coord"></param>
        /// <param name="sw"></param>
        /// <param name="writeCoord">true:座標あり（基本）</param>
        private void WriteSokuten(PointEntity coord, StreamWriter sw, bool writeCoord = true)
        {
            if (coord == null) { return; }
            // The number is right-aligned to width 5 and the name, after invalid characters are
            // replaced, is left-aligned to width 16. Longer values are not cut.
            StringBuilder line = new StringBuilder($"{coord.No,5},{ReplaceInvalidChar(coord.Name),-16}");
            if (writeCoord)
            {
                // Coordinates are written width 12 with 3 decimals. Z is appended only when
                // present, leaving the trailing comma after Y. A point without XY gets three empty
                // fields instead.
                if (coord.HasXY)
                {
                    line.Append($",{coord.X,12:F3},{coord.Y,12:F3},");
                    line.Append(coord.HasZ ? $"{coord.Z,12:F3}" : "");
                }
                else
                {
                    line.Append(",,,");
                }
            }
            sw.WriteLineAndLog(line.ToString(), NewLineCode);
        }

        /// <summary>
        /// （自動入力が有効な場合は）自動入力された測量士氏名を返す
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string GetSurveyer(SurveyInfoEntity e)
        {
            // When override user info was supplied, its surveyor replaces the stored one even if
            // empty; GetModel and GetSerial follow the same rule.
            if (_overwrite != null)
            {
                return _overwrite.Surveyer;
            }
            return e.Surveyer;
        }

        /// <summary>
        /// （自動入力が有効な場合は）自動入力された機種名を返す
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string GetModel(SurveyInfoEntity e)
        {
            if (_overwrite != null)
            {
                return _overwrite.Model;
            }
            return e.Model;
        }

        /// <summary>
        /// （自動入力が有効な場合は）自動入力された機械番号を返す
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        private string GetSerial(SurveyInfoEntity e)
        {
            if (_overwrite != null)
            {
                return _overwrite.Serial;
            }
            return e.Serial;
        }

        /// <summary>
        /// 出力用の点情報を取得
        /// </summary>
        /// <param name="no"></param>
        /// <param name="name"></param>
        /// <param name="pointList"></param>
        /// <returns></returns>
        private PointEntity GetPoint(long no, string name, ref IList<PointEntity> pointList)
        {
            // Name mode looks points up by name and number mode looks them up by number.
            var isNameMode = Mode == InputMode.Name;
            if (pointList != null)
            {
                // 点番号モードはNameがNullで上書きされたときに点名と一致すると誤ったデータを出力してしまうのでだめ
                var exist = isNameMode ? pointList.FirstOrDefault(x => x.Name == name) : pointList.FirstOrDefault(x => x.No == no);
                if (exist != null)
                {
                    if (isNameMode)
                    {
                        // In name mode, each distinct name gets the next sequence number the first
                        // time it is seen (1, 2, 3, …). Repeated names keep their first number.
                        if (_pnoMap.ContainsKey(name) == false)
                        {
                            _pnoMap.Add(name, _incrementNo++);
                        }
                        // The matched entity inside pointList has its number overwritten with the
                        // assigned sequence number.
                        exist.No = _pnoMap[name];
                        return exist;
                    }
                    else
                    {
                        return exist;
                    }
                }
            }
            if (isNameMode)
            {
                // An empty name becomes the text of _incrementNo + 1 and is then mapped to
                // _incrementNo. Example: with _incrementNo at 3, the name becomes "4" and its
                // number becomes 3.
                if (string.IsNullOrEmpty(name))
                {
                    name = $"{_incrementNo + 1}";
                }
                if (_pnoMap.ContainsKey(name) == false)
                {
                    _pnoMap.Add(name, _incrementNo++);
                }
                no = _pnoMap[name];
                return new PointEntity(no, name);
            }
            else
            {
                // A missing number (zero or less) gets one more than the largest number in
                // pointList, or 1 for an empty list, and the new point is appended so later
                // allocations go higher. Example: with a largest number of 12, the new point
                // becomes 13.
                if (no <= 0)
                {
                    var point = new PointEntity(Math.Max(pointList.Any() ? pointList.Max(x => x.No) + 1 : 1, 1), name);
                    pointList.Add(point);
                    return point;
                }
                // Points not found in the list are returned with number and name only, so no
                // coordinates are written for them.
                return new PointEntity(no, name);
            }
        }

        /// <summary>
        /// 水平角ゼロ方向指定による水平方向補正
        /// </summary>
        /// <param name="horizontalAngle"></param>
        /// <param name="station"></param>
        /// <param name="backsight"></param>
        /// <returns></returns>
        private Angle HorizontalZeroOffset(Angle horizontalAngle, Point3 station, Point3 backsight)
        {
            // NorthZero keeps the raw angle. Any other setting subtracts the station-to-backsight
            // bearing and makes the result positive; for example, 100° with a 30° bearing gives
            // 70°.
            if (HorizontalZero == AngleZeroDirection.NorthZero)
            {
                return horizontalAngle;
            }
            else
            {
                var northZeroAngle = station.CalcHorizontalAngle(backsight).Positive();
                return (horizontalAngle - northZeroAngle).Positive();
            }
        }

        /// <summary>
        /// 鉛直角ゼロ方向指定による鉛直方向補正
        /// </summary>
        /// <param name="verticalAngle"></param>
        /// <returns></returns>
        private Angle VerticalZeroOffset(Angle verticalAngle)
        {
            // ZenithZero keeps the angle. Otherwise the result is 2π − v + π/2 with no wrapping;
            // for example, v = π/4 gives 9π/4.
            if (VerticalZero == AngleZeroDirection.ZenithZero)
            {
                return verticalAngle;
            }
            return 2d * Math.PI - verticalAngle + Math.PI / 2d;
        }

        /// <summary>不正な文字を置換文字に変換</summary>
        /// <param name="name">文字列</param>
        /// <returns>置換文字列</returns>
        private string ReplaceInvalidChar(string name) => PointEntity.ReplaceInvalidChar(name, ReplaceChar);

        #endregion --- Private methods ---
    }
}
