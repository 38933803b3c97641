/*
 * Holds one survey's conditions, weather and wind as integer codes, temperature, pressure, and the
 * operator name, instrument model and serial number, and converts them to and from a
 * DocumentValueCollection under each backing member's name. Only the three strings can change
 * after construction; each setter checks that the database is initialized and a project is open,
 * then writes the entity back through ProjectManager.ProjectDB.Update once it has a Document. The
 * static Last property loads the most recently created stored record and caches it in
 * InternalLast.
 */
using GARTEBEX.Model.Raw;
using System;

namespace GARTEBEX.DataStore.Entity.Survey
{
    /// <summary>
    /// 測量の気象状態や作業者、測器情報などを格納するエンティティを定義します。
    /// </summary>
    public sealed class SurveyInfoEntity : BaseEntity
    {
        /// <summary>
        /// Both start as NaN, so an instance built with the two-argument constructor carries NaN
        /// temperature and pressure into Unmapping.
        /// </summary>
        private Temperature ManagedTemperature { get; set; } = Temperature.NaN;
        private Pressure ManagedPressure { get; set; } = Pressure.NaN;

        /// <summary>
        /// These never hold null, because every setter turns null into an empty string.
        /// </summary>
        private string _surveyer = string.Empty;
        private string _model = string.Empty;
        private string _serial = string.Empty;

        /// <summary>
        /// 読み取った天気の状態を取得します。
        /// </summary>
        public WeatherState WeatherState => (WeatherState)ManagedWeatherState;
        /// <summary>
        /// The weather is stored as its integer code for SetInt. The cast in WeatherState does not
        /// check the value, so a stored code with no matching member comes back as that raw number.
        /// </summary>
        private int ManagedWeatherState { get; set; }

        /// <summary>
        /// 読み取った風の状態を取得します。
        /// </summary>
        public WindState WindState => (WindState)ManagedWindState;
        private int ManagedWindState { get; set; }

        /// <summary>
        /// 経路上の気温を取得します。
        /// </summary>
        public Temperature Temperature => ManagedTemperature;
        /// <summary>
        /// 経路上の気圧を取得します。
        /// </summary>
        public Pressure Pressure => ManagedPressure;

        /// <summary>
        /// 作業者名を取得または設定します。
        /// </summary>
        public string Surveyer
        {
            get => _surveyer;
            set
            {
                // The check runs before the assignment, so when the database or project is not
                // ready an InvalidOperationException is thrown and the old value is kept.
                CheckState();
                _surveyer = value ?? string.Empty;
                
                // An entity without a Document changes only in memory; once Document is set, each
                // assignment writes the whole entity back at once.
                if (Document is not null)
                {
                    ProjectManager.ProjectDB.Update(this);
                }
            }
        }
        /// <summary>
        /// 測器型式を取得または設定します。
        /// </summary>
        public string Model
        {
            get => _model;
            set
            {
                CheckState();
                _model = value ?? string.Empty;

                if (Document is not null)
                {
                    ProjectManager.ProjectDB.Update(this);
                }
            }
        }
        /// <summary>
        /// 測器製造番号を取得または設定します。
        /// </summary>
        public string Serial
        {
            get => _serial;
            set
            {
                CheckState();
                _serial = value ?? string.Empty;

                if (Document is not null)
                {
                    ProjectManager.ProjectDB.Update(this);
                }
            }
        }

        /// <summary>
        /// プロジェクト内の測定情報を格納するエンティティを取得します。この呼び出しには既定のインスタンスを初期化する作用は存在しません。
        /// </summary>
        public static SurveyInfoEntity? Last
        {
            get
            {
                CheckState();

                // The ??= reuses InternalLast once it holds an entity, though CheckState still
                // runs on every call. When FindLast, ordered by creation, finds nothing, null is
                // stored and the next call queries again. The found document is attached through
                // Document and not copied into fields here.
                return InternalLast ??= ((ProjectManager.ProjectDB.FindLast<SurveyInfoEntity>(Extensions.FindOrder.Created) is var doc && doc is not null) ? new SurveyInfoEntity() { Document = doc } : null);
            }
        }
        internal static SurveyInfoEntity? InternalLast;

