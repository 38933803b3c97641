/*
 * Keeps the list of observed ground points for one resection setup, loads it lazily from the
 * project database, edits it in memory, and passes the in-use entries to the resection
 * computation. The Measurements getter first checks that the database and project are open, then
 * fills the cached _measurements list. The editing methods that touch _measurements directly rely
 * on a Measurements call made earlier in the same method. Every editing method throws once
 * Document is set. The first measurement added also triggers a one-time write of the enabled
 * survey-wide corrections, and the measurement flagged IsReference supplies the setup's
 * coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Computation.Correction;
using GARTEBEX.DataStore.Computation.Data;
using GARTEBEX.DataStore.Computation.Survey.Resection;
using GARTEBEX.DataStore.Entity.Correction;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Survey;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;

namespace GARTEBEX.DataStore.Entity.Station
{
    /// <summary>
    /// 後方交会法の機材設置情報を表します。
    /// </summary>
    /// <seealso cref="GARTEBEX.DataStore.Entity.BaseEntity" />
    /// <seealso cref="ISetupInfoEntity" />
    public sealed class ResectionEntity : BaseEntity, ISetupInfoEntity
    {
        /// <summary>
        /// Set on the first call to GenerateCorrections and never reset, so corrections are written
        /// at most once per instance, even if that first write throws.
        /// </summary>
        private bool _correctionGenrated;

        /// <summary>
        /// Null until the Measurements getter loads it; after that it is the single in-memory list
        /// that the add, insert, remove and flag methods edit.
        /// </summary>
        private IList<ResectionMeasurementEntity> _measurements;

        /// <summary>
        /// 観測データのシーケンスを取得します。
        /// </summary>
        public IEnumerable<ResectionMeasurementEntity> Measurements
        {
            get
            {
                // Runs on every read, so any method that starts with Measurements throws
                // InvalidOperationException when the database is not initialized or no project is
                // open.
                CheckCurrentSituation();
                if (_measurements == null)
                {
                    // Loads records whose ReferenceId equals this Id in creation order, then sorts
                    // them by Sequence. OrderBy is stable, so records with equal Sequence keep
                    // their creation order. Once loaded, the list is reused and the database is
                    // not read again.
                    _measurements =
                        ProjectManager.ProjectDB
                                      .Find<ResectionMeasurementEntity>(x => x["ReferenceId"].AsString == Id,
                                                                        Extensions.FindOrder.Created)
                                      .OrderBy(x => x["Sequence"].AsInt32)
                                      .ToObject<ResectionMeasurementEntity>();
                }
                return _measurements;
            }
        }

        /// <summary>
        /// <see cref="ResectionEntity" />クラスの新しいインスタンスを生成します。
        /// </summary>
        public ResectionEntity()
        {
        }

        /// <summary>
        /// 保持している観測データのコレクションをクリアします。
        /// </summary>
        ~ResectionEntity()
        {
            // Empties the cached list when the object is finalized; if the list was never loaded,
            // it does nothing.
            _measurements?.Clear();
        }

        /// <summary>
        /// 設置点の三次元座標値を表す <see cref="Point3" /> を生成して返します。
        /// </summary>
        /// <returns>設置点の三次元座標値。</returns>
        public Point3 ToPoint3()
        {
            // The first measurement flagged IsReference supplies the coordinates; with none
            // flagged, or an empty list, Point3.Empty is returned.
            var reference = Measurements.FirstOrDefault(x => x.IsReference);
            if (reference == null) return Point3.Empty;
            return reference.ToPoint3();
        }

        /// <summary>
        /// 設置点の平面直角座標値を表す <see cref="Point2" /> を生成して返します。
        /// </summary>
        /// <returns>設置点の平面直角座標値。</returns>
        public Point2 ToPoint2()
        {
            var reference = Measurements.FirstOrDefault(x => x.IsReference);
            if (reference == null) return Point2.Empty;
            // Same lookup as ToPoint3, keeping only X and Y and dropping the height.
            var point = reference.ToPoint3();
            return new Point2(point.X, point.Y);
        }

        /// <summary>
        /// 指定した観測データを挿入します。
        /// </summary>
        /// <param name="pos">挿入位置。</param>
        /// <param name="point">観測データに対応する地上点オブジェクト。</param>
        /// <param name="angles">測角データ。</param>
        /// <param name="target">観測に用いるターゲット。</param>
        /// <returns>生成された観測データ。</returns>
        public ResectionMeasurementEntity InsertMeasurement(int pos,
                                                            PointEntity point,
                                                            Angles angles,
                                                            TargetEntity target = null)
        {
            // Once the entity has a Document, the measurement list is treated as fixed, and this
            // and every other editing method throws.
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            // Adding the same point object again, compared with ==, throws. A different point at
            // identical X, Y and Z is allowed and is only logged as a warning on the next line.
            if (Measurements.Any(x => x.Point == point)) throw new InvalidOperationException("既にコレクション内に含まれています。");
            if (Measurements.Any(x => x.X == point.X && x.Y == point.Y && x.Z == point.Z)) Log.Write(LogLevel.Warning, "Resection: same co-ordinate found.", null);

            // Called before the new measurement exists. After the first call it returns at once,
            // so only the first added measurement causes correction records to be written.
            GenerateCorrections();
            // CorrectionId is set to this setup's Id, the same entity that GenerateCorrections
            // passes to each CorrectionEntity it creates.
            var measurement = new ResectionMeasurementEntity(this, point, angles, target) { CorrectionId = Id };
            // _measurements is non-null here because Measurements was read above. A position
            // outside 0..Count-1 appends: with three items, pos -1, 3 or 5 appends at index 3,
            // while pos 1 inserts before the current second item.
            if (pos < 0 || pos >= _measurements.Count)
            {
                _measurements.Add(measurement);
            }
            else
            {
                _measurements.Insert(pos, measurement);
            }

            // The very first measurement becomes the reference automatically. Later insertions
            // leave the existing reference unchanged, even when they are placed at position 0.
            if (_measurements.Count == 1) SetAsReference(measurement);
            return measurement;
        }

        /// <summary>
        /// 指定した観測データを挿入します。
        /// </summary>
        /// <param name="pos">挿入位置。</param>
        /// <param name="point">観測データに対応する地上点座標。</param>
        /// <param name="angles">測角データ。</param>
        /// <param name="target">観測に用いるターゲット。</param>
        /// <returns>生成された観測データ。</returns>
        public ResectionMeasurementEntity InsertMeasurement(int pos,
                                                            Point3 point,
                                                            Angles angles,
                                                            TargetEntity target = null)
        {
            // This overload has no point object to compare, so nothing here throws for a repeated
            // point; matching coordinates only log a warning.
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            if (Measurements.Any(x => x.X == point.X && x.Y == point.Y && x.Z == point.Z)) Log.Write(LogLevel.Warning, "Resection: same co-ordinate found.", null);

            GenerateCorrections();
            var measurement = new ResectionMeasurementEntity(this, point, angles, target) { CorrectionId = Id };
            if (pos < 0 || pos >= _measurements.Count)
            {
                _measurements.Add(measurement);
            }
            else
            {
                _measurements.Insert(pos, measurement);
            }

            if (_measurements.Count == 1) SetAsReference(measurement);
            return measurement;
        }

        /// <summary>
        /// 指定した観測データを挿入します。
        /// </summary>
        /// <param name="pos">挿入位置。</param>
        /// <param name="point">観測データに対応する地上点オブジェクト。</param>
        /// <param name="measurements">観測データの測角値。</param>
        /// <param name="target">観測に用いるターゲット。</param>
        /// <returns>生成された観測データ。</returns>
        public ResectionMeasurementEntity InsertMeasurement(int pos,
                                                            PointEntity point,
                                                            IMeasurements measurements,
                                                            TargetEntity target = null)
        {
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            // In this overload the coordinate warning is checked before the duplicate-object
            // check, so a repeated point logs the warning and then throws.
            if (Measurements.Any(x => x.X == point.X && x.Y == point.Y && x.Z == point.Z)) Log.Write(LogLevel.Warning, "Resection: same co-ordinate found.", null);
            if (Measurements.Any(x => x.Point == point)) throw new InvalidOperationException("既にコレクション内に含まれています。");

            GenerateCorrections();
            var measurement = new ResectionMeasurementEntity(this, point, measurements, target) { CorrectionId = Id };
            if (pos < 0 || pos >= _measurements.Count)
            {
                _measurements.Add(measurement);
            }
            else
            {
                _measurements.Insert(pos, measurement);
            }

            if (_measurements.Count == 1) SetAsReference(measurement);
            return measurement;
        }

        /// <summary>
        /// 指定した観測データを挿入します。
        /// </summary>
        /// <param name="pos">挿入位置。</param>
        /// <param name="point">観測データに対応する地上点オブジェクト。</param>
        /// <param name="measurements">観測データの測角値。</param>
        /// <param name="target">観測に用いるターゲット。</param>
        /// <returns>生成された観測データ。</returns>
        public ResectionMeasurementEntity InsertMeasurement(int pos,
                                                            Point3 point,
                                                            IMeasurements measurements,
                                                            TargetEntity target = null)
        {
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            if (Measurements.Any(x => x.X == point.X && x.Y == point.Y && x.Z == point.Z)) Log.Write(LogLevel.Warning, "Resection: same co-ordinate found.", null);

            GenerateCorrections();
            var measurement = new ResectionMeasurementEntity(this, point, measurements, target) { CorrectionId = Id };
            if (pos < 0 || pos >= _measurements.Count)
            {
                _measurements.Add(measurement);
            }
            else
            {
                _measurements.Insert(pos, measurement);
            }

            if (_measurements.Count == 1) SetAsReference(measurement);
            return measurement;
        }

        /// <summary>
        /// 指定した観測データを挿入します。
        /// </summary>
        /// <param name="point">観測データに対応する地上点オブジェクト。</param>
        /// <param name="angles">測角データ。</param>
        /// <param name="target">観測に用いるターゲット。</param>
        /// <returns>生成された観測データ。</returns>
        public ResectionMeasurementEntity AddMeasurement(PointEntity point,
                                                         Angles angles,
                                                         TargetEntity target = null)
        {
            // Runs the same checks as InsertMeasurement with a PointEntity, but the new
            // measurement always goes to the end of the list.
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            if (Measurements.Any(x => x.Point == point)) throw new InvalidOperationException("既にコレクション内に含まれています。");
            if (Measurements.Any(x => x.X == point.X && x.Y == point.Y && x.Z == point.Z)) Log.Write(LogLevel.Warning, "Resection: same co-ordinate found.", null);

            GenerateCorrections();
            var measurement = new ResectionMeasurementEntity(this, point, angles, target) { CorrectionId = Id };
            // Sequence values are not updated here; Sequence() renumbers them from the current
            // list order.
            _measurements.Add(measurement);
            if (_measurements.Count == 1) SetAsReference(measurement);
            return measurement;
        }

        /// <summary>
        /// 指定した観測データを挿入します。
        /// </summary>
        /// <param name="point">観測データに対応する地上点座標。</param>
        /// <param name="angles">測角データ。</param>
        /// <param name="target">観測に用いるターゲット。</param>
        /// <returns>生成された観測データ。</returns>
        public ResectionMeasurementEntity AddMeasurement(Point3 point,
                                                         Angles angles,
                                                         TargetEntity target = null)
        {
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            if (Measurements.Any(x => x.X == point.X && x.Y == point.Y && x.Z == point.Z)) Log.Write(LogLevel.Warning, "Resection: same co-ordinate found.", null);

            GenerateCorrections();
            var measurement = new ResectionMeasurementEntity(this, point, angles, target) { CorrectionId = Id };
            _measurements.Add(measurement);
            if (_measurements.Count == 1) SetAsReference(measurement);
            return measurement;
        }

        /// <summary>
        /// 指定した観測データを挿入します。
        /// </summary>
        /// <param name="point">観測データに対応する地上点オブジェクト。</param>
        /// <param name="measurements">観測データの測角値。</param>
        /// <param name="target">観測に用いるターゲット。</param>
        /// <returns>生成された観測データ。</returns>
        public ResectionMeasurementEntity AddMeasurement(PointEntity point,
                                                         IMeasurements measurements,
                                                         TargetEntity target = null)
        {
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            if (Measurements.Any(x => x.X == point.X && x.Y == point.Y && x.Z == point.Z)) Log.Write(LogLevel.Warning, "Resection: same co-ordinate found.", null);
            if (Measurements.Any(x => x.Point == point)) throw new InvalidOperationException("既にコレクション内に含まれています。");

            GenerateCorrections();
            var measurement = new ResectionMeasurementEntity(this, point, measurements, target) { CorrectionId = Id };
            _measurements.Add(measurement);
            if (_measurements.Count == 1) SetAsReference(measurement);
            return measurement;
        }

        /// <summary>
        /// 指定した観測データを挿入します。
        /// </summary>
        /// <param name="point">観測データに対応する地上点オブジェクト。</param>
        /// <param name="measurements">観測データの測角値。</param>
        /// <param name="target">観測に用いるターゲット。</param>
        /// <returns>生成された観測データ。</returns>
        public ResectionMeasurementEntity AddMeasurement(Point3 point,
                                                         IMeasurements measurements,
                                                         TargetEntity target = null)
        {
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            if (Measurements.Any(x => x.X == point.X && x.Y == point.Y && x.Z == point.Z)) Log.Write(LogLevel.Warning, "Resection: same co-ordinate found.", null);

            GenerateCorrections();
            var measurement = new ResectionMeasurementEntity(this, point, measurements, target) { CorrectionId = Id };
            _measurements.Add(measurement);
            if (_measurements.Count == 1) SetAsReference(measurement);
            return measurement;
        }

        /// <summary>
        /// 設置情報に登録されている観測データを削除を行います。
        /// </summary>
        /// <param name="measurement">削除する <see cref="ResectionMeasurementEntity" />。</param>
        public void RemoveMeasurement(ResectionMeasurementEntity measurement)
        {
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            // Contains also loads the list, so _measurements is ready here, and removing an item
            // that is not in the list does nothing. If the reference measurement is removed, none
            // stays flagged, and ToPoint3 returns Empty until SetAsReference or SetInUse marks
            // another.
            if (Measurements.Contains(measurement)) _measurements.Remove(measurement);
        }

        /// <summary>
        /// 指定した観測データを後視点とする設定を行います。
        /// </summary>
        /// <param name="measurement">後視点とする <see cref="ResectionMeasurementEntity" />。</param>
        public void SetAsReference(ResectionMeasurementEntity measurement)
        {
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            if (!Measurements.Contains(measurement)) throw new InvalidOperationException("コレクション内に存在しません。");
            // Clears every flag and sets only the given measurement, so afterwards it is the sole
            // reference.
            foreach (var temp in _measurements)
            {
                temp.IsReference = false;
                if (temp == measurement) temp.IsReference = true;
            }
        }

        /// <summary>
        /// 指定した観測データを計算に使用する状態にするかどうか。
        /// </summary>
        /// <param name="measurement">対象の観測データ。</param>
        /// <param name="flag">使用状態にする場合は true。それ以外は false。</param>
        public void SetInUse(ResectionMeasurementEntity measurement, bool flag)
        {
            if (Document != null) throw new InvalidOperationException("対象のエンティティはすでに登録されています。");
            if (!Measurements.Contains(measurement)) throw new InvalidOperationException("コレクション内に存在しません。");
            foreach (var temp in _measurements)
            {
                // Only the first matching entry is changed, and it is the same object that
                // Contains confirmed above.
                if (temp != measurement) continue;
                temp.InUse = flag;
                break;
            }
            // Reassigns the reference when the given measurement was the reference and is being
            // switched off, or when no measurement is a reference at all. For example, with A
            // (reference), B and C all in use, SetInUse(A, false) clears A and makes B, the first
            // in-use item, the reference. If no other measurement is in use, none stays flagged.
            if ((!flag && measurement.IsReference) || !_measurements.Any(x => x.IsReference))
            {
                measurement.IsReference = false;
                // Chooses by list order, so the earliest in-use entry becomes the reference.
                var temp = _measurements.FirstOrDefault(x => x.InUse);
                if (temp != null) temp.IsReference = true;
            }
        }

        /// <summary>
        /// 計算を実行します。
        /// </summary>
        /// <param name="height">ターゲット高（電子光波で測定した場合は器械高も）。</param>
        /// <returns>計算結果。条件が不適切な場合は null。</returns>
        public ResectionResult Compute(Distance height)
        {
            // An empty list gives null instead of a result, and so does a list with nothing in use
            // (checked below).
            if (!Measurements.Any()) return null;
            var items = new List<ResectionMeasurementWrap>();
            foreach (var temp in _measurements)
            {
                // Every measurement, including those out of use, loses its previous StandardError,
                // so excluded measurements keep no value from an earlier run.
                temp.StandardError = null;
                if (!temp.InUse) continue;
                items.Add(new ResectionMeasurementWrap(temp));
            }
            if (!items.Any()) return null;
            // The wrapped in-use measurements are passed in list order, together with the
            // unchanged height.
            return ResectionComputeMain.Compute(items, height);
        }

        /// <summary>
        /// Writes nothing, because this class stores no fields of its own in its document; its
        /// measurements are found separately through their ReferenceId.
        /// </summary>
        protected override void Mapping(DocumentValueCollection collection)
        {
        }

        /// <summary>
        /// Returns an empty collection to match Mapping, so this class contributes no values to its
        /// document.
        /// </summary>
        protected override DocumentValueCollection Unmapping() => new DocumentValueCollection();

        /// <summary>
        /// 観測データのシーケンスを設定し直します。
        /// </summary>
        internal void Sequence()
        {
            // Numbers the measurements 0, 1, 2 and so on in current list order, which is the key
            // the Measurements getter sorts by when loading. After an insert at position 1 of
            // three items, the new item gets 1 and the old second and third items get 2 and 3.
            var sequence = 0;
            foreach (var x in Measurements)
            {
                x.Sequence = sequence++;
            }
        }

        /// <summary>
        /// 地震補正・地球の曲率補正など測量全体に関わる補正データを生成します。各補正が無効となっている場合、今後補正データを再生成しません。
        /// </summary>
        private void GenerateCorrections()
        {
            // The flag is set before any record is built, so if the insert below throws, later
            // calls skip generation instead of retrying.
            if (_correctionGenrated) return;
            _correctionGenrated = true;

            var temp = new List<CorrectionEntity>();
            if (WeatherCorrection.Enabled)
            {
                // Weather stores the ppm value, with the raw temperature and pressure joined as
                // "temperature:pressure" in the text field.
                temp.Add(new CorrectionEntity(this, CorrectionType.Weather, WeatherCorrection.Ppm, string.Format("{0}:{1}", WeatherCorrection.Temperature.Raw, WeatherCorrection.Pressure.Raw)));
            }
            if (CurvatureCorrection.Enabled)
            {
                temp.Add(new CorrectionEntity(this, CorrectionType.Curvature, CurvatureCorrection.RefractionCoefficient, ""));
            }
            if (ProjectionCorrection.Enabled)
            {
                temp.Add(new CorrectionEntity(this, CorrectionType.Projection, ProjectionCorrection.Elevation.Comp, ""));
            }
            if (ScaleCorrection.Enabled)
            {
                temp.Add(new CorrectionEntity(this, CorrectionType.Scale, ScaleCorrection.ScaleFactor, ""));
            }
            // When no correction is enabled, nothing is written, and the one-time flag still stays
            // set.
            if (temp.Any())
            {
                var flag = false;
                try
                {
                    // When BeginTrans reports false, this method neither commits nor rolls back.
                    flag = ProjectManager.ProjectDB.BeginTrans();
                    ProjectManager.ProjectDB.Insert(temp);
                    if (flag) ProjectManager.ProjectDB.Commit();
                }
                catch
                {
                    // Rolls back only a transaction that was begun here, then rethrows the
                    // original exception to the caller.
                    if (flag) ProjectManager.ProjectDB.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 操作が可能かどうかを判断します。
        /// </summary>
        private void CheckCurrentSituation()
        {
            // Checked in this order, so an uninitialized database is reported before a closed
            // project.
            if (!Database.IsInitialized) throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened) throw new InvalidOperationException("プロジェクトが開かれていません。");
        }
    }
}
