/*
 * Records where a surveying instrument is set up and reads those records back from the
 * LiteDB-based project database. Each Setup overload builds a new station from a stored point or a
 * bare coordinate, plus a point-, angle- or resection-based setup record, and writes both in one
 * transaction. It then makes the new station the shared Latest. A later benchmark Setup attaches a
 * benchmark to that latest station, and its height values then override the station's own. Related
 * instrument, point, setup and benchmark entities are resolved by stored id and cached per
 * instance. Most members require the database to be initialized and a project to be open.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using GARTEBEX.Core;
using GARTEBEX.Model.Geometry;
using GARTEBEX.Model.Raw;
using LiteDB;
using GARTEBEX.DataStore.Computation;
using GARTEBEX.DataStore.Entity.Instrument;
using GARTEBEX.DataStore.Entity.Point;
using GARTEBEX.DataStore.Entity.Survey;
using System.Diagnostics.CodeAnalysis;
using GARTEBEX.DataStore.Computation.Data;

namespace GARTEBEX.DataStore.Entity.Station
{
  public sealed class StationEntity : BaseEntity
  {
    #region Fields

    /// <summary>
    /// Shared by all instances. Every Setup overload assigns it after inserting. The Latest getter
    /// fills it from the database only while it is null.
    /// </summary>
    internal static StationEntity InternalLatest;
    /// <summary>
    /// Lazily filled caches of related entities. The Setup overloads pre-fill them so a fresh
    /// station needs no lookup. A lookup that finds nothing leaves the field null and is repeated
    /// on the next access.
    /// </summary>
    private InstrumentEntity _instrument;
    private ISetupInfoEntity _setupInfo;
    private BenchmarkEntity _benchmark;

    #endregion Fields


    #region Properties

    /// <summary>
    /// Returns the cached station if there is one. Otherwise it loads the most recently modified
    /// station document. When the project has no stations it returns null and queries again on the
    /// next call.
    /// </summary>
    public static StationEntity Latest
    {
      get {
        if(InternalLatest == null)
        {
          CheckCurrentSituation();
          var document = ProjectManager.ProjectDB.FindLast<StationEntity>(Extensions.FindOrder.Modified);
          InternalLatest = document == null ? null : new StationEntity {Document = document};
        }
        return InternalLatest;
      }
    }

    /// <summary>
    /// Reads from the system database rather than the project database, so only database
    /// initialization is checked, not whether a project is open.
    /// </summary>
    public InstrumentEntity Instrument
    {
      get {
        if(!Database.IsInitialized) throw new InvalidOperationException("データベースが初期化されていません。");

        if(_instrument == null)
        {
          var document = Database.SystemDB.FindById<InstrumentEntity>(InstrumentId);
          _instrument = document == null ? null : new InstrumentEntity {Document = document};
        }
        return _instrument;
      }
    }

    /// <summary>
    /// When No is positive, the name comes live from the project point with that number, so
    /// renaming the point changes this value. With No zero or negative, or no matching point, the
    /// name copied at setup time is returned.
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
    public string Name
    {
      get {
        if(No > 0)
        {
          CheckCurrentSituation();
          var document = ProjectManager.ProjectDB.FindOne<PointEntity>(x => x["No"].AsInt64 == No);
          if(document != null) return document["Name"].AsString;
        }
        return ManagedName;
      }
    }

    /// <summary>
    /// Only reports whether a point id was stored. Unlike HasPoint, it does not query whether that
    /// point still exists.
    /// </summary>
    public bool HasPointReference
    {
      get {
        return !string.IsNullOrEmpty(PointId);
      }
    }

    /// <summary>
    /// Checks three ways in order: by stored id, then by name when No is 0, then by number when No
    /// is positive. A negative No, which is the default when a station is set up from a bare
    /// coordinate, stops the search after the id check.
    /// </summary>
    public bool HasPoint
    {
      get {
        CheckCurrentSituation();

        if(ProjectManager.ProjectDB.Any<PointEntity>(x => x["_id"].AsString == PointId)) return true;
        if(No < 0) return false;
        if(No == 0) return ProjectManager.ProjectDB.Any<PointEntity>(x => x["Name"].AsString == ManagedName);
        return ProjectManager.ProjectDB.Any<PointEntity>(x => x["No"].AsInt64 == No);
      }
    }

    /// <summary>
    /// Uses the same fallback as HasPoint. If the stored id no longer resolves, it takes the last
    /// point matching the name (No ≤ 0) or the number. The result is not cached, so each access
    /// creates a new entity.
    /// </summary>
    public PointEntity Point
    {
      get {
        CheckCurrentSituation();
        if(!HasPoint) return null;
        var document = ProjectManager.ProjectDB.FindById<PointEntity>(PointId);
        if(document == null) document = No <= 0 ? ProjectManager.ProjectDB.FindLast<PointEntity>(x => x["Name"].AsString == ManagedName) : ProjectManager.ProjectDB.FindLast<PointEntity>(x => x["No"].AsInt64 == No);
        return document == null ? null : new PointEntity {Document = document};
      }
    }

    /// <summary>
    /// The setup record is found through SetupId in the collection chosen by SetupType.
    /// </summary>
    public ISetupInfoEntity SetupInfo
    {
      get {
        CheckCurrentSituation();

        if(_setupInfo == null)
        {
          // Point, angle and resection setups are looked up here; any other type yields null every
          // time and leaves _setupInfo unset, so the lookup is retried on each access.
          var document = SetupType switch {
            SetupType.Point => ProjectManager.ProjectDB.FindById<SetupByPointEntity>(SetupId),
            SetupType.Angle => ProjectManager.ProjectDB.FindById<SetupByAngleEntity>(SetupId),
            SetupType.Resection => ProjectManager.ProjectDB.FindById<ResectionEntity>(SetupId),
            _ => null,
          };
          // The document was found by a type-specific lookup, so any type other than Point or
          // Angle reaching this switch can only be Resection.
          if(document != null) _setupInfo = SetupType switch {
            SetupType.Point => new SetupByPointEntity {Document = document},
            SetupType.Angle => new SetupByAngleEntity {Document = document},
            _ => new ResectionEntity {Document = document},
          };
        }
        return _setupInfo;
      }
    }

    /// <summary>
    /// Like the other caches, a missing benchmark document leaves the field null, so the lookup
    /// repeats on each access.
    /// </summary>
    public BenchmarkEntity Benchmark
    {
      get {
        CheckCurrentSituation();

        if(_benchmark == null)
        {
          var document = ProjectManager.ProjectDB.FindById<BenchmarkEntity>(BenchmarkId);
          _benchmark = document == null ? null : new BenchmarkEntity {Document = document};
        }
        return _benchmark;
      }
    }

    /// <summary>
    /// True once a benchmark Setup has stored a benchmark id. This makes Z, Height, MeasuredHeight
    /// and HeightType take their values from the benchmark.
    /// </summary>
    public bool IsBenchmarked
    {
      get {
        return !string.IsNullOrEmpty(BenchmarkId);
      }
    }

    /// <summary>
    /// X maps to northing and Y to easting, a north-first axis order that ToPoint3 and the
    /// Point3-based Setup overloads also use.
    /// </summary>
    public Distance X
    {
      get { return Northing; }
    }

    public Distance Y
    {
      get { return Easting; }
    }

    /// <summary>
    /// The elevation stored at setup is used only while no benchmark is attached. After that, Z is
    /// recomputed from the benchmark on each read.
    /// </summary>
    public Distance Z
    {
      get {
        if(!IsBenchmarked) return Elevation;
        return Benchmark.Compute();
      }
    }

    public Distance Height
    {
      get {
        if(IsBenchmarked) return Benchmark.Height;
        return ManagedHeight;
      }
    }

    public Distance MeasuredHeight
    {
      get {
        if(IsBenchmarked) return Benchmark.MeasuredHeight;
        return ManagedMeasuredHeight;
      }
    }

    public HeightType HeightType
    {
      get {
        if(IsBenchmarked) return Benchmark.HeightType;
        return (HeightType)ManagedHeightType;
      }
    }

    public SetupType SetupType
    {
      get { return (SetupType)ManagedSetupType; }
    }

    /// <summary>
    /// The stored fields are private. Apart from Offset, they can be set only by the Setup
    /// overloads or by Mapping from a document.
    /// </summary>
    private string InstrumentId { get; set; } = string.Empty;
    private string PointId { get; set; } = string.Empty;
    private string SetupId { get; set; } = string.Empty;
    private string BenchmarkId { get; set; } = string.Empty;
    /// <summary>
    /// -1 marks a station with no point number. HasPoint treats it as "no number match" and Name
    /// falls back to ManagedName.
    /// </summary>
    public long No { get; private set; } = -1;
    private string ManagedName { get; set; } = string.Empty;
    private Distance Northing { get; set; } = Distance.NaN;
    private Distance Easting { get; set; } = Distance.NaN;
    private Distance Elevation { get; set; } = Distance.NaN;
    private Distance ManagedHeight { get; set; } = Distance.NaN;
    private Distance ManagedMeasuredHeight { get; set; } = Distance.NaN;
    private int ManagedHeightType { get; set; } = 0;
    /// <summary>
    /// Holds the SetupType as an int for storage and is cast back by SetupType. The initializer
    /// applies only until a Setup overload or Mapping assigns it.
    /// </summary>
    private int ManagedSetupType { get; set; } = 3;
    /// <summary>
    /// NaN means no offset was given. Setup keeps NaN when the caller omits it, while UpdateOffset
    /// refuses NaN.
    /// </summary>
    public double Offset { get; private set; } = double.NaN;

    #endregion Properties


    #region Constructors

    /// <summary>
    /// Internal so that stations come only from the Setup overloads, the static queries or document
    /// loading.
    /// </summary>
    internal StationEntity() : base() { }

    #endregion Constructors


    #region Finalizer

    /// <summary>
    /// Only drops the references to the cached related entities. None of them is disposed here,
    /// which is what the suppressions cover.
    /// </summary>
    [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_instrument")]
    [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_setupInfo")]
    [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "_benchmark")]
    ~StationEntity()
    {
      _instrument = null;
      _setupInfo = null;
      _benchmark = null;
    }

    #endregion Finalizer


    #region Methods

    /// <summary>
    /// Returns the station's own coordinates when no point is found. Otherwise it starts from the
    /// point and fills each NaN component from the station. For example, a point (10, 20, NaN) on
    /// an unbenchmarked station with elevation 5 gives (10, 20, 5).
    /// </summary>
    public Point3 ToPoint3()
    {
      if(!HasPoint) return new Point3(X, Y, Z);

      var point3 = Point.ToPoint3();
      point3.X = Distance.IsNaN(point3.X) ? X : point3.X;
      point3.Y = Distance.IsNaN(point3.Y) ? Y : point3.Y;
      point3.Z = Distance.IsNaN(point3.Z) ? Z : point3.Z;
      // A benchmark overrides the elevation even when the point has its own.
      point3.Z = IsBenchmarked ? Benchmark.Compute() : point3.Z;
      return point3;
    }

    #region Static Methods

    /// <summary>
    /// Returns stations in creation order and logs the query time at trace level. The database
    /// checks run first, so a closed project throws instead of returning an empty list.
    /// </summary>
    public static IEnumerable<StationEntity> All()
    {
      CheckCurrentSituation();

      var now = DateTime.Now;
      var list = ProjectManager.ProjectDB.All<StationEntity>(Extensions.FindOrder.Created).ToObject<StationEntity>();
      var elapsed = (DateTime.Now - now).TotalMilliseconds;
      Log.Write(LogLevel.Trace, $"StationEntity::All() in {elapsed} ms");
      return list;
    }

    /// <summary>
    /// Runs All on a thread-pool thread. Any exception from the checks surfaces when the task is
    /// awaited.
    /// </summary>
    public static async Task<IEnumerable<StationEntity>> AllAsync()
    {
      return await Task.Run(() => All());
    }

    /// <summary>
    /// Short form: the one height is used as both true and measured height, with TrueHeight as the
    /// height type.
    /// </summary>
    public static StationEntity Setup(PointEntity point, Distance height, SetupByPointEntity setupByPoint, double offset = double.NaN)
    {
      return Setup(point, height, height, Entity.HeightType.TrueHeight, setupByPoint, offset);
    }

    /// <summary>
    /// The station keeps a snapshot of the point's id, number, name and coordinates. Name, HasPoint
    /// and Point may still resolve to the live point later.
    /// </summary>
    public static StationEntity Setup(PointEntity point, Distance height, Distance measuredHeight, HeightType heightType, SetupByPointEntity setupByPoint, double offset = double.NaN)
    {
      if(point == null) throw new ArgumentNullException(nameof(point));
      if(setupByPoint == null) throw new ArgumentNullException(nameof(setupByPoint));

      var begin = false;
      try
      {
        // BeginTrans reports whether this call opened the transaction. Commit and Rollback run
        // only in that case, so an outer transaction stays in charge of the outcome.
        begin = ProjectManager.ProjectDB.BeginTrans();

        var latest = new StationEntity {
          PointId = point.Id, No = point.No, ManagedName = point.Name,
          Northing = point.Northing, Easting = point.Easting, Elevation = point.Elevation,
          ManagedHeight = height, ManagedMeasuredHeight = measuredHeight, ManagedHeightType = (int)heightType,
          ManagedSetupType = (int)SetupType.Point, SetupId = setupByPoint.Id, _setupInfo = setupByPoint,
        };
        // Whichever instrument is current at setup time is linked. With none, InstrumentId keeps
        // its default and Instrument resolves nothing.
        if(InstrumentEntity.Latest != null)
        {
          latest.InstrumentId = InstrumentEntity.Latest.Id;
          latest._instrument = InstrumentEntity.Latest;
        }
        latest.Offset = offset;

        // The station and its setup record are inserted together, so rolling back removes both.
        ProjectManager.ProjectDB.Insert(latest);
        ProjectManager.ProjectDB.Insert(setupByPoint);
        ProjectManager.Update();
        // Latest is switched before the commit. Readers in this process see the new station as
        // soon as the inserts succeed.
        InternalLatest = latest;

        if(begin) ProjectManager.ProjectDB.Commit();
        return latest;
      }
      catch
      {
        if(begin) ProjectManager.ProjectDB.Rollback();
        throw;
      }
    }

    /// <summary>
    /// Short form of the coordinate-based overload, using the same height defaulting as above.
    /// </summary>
    public static StationEntity Setup(Point3 point, Distance height, SetupByPointEntity setupByPoint, double offset = double.NaN)
    {
      return Setup(point, height, height, Entity.HeightType.TrueHeight, setupByPoint, offset);
    }

    /// <summary>
    /// No point reference is stored. No stays -1 and the name stays empty, so later lookups depend
    /// only on these coordinates.
    /// </summary>
    public static StationEntity Setup(Point3 point, Distance height, Distance measuredHeight, HeightType heightType, SetupByPointEntity setupByPoint, double offset = double.NaN)
    {
      if(setupByPoint == null) throw new ArgumentNullException(nameof(setupByPoint));

      var begin = false;
      try
      {
        begin = ProjectManager.ProjectDB.BeginTrans();

        var latest = new StationEntity {
          Northing = point.X, Easting = point.Y, Elevation = point.Z,
          ManagedHeight = height, ManagedMeasuredHeight = measuredHeight, ManagedHeightType = (int)heightType,
          ManagedSetupType = (int)SetupType.Point, SetupId = setupByPoint.Id, _setupInfo = setupByPoint,
        };
        if(InstrumentEntity.Latest != null)
        {
          latest.InstrumentId = InstrumentEntity.Latest.Id;
          latest._instrument = InstrumentEntity.Latest;
        }
        latest.Offset = offset;

        ProjectManager.ProjectDB.Insert(latest);
        ProjectManager.ProjectDB.Insert(setupByPoint);
        ProjectManager.Update();
        InternalLatest = latest;

        if(begin) ProjectManager.ProjectDB.Commit();
        return latest;
      }
      catch
      {
        if(begin) ProjectManager.ProjectDB.Rollback();
        throw;
      }
    }

    /// <summary>
    /// Short form for an angle-based setup. It passes the height as both true and measured height
    /// with TrueHeight.
    /// </summary>
    public static StationEntity Setup(PointEntity point, Distance height, SetupByAngleEntity setupByAngle, double offset = double.NaN)
    {
      return Setup(point, height, height, Entity.HeightType.TrueHeight, setupByAngle, offset);
    }

    /// <summary>
    /// Like the point-based version, but it also derives coordinates for the angle setup before
    /// inserting.
    /// </summary>
    public static StationEntity Setup(PointEntity point, Distance height, Distance measuredHeight, HeightType heightType, SetupByAngleEntity setupByAngle, double offset = double.NaN)
    {
      if(point == null) throw new ArgumentNullException(nameof(point));
      if(setupByAngle == null) throw new ArgumentNullException(nameof(setupByAngle));

      var begin = false;
      try
      {
        begin = ProjectManager.ProjectDB.BeginTrans();

        var latest = new StationEntity {
          PointId = point.Id, No = point.No, ManagedName = point.Name,
          Northing = point.Northing, Easting = point.Easting, Elevation = point.Elevation,
          ManagedHeight = height, ManagedMeasuredHeight = measuredHeight, ManagedHeightType = (int)heightType,
          ManagedSetupType = (int)SetupType.Angle, SetupId = setupByAngle.Id, _setupInfo = setupByAngle,
        };
        // Computes a position at distance 1 from the station along the setup's direction, with
        // vertical angle π/2, and stores it as the angle setup's coordinates. The passed-in object
        // is changed in memory even if the transaction later rolls back.
        var p = point.ToPoint3().CalcPosition(setupByAngle.Direction, (Angle)Math.PI / 2d, (Distance)1d);
        setupByAngle.Northing = p.X;
        setupByAngle.Easting = p.Y;
        setupByAngle.Elevation = p.Z;
        if(InstrumentEntity.Latest != null)
        {
          latest.InstrumentId = InstrumentEntity.Latest.Id;
          latest._instrument = InstrumentEntity.Latest;
        }
        latest.Offset = offset;

        ProjectManager.ProjectDB.Insert(latest);
        ProjectManager.ProjectDB.Insert(setupByAngle);
        ProjectManager.Update();
        InternalLatest = latest;

        if(begin) ProjectManager.ProjectDB.Commit();
        return latest;
      }
      catch
      {
        if(begin) ProjectManager.ProjectDB.Rollback();
        throw;
      }
    }

    /// <summary>
    /// Short form for an angle setup from bare coordinates.
    /// </summary>
    public static StationEntity Setup(Point3 point, Distance height, SetupByAngleEntity setupByAngle, double offset = double.NaN)
    {
      return Setup(point, height, height, Entity.HeightType.TrueHeight, setupByAngle, offset);
    }

    /// <summary>
    /// Same as the point-based angle setup, except the start of the unit-distance computation is
    /// the given coordinate instead of the point's.
    /// </summary>
    public static StationEntity Setup(Point3 point, Distance height, Distance measuredHeight, HeightType heightType, SetupByAngleEntity setupByAngle, double offset = double.NaN)
    {
      if(setupByAngle == null) throw new ArgumentNullException(nameof(setupByAngle));

      var begin = false;
      try
      {
        begin = ProjectManager.ProjectDB.BeginTrans();

        var latest = new StationEntity {
          Northing = point.X, Easting = point.Y, Elevation = point.Z,
          ManagedHeight = height, ManagedMeasuredHeight = measuredHeight, ManagedHeightType = (int)heightType,
          ManagedSetupType = (int)SetupType.Angle, SetupId = setupByAngle.Id, _setupInfo = setupByAngle,
        };
        var p = point.CalcPosition(setupByAngle.Direction, (Angle)Math.PI / 2d, (Distance)1d);
        setupByAngle.Northing = p.X;
        setupByAngle.Easting = p.Y;
        setupByAngle.Elevation = p.Z;
        if(InstrumentEntity.Latest != null)
        {
          latest.InstrumentId = InstrumentEntity.Latest.Id;
          latest._instrument = InstrumentEntity.Latest;
        }
        latest.Offset = offset;

        ProjectManager.ProjectDB.Insert(latest);
        ProjectManager.ProjectDB.Insert(setupByAngle);
        ProjectManager.Update();
        InternalLatest = latest;

        if(begin) ProjectManager.ProjectDB.Commit();
        return latest;
      }
      catch
      {
        if(begin) ProjectManager.ProjectDB.Rollback();
        throw;
      }
    }

    /// <summary>
    /// Short form for a resection setup.
    /// </summary>
    public static StationEntity Setup(PointEntity point, Distance height, ResectionEntity resection, double offset = double.NaN)
    {
      return Setup(point, height, height, Entity.HeightType.TrueHeight, resection, offset);
    }

    /// <summary>
    /// Sequence is called on the resection before anything is inserted. Its measurements are
    /// written before the resection itself, all inside the same transaction.
    /// </summary>
    public static StationEntity Setup(PointEntity point, Distance height, Distance measuredHeight, HeightType heightType, ResectionEntity resection, double offset = double.NaN)
    {
      if(point == null) throw new ArgumentNullException(nameof(point));
      if(resection == null) throw new ArgumentNullException(nameof(resection));

      var begin = false;
      try
      {
        begin = ProjectManager.ProjectDB.BeginTrans();

        var latest = new StationEntity {
          PointId = point.Id, No = point.No, ManagedName = point.Name,
          Northing = point.Northing, Easting = point.Easting, Elevation = point.Elevation,
          ManagedHeight = height, ManagedMeasuredHeight = measuredHeight, ManagedHeightType = (int)heightType,
          ManagedSetupType = (int)SetupType.Resection, SetupId = resection.Id, _setupInfo = resection,
        };
        if(InstrumentEntity.Latest != null)
        {
          latest.InstrumentId = InstrumentEntity.Latest.Id;
          latest._instrument = InstrumentEntity.Latest;
        }
        latest.Offset = offset;

        resection.Sequence();
        ProjectManager.ProjectDB.Insert(latest);
        ProjectManager.ProjectDB.Insert(resection.Measurements);
        ProjectManager.ProjectDB.Insert(resection);
        ProjectManager.Update();
        InternalLatest = latest;

        if(begin) ProjectManager.ProjectDB.Commit();
        return latest;
      }
      catch
      {
        if(begin) ProjectManager.ProjectDB.Rollback();
        throw;
      }
    }

    /// <summary>
    /// Short form for a resection setup from bare coordinates.
    /// </summary>
    public static StationEntity Setup(Point3 point, Distance height, ResectionEntity resection, double offset = double.NaN)
    {
      return Setup(point, height, height, Entity.HeightType.TrueHeight, resection, offset);
    }

    /// <summary>
    /// Same insert order as the point-based resection setup, with no point reference stored.
    /// </summary>
    public static StationEntity Setup(Point3 point, Distance height, Distance measuredHeight, HeightType heightType, ResectionEntity resection, double offset = double.NaN)
    {
      if(resection == null) throw new ArgumentNullException(nameof(resection));

      var begin = false;
      try
      {
        begin = ProjectManager.ProjectDB.BeginTrans();

        var latest = new StationEntity {
          Northing = point.X, Easting = point.Y, Elevation = point.Z,
          ManagedHeight = height, ManagedMeasuredHeight = measuredHeight, ManagedHeightType = (int)heightType,
          ManagedSetupType = (int)SetupType.Resection, SetupId = resection.Id, _setupInfo = resection,
        };
        if(InstrumentEntity.Latest != null)
        {
          latest.InstrumentId = InstrumentEntity.Latest.Id;
          latest._instrument = InstrumentEntity.Latest;
        }
        latest.Offset = offset;

        resection.Sequence();
        ProjectManager.ProjectDB.Insert(latest);
        ProjectManager.ProjectDB.Insert(resection.Measurements);
        ProjectManager.ProjectDB.Insert(resection);
        ProjectManager.Update();
        InternalLatest = latest;

        if(begin) ProjectManager.ProjectDB.Commit();
        return latest;
      }
      catch
      {
        if(begin) ProjectManager.ProjectDB.Rollback();
        throw;
      }
    }

    /// <summary>
    /// Returns null when no station exists. That check comes before the null check on benchmark, so
    /// a null benchmark with no station gives null instead of an exception.
    /// </summary>
    public static StationEntity Setup(BenchmarkEntity benchmark, IMeasurements measurements, TargetEntity target = null)
    {
      if(Latest == null) return null;
      if(benchmark == null) throw new ArgumentNullException(nameof(benchmark));

      var begin = false;
      try
      {
        begin = ProjectManager.ProjectDB.BeginTrans();

        StationEntity latest;
        // A station that already has a benchmark is not changed. A new station is created that
        // copies its setup values and resolved name, so the earlier benchmarked record keeps its
        // own benchmark. The copy links the currently latest instrument, not necessarily the one
        // the earlier station used.
        if(Latest.IsBenchmarked)
        {
          latest = new StationEntity {
            PointId = Latest.PointId, No = Latest.No, ManagedName = Latest.Name,
            Northing = Latest.Northing, Easting = Latest.Easting, Elevation = Latest.Elevation,
            ManagedHeight = Latest.ManagedHeight, ManagedMeasuredHeight = Latest.ManagedMeasuredHeight, ManagedHeightType = Latest.ManagedHeightType,
            ManagedSetupType = Latest.ManagedSetupType, SetupId = Latest.SetupId, _setupInfo = Latest._setupInfo,
          };
          if(InstrumentEntity.Latest != null)
          {
            latest.InstrumentId = InstrumentEntity.Latest.Id;
            latest._instrument = InstrumentEntity.Latest;
          }
          latest.Offset = Latest.Offset;
        }
        else
        {
          // An unbenchmarked latest station is updated in place. Its modification time is bumped
          // so it remains the newest by Modified order.
          latest = Latest;
          latest.ModifiedUtc = DateTime.UtcNow.Ticks;
        }
        // When no target is given, the default from TargetManager is used for the measurement
        // record.
        if(target == null) target = TargetManager.Default;

        latest.BenchmarkId = benchmark.Id;
        latest._benchmark = benchmark;

        var measurement = new BenchmarkMeasurementEntity(benchmark, measurements, target);
        // Upsert covers both cases: it inserts the new copied station or replaces the existing
        // one. The benchmark is upserted the same way.
        ProjectManager.ProjectDB.Upsert(latest);
        ProjectManager.ProjectDB.Upsert(benchmark);
        ProjectManager.ProjectDB.Insert(measurement);
        ProjectManager.Update();
        InternalLatest = latest;

        if(begin) ProjectManager.ProjectDB.Commit();
        return latest;
      }
      catch
      {
        if(begin) ProjectManager.ProjectDB.Rollback();
        throw;
      }
    }

    /// <summary>
    /// Called at the start of most database-touching members. Database initialization is checked
    /// first, then that a project is open, each failure raising InvalidOperationException.
    /// </summary>
    private static void CheckCurrentSituation()
    {
      if(!Database.IsInitialized) throw new InvalidOperationException("データベースが初期化されていません。");
      if(!ProjectManager.IsOpened) throw new InvalidOperationException("プロジェクトが開かれていません。");
    }

    #endregion Static Methods


    /// <summary>
    /// NaN is rejected before any database work.
    /// </summary>
    public void UpdateOffset(double offset)
    {
      if(double.IsNaN(offset)) throw new InvalidOperationException("オフセットにNaNは指定できんで");

      var begin = false;
      try
      {
        begin = ProjectManager.ProjectDB.BeginTrans();

        // The in-memory Offset is assigned before the update. If the update fails and rolls back,
        // this instance still holds the new value.
        Offset = offset;
        ProjectManager.ProjectDB.Update(this);

        if(begin) ProjectManager.ProjectDB.Commit();
      }
      catch
      {
        if(begin) ProjectManager.ProjectDB.Rollback();
        throw;
      }
    }

    /// <summary>
    /// Restores the stored fields from a loaded document. The keys must match those written by
    /// Unmapping. Cached related entities are not cleared here.
    /// </summary>
    protected override void Mapping(DocumentValueCollection collection)
    {
      InstrumentId = collection.GetString("InstrumentId");
      PointId = collection.GetString("PointId");
      SetupId = collection.GetString("SetupId");
      BenchmarkId = collection.GetString("BenchmarkId");
      No = collection.GetLong("No");
      ManagedName = collection.GetString("ManagedName");
      Northing = collection.GetDistance("Northing");
      Easting = collection.GetDistance("Easting");
      Elevation = collection.GetDistance("Elevation");
      ManagedHeight = collection.GetDistance("ManagedHeight");
      ManagedMeasuredHeight = collection.GetDistance("ManagedMeasuredHeight");
      ManagedHeightType = collection.GetInt("ManagedHeightType");
      ManagedSetupType = collection.GetInt("ManagedSetupType");
      Offset = collection.GetDouble("Offset");
    }

    /// <summary>
    /// Writes every stored field, mirroring Mapping key for key. Enum-backed values are stored as
    /// ints and distances through their own setters.
    /// </summary>
    protected override DocumentValueCollection Unmapping()
    {
      var collection = new DocumentValueCollection();
      collection.SetString("InstrumentId", InstrumentId);
      collection.SetString("PointId", PointId);
      collection.SetString("SetupId", SetupId);
      collection.SetString("BenchmarkId", BenchmarkId);
      collection.SetLong("No", No);
      collection.SetString("ManagedName", ManagedName);
      collection.SetDistance("Northing", Northing);
      collection.SetDistance("Easting", Easting);
      collection.SetDistance("Elevation", Elevation);
      collection.SetDistance("ManagedHeight", ManagedHeight);
      collection.SetDistance("ManagedMeasuredHeight", ManagedMeasuredHeight);
      collection.SetInt("ManagedHeightType", ManagedHeightType);
      collection.SetInt("ManagedSetupType", ManagedSetupType);
      collection.SetDouble("Offset", Offset);
      return collection;
    }

    #endregion Methods
  }
}
