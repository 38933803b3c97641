/*
 * Writes survey observation collections to one text file in a fixed, comma-separated layout with
 * tagged sections. Export opens the target once and, for each collection with observations, writes
 * a /HEAD block holding fixed constant lines, a /JYOKYO condition block and one tagged block per
 * observation, closing it with /EOP; /EOF ends the file. The point lookup shares _incrementNo and
 * _pnoMap across all collections in one call, and Export resets both at its start. The FileInfo
 * and async overloads all funnel into the IFile Export, which deletes the file and returns an
 * empty list if any step throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Setting;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.DataStore.Entity.Survey.Kyokai;
using GARTEBEX.Model.Raw;
using GARTEBEX.Model.Unit;

namespace GARTEBEX.DataStore.IO.Survey.Kyokai
{
	/// <summary>
	/// 協会形式データファイル書き込み用クラスを表します
	/// </summary>
	public sealed class LegacyKyokaiExporter : IExporter<KyokaiEntityCollection>
	{
		/// <summary>
		/// Next number to hand out in name mode, starting at 1 on every Export call.
		/// </summary>
		private int _incrementNo = 1;
		/// <summary>
		/// Maps each point name seen during one export to its assigned number, so a repeated name
		/// always gets the same number within that file.
		/// </summary>
		private readonly Dictionary<string, int> _pnoMap = new Dictionary<string, int>();
		/// <summary>
		/// May be null; when set, the surveyor, model and serial getters return its values instead
		/// of those from the survey info.
		/// </summary>
		private readonly UserInfo _overwrite;

		/// <summary>
		/// 外部ファイルフォーマット読み書き形式を取得します
		/// </summary>
		public IOFormat Format => IOFormat.Legacy34;

		/// <summary>
		/// 垂直角基準を取得します
		/// </summary>
		public AngleZeroDirection VerticalZero { get; }

		/// <summary>
		/// 入力モードを取得します
		/// </summary>
		public InputMode Mode { get; }

		/// <summary>
		/// 改行コードを取得または設定します
		/// </summary>
		public NewLineCode NewLineCode { get; set; } = NewLineCode.CRLF;

		/// <summary>
		/// 不正な文字を置換する文字を取得または設定します
		/// </summary>
		public char ReplaceChar { get; set; } = '_';

		/// <summary>
		/// 初期化
		/// </summary>
		public LegacyKyokaiExporter(AngleZeroDirection verticalZero, InputMode mode, UserInfo overwrite = null)
		{
			// Assigned first so that the line below can replace NorthZero and BacksightZero with
			// ZenithZero; any other reference is stored as given.
			VerticalZero = verticalZero;
			_overwrite = overwrite;
			// Once this runs, VerticalZeroOffset only applies its conversion for references other
			// than these three.
			if (verticalZero == AngleZeroDirection.NorthZero || verticalZero == AngleZeroDirection.BacksightZero) VerticalZero = AngleZeroDirection.ZenithZero;
			Mode = mode;
		}

		/// <summary>
		/// ファイルを作成し、Formatで指定された形式でデータを出力します
		/// </summary>
		/// <param name="file">出力先</param>
		/// <param name="encoding">書き込みエンコード</param>
		/// <param name="exports">Exportデータ</param>
		/// <returns>出力されたファイル（失敗時は空）</returns>
		public async Task<IEnumerable<FileInfo>> ExportAsync(FileInfo file, Encoding encoding, IEnumerable<KyokaiEntityCollection> exports)
		{
			// Runs the synchronous export on the thread pool and converts each returned IFile to a
			// FileInfo by its full path. Calls on one instance share the numbering state, so they
			// must not overlap.
			return await Task.Run(() => Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName)));
		}

		/// <summary>
		/// ファイルを作成し、Formatで指定された形式でデータを出力します
		/// </summary>
		/// <param name="file">出力先</param>
		/// <param name="encoding">書き込みエンコード</param>
		/// <param name="exports">Exportデータ</param>
		/// <returns>出力されたファイル（失敗時は空）</returns>
		public IEnumerable<FileInfo> Export(FileInfo file, Encoding encoding, IEnumerable<KyokaiEntityCollection> exports)
		{
			// Wraps the FileInfo in a StandardFile and maps the result back by full path, so an
			// empty result stays empty.
			return Export(new StandardFile(file), encoding, exports).Select(x => new FileInfo(x.FullName));
		}

		/// <summary>
		/// ファイルを作成し、Formatで指定された形式でデータを出力します
		/// </summary>
		/// <param name="file">出力先</param>
		/// <param name="encoding">書き込みエンコード</param>
		/// <param name="exports">Exportデータ</param>
		/// <returns>出力されたファイル（失敗時は空）</returns>
		public async Task<IEnumerable<IFile>> ExportAsync(IFile file, Encoding encoding, IEnumerable<KyokaiEntityCollection> exports)
		{
			// Runs on the thread pool; the same instance state is used, so overlapping calls on
			// one exporter are not supported.
			return await Task.Run(() => Export(file, encoding, exports));
		}

		/// <summary>
		/// ファイルを作成し、Formatで指定された形式でデータを出力します
		/// </summary>
		/// <param name="file">出力先</param>
		/// <param name="encoding">書き込みエンコード</param>
		/// <param name="exports">Exportデータ</param>
		/// <returns>出力されたファイル（失敗時は空）</returns>
		public IEnumerable<IFile> Export(IFile file, Encoding encoding, IEnumerable<KyokaiEntityCollection> exports)
		{
			//チェック、準備
			if (file == null || encoding == null || exports == null) throw new ArgumentNullException(nameof(file) + "|" + nameof(encoding) + "|" + nameof(exports));
			// Stays empty unless every write succeeds; only then is the file added.
			var result = new List<IFile>();

			//実行 失敗時は削除
			try
			{
				// The null check above sits outside this try, so missing arguments throw to the
				// caller instead of returning an empty list.
				using (var stream = file.OpenStream())
				using (var sw = new StreamWriter(stream, encoding))
				{
					//共通
					var pointList = PointManager.All();

					//出力情報整理
					_incrementNo = 1;
					// Resetting here makes numbering start again at 1 for each file, even when the
					// exporter instance is reused.
					_pnoMap.Clear();

					// Each non-empty collection becomes its own /HEAD … /EOP block within the same
					// file.
					foreach (var export in exports)
					{
						// A collection with no observations writes nothing at all, not even a
						// header; if every collection is empty, the file holds only /EOF.
						if (!export.Observations.Any()) continue;//空データはスキップ

						//先頭文字
						sw.WriteLineAndLog("/HEAD,TENKAN,2.0", NewLineCode);

						//条件一定
						WriteJoken(sw);

						//条件データ
						WriteJokyo(export, sw);

						//本体データ
						foreach (var item in export.Observations)
						{
							// Items are dispatched by their type tag and cast with as; a tag
							// outside these four writes nothing.
							if (item.ObservationType == KyokaiObservationType.Nihen)
								WriteNihen((item as KyokaiObservationNihenEntity), pointList, sw);
							else if (item.ObservationType == KyokaiObservationType.Chokusetsu)
								WriteChokusetsu((item as KyokaiObservationChokusetsuEntity), pointList, sw);
							else if (item.ObservationType == KyokaiObservationType.Henshin)
								WriteHenshin((item as KyokaiObservationHenshinEntity), pointList, sw);
							else if (item.ObservationType == KyokaiObservationType.Tape)
								WriteTape((item as KyokaiObservationTapeEntity), pointList, sw);
						}

						// Closes the block for this collection.
						sw.WriteLineAndLog("/EOP", NewLineCode);
					}

					// Written once after all blocks, even when every collection was skipped.
					sw.WriteLineAndLog("/EOF", NewLineCode);
				}

				// Reached only after the writer and stream have been disposed without an
				// exception.
				result.Add(file);
			}
			catch (Exception ex)
			{
				// Any failure, including Last or First on an empty measurement list, lands here
				// and is logged.
				Log.Write(LogLevel.Error, $"{Format} export failed.", ex);
				// Removes the partly written file, so callers never receive a truncated output.
				if (file.Exists) file.Delete();
			}

			// Holds one file on success and none on failure.
			return result;
		}

		/// <summary>
		/// 一定情報を出力する
		/// </summary>
		private void WriteJoken(StreamWriter sw)
		{
			// These three lines are fixed and repeated identically in every block.
			sw.WriteLineAndLog("多角 ,1.0,1.0,1.0", NewLineCode);
			sw.WriteLineAndLog("境界 ,1.0,1.0,1.0", NewLineCode);
			sw.WriteLineAndLog("突出 ,1.0,1.0,1.0", NewLineCode);
		}

		/// <summary>
		/// 条件データを出力する
		/// </summary>
		private void WriteJokyo(KyokaiEntityCollection export, StreamWriter sw)
		{
			// Starts the condition section that follows the header constants.
			sw.WriteLineAndLog("/JYOKYO", NewLineCode);

			//ラベル
			var ix = export.Index;
			var label = export.Label;
			// Index right-aligned in 3 characters and label left-padded to 12; index 5 with label
			// "ABC" becomes "  5,ABC         ".
			sw.WriteLineAndLog($"{ix,3},{label,-12}", NewLineCode);

			//測定データから補正取得
			IEnumerable<ITSCorrection> corrections = null;
			// Takes the corrections of the first measurement from the first observation whose type
			// is Nihen, Chokusetsu or Henshin; Tape observations are passed over.
			foreach (var o in export.Observations)
			{
				if (o.ObservationType == KyokaiObservationType.Nihen)
					corrections = (o as KyokaiObservationNihenEntity).GetMeasurements(KyokaiPointType.PointA).First().Corrections;
				else if (o.ObservationType == KyokaiObservationType.Chokusetsu)
					corrections = (o as KyokaiObservationChokusetsuEntity).GetMeasurements().First().Corrections;
				else if (o.ObservationType == KyokaiObservationType.Henshin)
					corrections = (o as KyokaiObservationHenshinEntity).GetMeasurements(KyokaiPointType.PointA).First().Corrections;

				// Stops at the first observation that produced a non-null correction set.
				if (corrections != null) break;
			}
			// Falls back to an empty list when no qualifying observation exists, so the helper
			// always receives a sequence; its third output is discarded.
			IOUtility.GetCorrections(corrections ?? new List<ITSCorrection>(), out var tp, out var hp, out var _);

			// The fixed distance is treated as metres and the constant as millimetres.
			var range = export.Condition.Range;
			var distance = new Distance(export.Condition.Fixed, DistanceUnitType.Meter);
			var temperature = new Temperature(export.Condition.Temperature, TemperatureUnitType.Celsius);
			var constant = new Distance(export.Condition.Constant, DistanceUnitType.Millimeter);
			var expansion = export.Condition.Expansion;
			// Range right-aligned in 4 characters, the distance with no decimals, then the first
			// two correction outputs with 6 and 3 decimals in 8-character fields.
			sw.WriteLineAndLog($"{range,4},{distance:F0},{tp,8:F6},{hp,8:F3}", NewLineCode);
			// Temperature with no decimals, constant with 2 decimals, expansion with 7 decimals in
			// a 10-character field.
			sw.WriteLineAndLog($"{temperature:F0},{constant:F2},{expansion,10:F7}", NewLineCode);
		}

		/// <summary>
		/// 二辺測定データを出力する
		/// </summary>
		private void WriteNihen(KyokaiObservationNihenEntity obs, IEnumerable<PointEntity> pointList, StreamWriter sw)
		{
			// Returns without writing if the argument is null or its tag does not match, so no
			// partial block appears.
			if (obs == null || pointList == null || obs.ObservationType != KyokaiObservationType.Nihen) return;

			sw.WriteLineAndLog("/NIHEN", NewLineCode);
			// Writes the literal 1 on the line after the tag.
			sw.WriteLineAndLog($"{1}", NewLineCode);

			//a
			var ma = obs.GetMeasurements(KyokaiPointType.PointA).Last();
			var haa = new Angle(ma.HorizontalAngle, AngleUnitType.Degree);
			// Only the last measurement of each point is written; earlier ones are ignored.
			var vaa = new Angle(VerticalZeroOffset(ma.VerticalAngle), AngleUnitType.Degree);
			var hda = new Distance(ma.SlopeDistance1, DistanceUnitType.Meter);
			var hdb = new Distance(ma.SlopeDistance2, DistanceUnitType.Meter);

			//b
			var mb = obs.GetMeasurements(KyokaiPointType.PointB).Last();
			var hab = new Angle(mb.HorizontalAngle, AngleUnitType.Degree);
			var vab = new Angle(VerticalZeroOffset(mb.VerticalAngle), AngleUnitType.Degree);
			var hdc = new Distance(mb.SlopeDistance1, DistanceUnitType.Meter);
			var hdd = new Distance(mb.SlopeDistance2, DistanceUnitType.Meter);

			//書き込み
			var ptA = GetPoint(obs.NoA, obs.NameA, pointList);
			// Each point line holds a number right-aligned in 5, a name padded to 16 after invalid
			// characters are replaced, two distances and two angles in 8-character fields.
			sw.WriteLineAndLog($"{ptA.No,5},{ReplaceInvalidChar(ptA.Name),-16},{hda,8:F3},{hdb,8:F3},{haa.ToDoubleString(),8:F4},{vaa.ToDoubleString(),8:F4}", NewLineCode);

			// Looked up after point A, so in name mode point A receives the lower number when both
			// names are new.
			var ptB = GetPoint(obs.NoB, obs.NameB, pointList);
			sw.WriteLineAndLog($"{ptB.No,5},{ReplaceInvalidChar(ptB.Name),-16},{hdc,8:F3},{hdd,8:F3},{hab.ToDoubleString(),8:F4},{vab.ToDoubleString(),8:F4}", NewLineCode);
		}

		/// <summary>
		/// 直接観測データを出力する
		/// </summary>
		private void WriteChokusetsu(KyokaiObservationChokusetsuEntity obs, IEnumerable<PointEntity> pointList, StreamWriter sw)
		{
			// Same guard as the other writers: a null or mismatched item yields no output.
			if (obs == null || pointList == null || obs.ObservationType != KyokaiObservationType.Chokusetsu) return;

			sw.WriteLineAndLog("/CYOKUSETU", NewLineCode);
			// Writes the literal 2 on the line after the tag.
			sw.WriteLineAndLog($"{2}", NewLineCode);

			//b
			var m = obs.GetMeasurements().Last();
			// Only the last measurement is written.
			var hab = new Angle(m.HorizontalAngle, AngleUnitType.Degree);
			var vab = new Angle(VerticalZeroOffset(m.VerticalAngle), AngleUnitType.Degree);
			var hdc = new Distance(m.SlopeDistance1, DistanceUnitType.Meter);
			var hdd = new Distance(m.SlopeDistance2, DistanceUnitType.Meter);

			//書き込み
			var ptA = GetPoint(obs.NoA, obs.NameA, pointList);
			// Point A carries only its number and name; all values belong to point B's line.
			sw.WriteLineAndLog($"{ptA.No,5},{ReplaceInvalidChar(ptA.Name),-16}", NewLineCode);
			var ptB = GetPoint(obs.NoB, obs.NameB, pointList);
			sw.WriteLineAndLog($"{ptB.No,5},{ReplaceInvalidChar(ptB.Name),-16},{hdc,8:F3},{hdd,8:F3},{hab.ToDoubleString(),8:F4},{vab.ToDoubleString(),8:F4}", NewLineCode);
		}

		/// <summary>
		/// 偏心観測データを出力する
		/// </summary>
		private void WriteHenshin(KyokaiObservationHenshinEntity obs, IEnumerable<PointEntity> pointList, StreamWriter sw)
		{
			// A null or mismatched item writes nothing.
			if (obs == null || pointList == null || obs.ObservationType != KyokaiObservationType.Henshin) return;

			sw.WriteLineAndLog("/DHENSIN", NewLineCode);
			// Writes the literal 0 on the line after the tag.
			sw.WriteLineAndLog($"{0}", NewLineCode);

			//a
			var ma = obs.GetMeasurements(KyokaiPointType.PointA).Last();
			// Each of the four point types uses only its last measurement; Last throws if a type
			// has none, which aborts the whole export.
			var haa = new Angle(ma.HorizontalAngle, AngleUnitType.Degree);
			var vaa = new Angle(VerticalZeroOffset(ma.VerticalAngle), AngleUnitType.Degree);
			var hda = new Distance(ma.SlopeDistance1, DistanceUnitType.Meter);
			var hdb = new Distance(ma.SlopeDistance2, DistanceUnitType.Meter);

			//b
			var mb = obs.GetMeasurements(KyokaiPointType.PointB).Last();
			var hab = new Angle(mb.HorizontalAngle, AngleUnitType.Degree);
			var vab = new Angle(VerticalZeroOffset(mb.VerticalAngle), AngleUnitType.Degree);
			var hdc = new Distance(mb.SlopeDistance1, DistanceUnitType.Meter);
			var hdd = new Distance(mb.SlopeDistance2, DistanceUnitType.Meter);

			//c
			var mc = obs.GetMeasurements(KyokaiPointType.Henshin).Last();
			var hac = new Angle(mc.HorizontalAngle, AngleUnitType.Degree);
			var vac = new Angle(VerticalZeroOffset(mc.VerticalAngle), AngleUnitType.Degree);
			var hdg = new Distance(mc.SlopeDistance1, DistanceUnitType.Meter);
			var hdh = new Distance(mc.SlopeDistance2, DistanceUnitType.Meter);

			//d
			var md = obs.GetMeasurements(KyokaiPointType.Station).Last();
			// Only the horizontal angle of the Station measurement is used.
			var hag = new Angle(md.HorizontalAngle, AngleUnitType.Degree);

			//書き込み
			var ptA = GetPoint(obs.NoA, obs.NameA, pointList);
			sw.WriteLineAndLog($"{ptA.No,5},{ReplaceInvalidChar(ptA.Name),-16},{hda,8:F3},{hdb,8:F3},{haa.ToDoubleString(),8:F4},{vaa.ToDoubleString(),8:F4}", NewLineCode);
			var ptB = GetPoint(obs.NoB, obs.NameB, pointList);
			sw.WriteLineAndLog($"{ptB.No,5},{ReplaceInvalidChar(ptB.Name),-16},{hdc,8:F3},{hdd,8:F3},{hab.ToDoubleString(),8:F4},{vab.ToDoubleString(),8:F4}", NewLineCode);
			// Third line: the two Henshin distances and angles, followed by the Station horizontal
			// angle.
			sw.WriteLineAndLog($"{hdg,8:F3},{hdh,8:F3},{hac.ToDoubleString(),8:F4},{vac.ToDoubleString(),8:F4},{hag.ToDoubleString(),8:F4}", NewLineCode);
		}

		/// <summary>
		/// テープ観測データを出力する
		/// </summary>
		private void WriteTape(KyokaiObservationTapeEntity obs, IEnumerable<PointEntity> pointList, StreamWriter sw)
		{
			// A null or mismatched item writes nothing.
			if (obs == null || pointList == null || obs.ObservationType != KyokaiObservationType.Tape) return;

			sw.WriteLineAndLog("/TAPE", NewLineCode);
			// Writes the literal 2 on the line after the tag.
			sw.WriteLineAndLog($"{2}", NewLineCode);

			//書き込み
			var m = obs.GetMeasurements().Last();
			// Heights, distance and temperature all come from the last measurement.
			var hta = new Distance(m.HeightA, DistanceUnitType.Meter);
			var htb = new Distance(m.HeightB, DistanceUnitType.Meter);
			var t = new Temperature(m.Temperature, TemperatureUnitType.Celsius);
			var hd = new Distance(m.Distance, DistanceUnitType.Meter);
			var ptA = GetPoint(obs.NoA, obs.NameA, pointList);
			var ptB = GetPoint(obs.NoB, obs.NameB, pointList);
			// Both points and their heights go on a single line.
			sw.WriteLineAndLog($"{ptA.No,5},{ReplaceInvalidChar(ptA.Name),-16},{hta,8:F3},{ptB.No,5},{ReplaceInvalidChar(ptB.Name),-16},{htb,8:F3}", NewLineCode);
			// Temperature with 1 decimal in 5 characters, then the distance with 3 decimals.
			sw.WriteLineAndLog($"{t,5:F1},{hd,8:F3}", NewLineCode);
		}

		/// <summary>
		/// 上書き情報があればその観測者を、なければ測量情報の観測者を返す
		/// </summary>
		private string GetSurveyer(SurveyInfoEntity e) => _overwrite != null ? _overwrite.Surveyer : e.Surveyer;

		/// <summary>
		/// 上書き情報があればその機種名を、なければ測量情報の機種名を返す
		/// </summary>
		private string GetModel(SurveyInfoEntity e) => _overwrite != null ? _overwrite.Model : e.Model;

		/// <summary>
		/// 上書き情報があればそのシリアル番号を、なければ測量情報のシリアル番号を返す
		/// </summary>
		private string GetSerial(SurveyInfoEntity e) => _overwrite != null ? _overwrite.Serial : e.Serial;

		/// <summary>
		/// 入力モードによって対象の点情報を返す nameかnoが存在しない場合は新規作成
		/// (点名または点番号)
		/// </summary>
		private PointEntity GetPoint(long no, string name, IEnumerable<PointEntity> pointList)
		{
			// Name mode matches points by name and renumbers them; number mode matches by number
			// and keeps the number as given.
			var isName = Mode == InputMode.Name;

			//条件を満たす点を返す
			if (pointList != null)
			{
				// The first match wins when several points share a name or number.
				var pt = isName ? pointList.FirstOrDefault(x => x.Name == name) : pointList.FirstOrDefault(x => x.No == no);
				if (pt != null)
				{
					// In name mode, the matched entity's No is overwritten with the per-export
					// number; names "A", "B", "A" get 1, 2, 1.
					if (isName)
					{
						if (!_pnoMap.ContainsKey(name)) _pnoMap.Add(name, _incrementNo++);
						pt.No = _pnoMap[name];
						return pt;
					}
					return pt;
				}
			}
			
			// With no match, name mode still draws from the same map, so an unknown name is
			// numbered the same way as a known one.
			if (isName)
			{
				if (!_pnoMap.ContainsKey(name)) _pnoMap.Add(name, _incrementNo++);
				no = _pnoMap[name];
				return new PointEntity(no, name);
			}
			// In number mode, an unmatched point is created with the given number and name
			// unchanged.
			return new PointEntity(no, name);
		}

		/// <summary>
		/// 垂直角の値を出力用基準に変更して返す
		/// </summary>
		private Angle VerticalZeroOffset(Angle verticalAngle)
		{
			// ZenithZero angles pass through unchanged.
			if (VerticalZero == AngleZeroDirection.ZenithZero) return verticalAngle;
			// Any other reference is mapped to 5π/2 minus the input, so an input of π/2 gives 2π.
			return Math.PI * 2 - verticalAngle + Math.PI / 2;
		}

		/// <summary>
		/// Uses the configurable ReplaceChar, which defaults to an underscore.
		/// </summary>
		private string ReplaceInvalidChar(string name) => PointEntity.ReplaceInvalidChar(name, ReplaceChar);
	}
}