        internal SurveyInfoEntity() { }

        /// <summary>
        /// 指定された引数を既定の値として指定して、 GARTEBEX.DataStore.Entity.Survey.SurveyInfoEntity 型の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="weatherState">データベースに登録する天気の状態。</param>
        /// <param name="windState">データベースに登録する風の状態。</param>
        public SurveyInfoEntity(WeatherState weatherState, WindState windState) : this(weatherState, windState, Temperature.NaN, Pressure.NaN)
        {
        }
        /// <summary>
        /// 指定された引数を既定の値として指定して、 <see cref="SurveyInfoEntity"/> 型の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="weatherState">データベースに登録する天気の状態。</param>
        /// <param name="windState">データベースに登録する風の状態。</param>
        /// <param name="temperature">データベースに登録する気温。</param>
        /// <param name="pressure">データベースに登録する気圧。</param>
        public SurveyInfoEntity(WeatherState weatherState, WindState windState, Temperature temperature, Pressure pressure) : this(weatherState, windState, temperature, pressure, string.Empty, string.Empty, string.Empty)
        {
        }
        /// <summary>
        /// 指定された引数を既定の値として指定して、 <see cref="SurveyInfoEntity"/> 型の新しいインスタンスを初期化します。
        /// </summary>
        /// <param name="weatherState">データベースに登録する天気の状態。</param>
        /// <param name="windState">データベースに登録する風の状態。</param>
        /// <param name="temperature">データベースに登録する気温。</param>
        /// <param name="pressure">データベースに登録する気圧。</param>
        /// <param name="surveyer">データベースに登録する作業者名。</param>
        /// <param name="model">データベースに登録する測器型式。</param>
        /// <param name="serial">データベースに登録する測器製造番号。</param>
        public SurveyInfoEntity(WeatherState weatherState, WindState windState, Temperature temperature, Pressure pressure, string surveyer, string model, string serial)
        {
            // The strings go through the public setters, so construction throws
            // InvalidOperationException unless the database is initialized and a project is open,
            // and null arguments become empty strings.
            ManagedWeatherState = (int)weatherState;
            ManagedWindState = (int)windState;

            ManagedTemperature = temperature;
            ManagedPressure = pressure;

            Surveyer = surveyer;
            Model = model;
            Serial = serial;
        }

        /// <exception cref="InvalidOperationException" />
        protected override void Mapping(DocumentValueCollection collection)
        {
            ManagedWeatherState = collection.GetInt(nameof(ManagedWeatherState));
            ManagedWindState = collection.GetInt(nameof(ManagedWindState));

            ManagedTemperature = collection.GetTemperature(nameof(ManagedTemperature));
            ManagedPressure = collection.GetPressure(nameof(ManagedPressure));

            // These also use the public setters, so Mapping runs the state check. If Document is
            // already non-null here, it also sends one update per field.
            Surveyer = collection.GetString(nameof(Surveyer));
            Model = collection.GetString(nameof(Model));
            Serial = collection.GetString(nameof(Serial));
        }

        protected override DocumentValueCollection Unmapping()
        {
            var collection = new DocumentValueCollection();

            // The keys come from nameof, so Mapping reads exactly what is written here; renaming a
            // backing member changes its key and leaves older records under the old one.
            collection.SetInt(nameof(ManagedWeatherState), ManagedWeatherState);
            collection.SetInt(nameof(ManagedWindState), ManagedWindState);

            collection.SetTemperature(nameof(ManagedTemperature), ManagedTemperature);
            collection.SetPressure(nameof(ManagedPressure), ManagedPressure);

            collection.SetString(nameof(Surveyer), Surveyer);
            collection.SetString(nameof(Model), Model);
            collection.SetString(nameof(Serial), Serial);

            return collection;
        }

        /// <summary>
        /// Both failures throw InvalidOperationException, and the database check comes first, so
        /// its message is the one reported when neither condition holds.
        /// </summary>
        private static void CheckState()
        {
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");
            if (!ProjectManager.IsOpened)
                throw new InvalidOperationException("プロジェクトが開かれていません。");
        }
    }
}
