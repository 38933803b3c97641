namespace GARTEBEX.DataStore.Entity.Survey {
    using System;
    using System.Collections.Generic;
    using GARTEBEX.Core;
    using GARTEBEX.Core.IO;

    /// <summary>
    ///     測量情報Entityのコレクションです。
    /// </summary>
    /// <typeparam name="T">Backsight型</typeparam>
    /// <typeparam name="C">測定情報型</typeparam>
    public class SurveyInfoCollection<T, C> : List<SurveyInfoEntity<T, C>>
        where T : BacksightEntity<C>
        where C : MeasureResult, new() {
    }

    /// <summary>
    /// 測量機器を表すための抽象クラスです。
    /// </summary>
    public abstract class SurveyInfoEntity {
        /// <summary>
        /// 天候状態を取得・設定します。
        /// </summary>
        public WeatherState WeatherState { get; set; }

        /// <summary>
        /// 風速状態を取得・設定します。
        /// </summary>
        public WindState WindState { get; set; }

        /// <summary>
        /// 機器測器を取得・設定します。
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// 測定年月日を取得・設定します。
        /// </summary>
        public DateTime MeasurementDate { get; set; }

        /// <summary>
        /// 測量者名を取得・設定します。
        /// </summary>
        public string Surveyer { get; set; }

        /// <summary>
        /// 気温を取得・設定します。
        /// </summary>
        public double Temperature { get; set; }

        /// <summary>
        /// 気圧を取得・設定します。
        /// </summary>
        public double Pressure { get; set; }

        /// <summary>
        /// シリアルナンバー
        /// </summary>
        public string Serial {
            // Serial is written out as the instrument serial unless the exporter was given a
            // UserInfo to overwrite it with, in which case this value is ignored.
            get; set;
        }
    }

    /// <summary>
    /// 測量機器を表すEntityクラスです。
    /// </summary>
    /// <typeparam name="T">Backsight型</typeparam>
    /// <typeparam name="C">測定情報型</typeparam>
    public class SurveyInfoEntity<T, C> : SurveyInfoEntity
        where T : BacksightEntity<C>
        where C : MeasureResult, new() {
        /// <summary>
        /// 観測単位となるデータのコレクションを取得します。
        /// </summary>
        public List<SurveyInfoDetailEntity<T, C>> Groups { get; set; }
    }

    /// <summary>
    /// 測量単位情報を表すEntityクラスです。
    /// </summary>
    /// <typeparam name="T">Backsight型</typeparam>
    /// <typeparam name="C">測定情報型</typeparam>
    public class SurveyInfoDetailEntity<T, C>
        where T : BacksightEntity<C>
        where C : MeasureResult, new() {
        /// <summary>
        /// 後視点の情報を取得・設定します。
        /// </summary>
        public List<T> BacksightGroup { get; set; }

        /// <summary>
        /// 器械・プリズム高を取得・設定します。前視点情報に優先して利用します。
        /// </summary>
        public List<double> Height { get; set; }

        /// <summary>
        /// 誤差値を取得・設定します。
        /// </summary>
        public GPSSurveyResult ErrorResult { get; set; }

        /// <summary>
        /// マニュアル入力フラグ
        /// </summary>
        public bool ManualInput {
            // Height is stated to take priority over the foresight point's own height; this entity
            // holds no such rule itself, so it must be applied by the code that reads it.
            get; set;
        }

    }
}
