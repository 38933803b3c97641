/*
 * Stores the survey points of the currently open project in its LiteDB database and answers
 * queries over them. It also keeps a reference document, read and written through PointRef, that
 * holds the ids of the points with the smallest and largest name and number. Every public
 * operation first calls CheckCurrentSituation, and each Async variant only runs its synchronous
 * counterpart on a thread-pool task. Reads go through ProjectDB ordered by creation and map
 * documents back to entity objects. AddMany and DeleteMany each do their writes inside one
 * transaction, covering points, history records, reserved points and the reference document, and
 * call ProjectManager.Update only when they succeed. PointNameComparer supplies the name ordering
 * used to pick the minimum and maximum names.
 */
namespace GARTEBEX.DataStore {
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using System.Linq.Expressions;
  using System.Text.RegularExpressions;
  using System.Threading.Tasks;

  using LiteDB;

  using GARTEBEX.Core;
  using GARTEBEX.DataStore.Entity.Point;
  using GARTEBEX.DataStore.Entity.Setting;

  /// <summary>
  /// 測量ポイントデータを管理するためのユーティリティクラスを表します。
  /// </summary>
  public static class PointManager {

    #region プロパティ
    /// <summary>
    /// プロジェクトデータベースを取得します。
    /// </summary>
    private static ILiteDatabase ProjectDB {
      // Read on every access rather than cached, so each call works on whichever project database
      // ProjectManager currently holds.
      get { return ProjectManager.ProjectDB; }
    }
    #endregion

    #region すべて
    /// <summary>
    /// 現在のプロジェクトにおけるすべての測量ポイントを取得します。
    /// </summary>
    /// <returns>列挙可能な測量ポイントのコレクションを返します。</returns>
    public static IEnumerable<PointEntity> All() {
      CheckCurrentSituation();

      // Elapsed time is the difference of two local clock readings in milliseconds and is used
      // only for the Trace log line.
      var st = DateTime.Now;
      // Documents come back in creation order and are converted to PointEntity objects before
      // being returned.
      var results = ProjectDB.All<PointEntity>(Extensions.FindOrder.Created).ToObject<PointEntity>();
      var ts = (DateTime.Now - st).TotalMilliseconds;

      Log.Write(LogLevel.Trace, string.Format("PointManager::All() in {0} ms", ts));
      return results;
    }

    /// <summary>
    /// 現在のプロジェクトにおけるすべての測量ポイントを取得する行為を、非同期操作で表します。
    /// </summary>
    /// <returns>列挙可能な測量ポイントのコレクションを返します。</returns>
    public static async Task<IEnumerable<PointEntity>> AllAsync() {
      // Adds no cancellation or extra behaviour; exceptions from All surface when the task is
      // awaited.
      return await Task.Run(() => { return All(); });
    }
    #endregion

    #region カウント
    /// <summary>
    /// 現在のプロジェクトにおける全ての測量ポイントの件数を取得します。
    /// </summary>
    /// <returns>件数を返します。</returns>
    public static int Count() {
      CheckCurrentSituation();
      return ProjectDB.Count<PointEntity>();
    }

    /// <summary>
    /// 現在のプロジェクトにおける全ての測量ポイント件数を取得する行為を、非同期操作で表します。
    /// </summary>
    /// <returns>件数を返します。</returns>
    public static async Task<int> CountAsync() {
      return await Task.Run(() => { return Count(); });
    }
    #endregion

    #region 最大の項目
    /// <summary>
    /// 測量ポイントの名称または番号において、
    /// 最大の項目を取得します。
    /// </summary>
    /// <param name="inputMode">入力キーを表す値を指定します。</param>
    /// <returns>要求に一致した項目が存在する場合は、測量ポイントを返します。</returns>
    /// <exception cref="InvalidOperationException">データベースに不備がある場合にスローされます。</exception>
    public static PointEntity FindMaximum(InputMode inputMode) {
      Log.Write(LogLevel.Trace, string.Format("PointManager::FindMaximum() '{0}'", inputMode));
      CheckCurrentSituation();

      // The reference document stores the extreme points as id strings, and FindMaximum reads only
      // the two Maximum keys.
      var r = PointRef.GetDocument(ProjectDB);
      var byNo = r["MaximumByNumber"].AsString;
      var byName = r["MaximumByName"].AsString;

      // Returns null when no id is recorded for the requested mode, for example before any point
      // has been added or after the last one was deleted.
      if (r == null || (inputMode == InputMode.Number && string.IsNullOrEmpty(byNo)
        || inputMode == InputMode.Name && string.IsNullOrEmpty(byName))) {
        return null;
      }

      var s = DateTime.Now;
      // Any InputMode other than Number or Name reaches the throw branch and raises
      // ArgumentOutOfRangeException.
      var d = inputMode == InputMode.Number
        ? ProjectDB.FindById<PointEntity>(byNo)
        : inputMode == InputMode.Name
          ? ProjectDB.FindById<PointEntity>(byName)
          : throw new ArgumentOutOfRangeException(nameof(inputMode));
      // If the recorded id no longer resolves to a document, the result is null and a warning is
      // logged instead of throwing.
      var item = d != null
        ? new PointEntity { Document = d }
        : null;
      var et = (DateTime.Now - s).TotalMilliseconds;

      if (d == null) {
        Log.Write(LogLevel.Warning, string.Format("maximum point not found. (in {0} ms)", et));
        return item;
      }
      
      Log.Write(LogLevel.Trace, string.Format("maximum point found. (in {0} ms)", et));
      return item;
    }

    /// <summary>
    /// 測量ポイントの名称または番号において、
    /// 最大の項目を取得する行為を、非同期操作で表します。
    /// </summary>
    /// <param name="inputMode">入力キーを表す値を指定します。</param>
    /// <returns>要求に一致した項目が存在する場合は、測量ポイントを返します。</returns>
    /// <exception cref="InvalidOperationException">データベースに不備がある場合にスローされます。</exception>
    public static async Task<PointEntity> FindMaximumAsync(InputMode inputMode) {
      return await Task.Run(() => { return FindMaximum(inputMode); });
    }
    #endregion

    #region 最小の項目
    /// <summary>
    /// 測量ポイントの名称または番号において、
    /// 最小の項目を取得します。
    /// </summary>
    /// <param name="inputMode">入力キーを表す値を指定します。</param>
    /// <returns>要求に一致した項目が存在する場合は、測量ポイントを返します。</returns>
    /// <exception cref="InvalidOperationException">データベースに不備がある場合にスローされます。</exception>
    public static PointEntity FindMinimum(InputMode inputMode) {
      Log.Write(LogLevel.Trace, string.Format("PointManager::FindMinimum() '{0}'", inputMode));
      CheckCurrentSituation();

      // Same lookup as FindMaximum, but it reads the MinimumByNumber and MinimumByName ids.
      var r = PointRef.GetDocument(ProjectDB);
      var byNo = r["MinimumByNumber"].AsString;
      var byName = r["MinimumByName"].AsString;

      if (r == null || (inputMode == InputMode.Number && string.IsNullOrEmpty(byNo)
        || inputMode == InputMode.Name && string.IsNullOrEmpty(byName))) {
        return null;
      }

      var s = DateTime.Now;
      var d = inputMode == InputMode.Number
        ? ProjectDB.FindById<PointEntity>(byNo)
        : inputMode == InputMode.Name
          ? ProjectDB.FindById<PointEntity>(byName)
          : throw new ArgumentOutOfRangeException(nameof(inputMode));
      var item = d != null
        ? new PointEntity { Document = d }
        : null;
      var et = (DateTime.Now - s).TotalMilliseconds;

      if (d == null) {
        Log.Write(LogLevel.Warning, string.Format("minimum point not found. (in {0} ms)", et));
        return item;
      }
      
      Log.Write(LogLevel.Trace, string.Format("minimum point found. (in {0} ms)", et));
      return item;
    }

    /// <summary>
    /// 測量ポイントの名称または番号において、
    /// 最小の項目を取得する行為を、非同期操作で表します。
    /// </summary>
    /// <param name="inputMode">入力キーを表す値を指定します。</param>
    /// <returns>要求に一致した項目が存在する場合は、測量ポイントを返します。</returns>
    /// <exception cref="InvalidOperationException">データベースに不備がある場合にスローされます。</exception>
    public static async Task<PointEntity> FindMinimumAsync(InputMode inputMode) {
      return await Task.Run(() => { return FindMinimum(inputMode); });
    }
    #endregion

    #region 再利用データ検索（番号）
    /// <summary>
    /// 現在のプロジェクトにおいて測量ポイントを
    /// 指定された番号を元に検索し、一致するまたは含まれる測量ポイントがコレクションで返します。
    /// </summary>
    /// <param name="no">番号を指定します。</param>
    /// <param name="findMode">検索モードを表す値を指定します。</param>
    /// <returns>要求に一致する測量ポイントのコレクションを返します。</returns>
    /// <exception cref="ArgumentOutOfRangeException">番号に0以下の値を指定した場合にスローされます。</exception>
    public static IEnumerable<ReservedPointEntity> FindReserved(long no, FindMode findMode = FindMode.Equals) {
      Log.Write(LogLevel.Trace, string.Format("PointManager::Find() number='{0}', mode='{1}'", no, findMode));
      CheckCurrentSituation();

      // Only negative numbers are rejected, so zero passes and is searched like any other value.
      if (no < 0) {
        throw new ArgumentOutOfRangeException(nameof(no), "番号には0以下の番号を指定できません。");
      }

      var st = DateTime.Now;
      // A number has no pattern syntax, so Regex mode is handled as Contains.
      if (findMode == FindMode.Regex) {
        findMode = FindMode.Contains;
      }
      Expression<Func<BsonDocument, bool>> catl = default;
      // The number is turned into its decimal text once so the Contains predicate can compare it
      // with the stored NoExpression string.
      var ptn = string.Format("{0}", no);

      switch (findMode) {
        // Equals compares the stored No field as a 64-bit integer, for example no = 12 matches
        // only documents whose No is 12.
        case FindMode.Equals: catl = x => x["No"].AsInt64 == no; break;
        // Contains is a substring test on the text, so no = 12 also matches NoExpression values
        // such as "112" or "120".
        case FindMode.Contains: catl = x => x["NoExpression"].AsString.Contains(ptn); break;
      }

      // The query runs against the reserved-point collection, not the main point collection, and
      // keeps creation order.
      var results = ProjectDB.Find<ReservedPointEntity>(catl, Extensions.FindOrder.Created).ToObject<ReservedPointEntity>();
      var ts = (DateTime.Now - st).TotalMilliseconds;

      // An empty result is still returned as an empty sequence rather than null; only the log
      // level differs.
      if (results.Any()) {
        Log.Write(LogLevel.Trace, string.Format("reserved points found. (in {0} ms)", ts));
        return results;
      }
      Log.Write(LogLevel.Warning, string.Format("reserved points not found. (in {0} ms)", ts));
      return results;
    }

    /// <summary>
    /// 現在のプロジェクトにおいて測量ポイントを
    /// 指定された番号を元に検索し、一致するまたは含まれる測量ポイントがコレクションで非同期操作として取得する行為を表します。
    /// </summary>
    /// <param name="no">番号を指定します。</param>
    /// <param name="findMode">検索モードを表す値を指定します。</param>
    /// <returns>要求に一致する測量ポイントのコレクションを返します。</returns>
    /// <exception cref="ArgumentOutOfRangeException">番号に0以下の値を指定した場合にスローされます。</exception>
    public static async Task<IEnumerable<ReservedPointEntity>> FindReservedAsync(long no, FindMode findMode = FindMode.Equals) {
      return await Task.Run(() => { return FindReserved(no, findMode); });
    }
    #endregion

    #region 通常検索（番号）
    /// <summary>
    /// Same number search as FindReserved, but over the main point collection and returning
    /// PointEntity objects.
    /// </summary>
    public static IEnumerable<PointEntity> Find(long no, FindMode findMode = FindMode.Equals) {
      Log.Write(LogLevel.Trace, string.Format("PointManager::Find() number='{0}', mode='{1}'", no, findMode));
      CheckCurrentSituation();

      if (no < 0) {
        throw new ArgumentOutOfRangeException(nameof(no), "番号には0以下の番号を指定できません。");
      }

      var st = DateTime.Now;
      if (findMode == FindMode.Regex) {
        findMode = FindMode.Contains;
      }
      Expression<Func<BsonDocument, bool>> catl = default;
      var ptn = string.Format("{0}", no);

      switch (findMode) {
        case FindMode.Equals: catl = x => x["No"].AsInt64 == no; break;
        case FindMode.Contains: catl = x => x["NoExpression"].AsString.Contains(ptn); break;
      }

      var results = ProjectDB.Find<PointEntity>(catl, Extensions.FindOrder.Created).ToObject<PointEntity>();
      var ts = (DateTime.Now - st).TotalMilliseconds;

      if (results.Any()) {
        Log.Write(LogLevel.Trace, string.Format("points found. (in {0} ms)", ts));
        return results;
      }
      Log.Write(LogLevel.Warning, string.Format("points not found. (in {0} ms)", ts));
      return results;
    }

    public static async Task<IEnumerable<PointEntity>> FindAsync(long no, FindMode findMode = FindMode.Equals) {
      return await Task.Run(() => { return Find(no, findMode); });
    }
    #endregion

    #region 通常検索（名称）
    /// <summary>
    /// Searches by the Name field; Regex mode is evaluated in memory, while the other modes become
    /// a LiteDB query.
    /// </summary>
    public static IEnumerable<PointEntity> Find(string pattern, FindMode findMode = FindMode.Equals) {
      Log.Write(LogLevel.Trace, string.Format("PointManager::Find() pattern='{0}', mode='{1}'", pattern, findMode));
      CheckCurrentSituation();

      // 正規表現の要素。
      Regex regex = null;
      IList<PointEntity> results = null;
      var st = DateTime.Now;

      // A null pattern throws before any query runs; an empty pattern is passed through unchanged.
      if (pattern == null) {
        throw new ArgumentNullException(nameof(pattern), "検索パターンに'NULL'は指定できません。");
      }

      // 正規表現で比較した場合は移送をせず、
      // 改めて列挙して一致するコレクションを返す。
      if (findMode == FindMode.Regex) {
        try {
          // A malformed pattern is logged as an error and the original exception from the Regex
          // constructor is rethrown.
          regex = new Regex(pattern);
        }
        catch (Exception ex) {
          Log.Write(LogLevel.Error, string.Format("正規表現に不備がみられます。"), ex);
          throw;
        }

        // A .NET Regex cannot be expressed as a LiteDB predicate, so every point is loaded and
        // filtered in memory. IsMatch searches anywhere in the name unless the pattern itself uses
        // anchors.
        results = ProjectDB.All<PointEntity>(Extensions.FindOrder.Created).Where(x => regex.IsMatch(x["Name"].AsString)).ToObject<PointEntity>();
      }
      else {
        Expression<Func<BsonDocument, bool>> catl = default;

        switch (findMode) {
          // Equals keeps only names equal to the whole pattern, while Contains keeps names that
          // include it anywhere.
          case FindMode.Equals: catl = x => x["Name"].AsString == pattern; break;
          case FindMode.Contains: catl = x => x["Name"].AsString.Contains(pattern); break;
        }

        // LiteDBの検索メソッドを用いて、測量ポイントのコレクションを作成する。
        results = ProjectDB.Find<PointEntity>(catl, Extensions.FindOrder.Created).ToObject<PointEntity>();
      }
      var ts = (DateTime.Now - st).TotalMilliseconds;

      if (results.Any()) {
        Log.Write(LogLevel.Trace, string.Format("points found. (in {0} ms)", ts));
      }
      else {
        // Unlike the number searches, a name search with no match is logged at Trace level, not
        // Warning.
        Log.Write(LogLevel.Trace, string.Format("points not found. (in {0} ms)", ts));
      }
      return results;
    }

    public static async Task<IEnumerable<PointEntity>> FindAsync(string pattern, FindMode findMode = FindMode.Equals) {
      return await Task.Run(() => { return Find(pattern, findMode); });
    }
    #endregion

    #region 追加
    /// <summary>
    /// A single point is wrapped in a one-element list so that adding one point follows exactly the
    /// same path as adding many.
    /// </summary>
    public static bool Add(PointEntity point, InputMode inputMode) {
      return AddMany(new List<PointEntity> { point }, inputMode);
    }

    public static async Task<bool> AddAsync(PointEntity point, InputMode inputMode) {
      return await Task.Run(() => { return Add(point, inputMode); });
    }

    public static bool Add(IEnumerable<PointEntity> points, InputMode inputMode) {
      return AddMany(points, inputMode);
    }

    public static async Task<bool> AddAsync(IEnumerable<PointEntity> points, InputMode inputMode) {
      return await Task.Run(() => { return Add(points, inputMode); });
    }

    /// <summary>
    /// Validates the whole batch before touching the database, then inside one transaction stamps,
    /// numbers and historises each point. It upserts the points, removes matching reserved numbers
    /// and rewrites the minimum and maximum references.
    /// </summary>
    private static bool AddMany(IEnumerable<PointEntity> points, InputMode inputMode) {
      Log.Write(LogLevel.Trace, "PointManager::Add()");
      CheckCurrentSituation();

      // A null collection or any null element throws ArgumentNullException before any write takes
      // place.
      if (points == null || points.Contains(null)) {
        throw new ArgumentNullException(nameof(points), "コレクション内に'NULL'が含まれています。");
      }
      if (inputMode == InputMode.Number) {
        // In Number mode every point must already carry a number of at least 1, otherwise the
        // whole batch is refused.
        if (points.Any(x => x.No <= 0)) {
          throw new InvalidOperationException("現在の入力モードは'番号'です。ポイントの作成には1以上の番号を指定する必要があります。");
        }
      }
      if (inputMode == InputMode.Name) {
        if (points.Any(x => string.IsNullOrEmpty(x.Name))) {
          throw new InvalidOperationException("現在の入力モードは'名称'です。ポイントの作成には'NULL'および'空'でない名称を指定する必要があります。");
        }
      }
      // プロジェクトIDが設定済みですでに現行プロジェクトではない場合の処理。
      if (points.Any(x => !string.IsNullOrEmpty(x.ProjectId) && ProjectManager.Current.Id != x.ProjectId)) {
        throw new InvalidOperationException(@"コレクション内に管理外の項目が含まれています。");
      }

      // Points are written through the untyped collection so Upsert can replace existing documents
      // and insert new ones in a single call.
      var points0Cl = ProjectDB.GetCollection("PointEntity");
      // All reserved-point documents are read once up front, and each point's number is looked up
      // in this snapshot during the loop.
      var allReservedCl = ProjectDB.GetCollection("ReservedPointEntity").FindAll();
      // Points that already have a backing Document count as updates and the rest as new; these
      // counts are used only in the success log.
      var alreadyCount = points.Count(x => x.Document != null);
      var notYetCount = points.Count() - alreadyCount;
      var st = DateTime.Now;
      var isSuccess = false;

      try {
        // BeginTrans reports whether a transaction was started here, and Commit and Rollback are
        // called only when it was.
        isSuccess = ProjectDB.BeginTrans();

        #region 最小、最大のレコードを取得する
        var pRef = PointRef.GetDocument(ProjectDB);
        var max0Name = pRef["MaximumByName"].AsString;
        var min0Name = pRef["MinimumByName"].AsString;
        var max0No = pRef["MaximumByNumber"].AsString;
        var min0No = pRef["MinimumByNumber"].AsString;
        // Stored ids are resolved to their current name text or number. An empty id yields an
        // empty string or 0, which the comparisons below treat as "nothing recorded yet".
        var max0NameText = string.IsNullOrEmpty(max0Name) ? string.Empty : points0Cl.FindById(max0Name)["Name"].AsString;
        var max0NoValue = string.IsNullOrEmpty(max0No) ? 0 : points0Cl.FindById(max0No)["No"].AsInt64;
        var min0NameText = string.IsNullOrEmpty(min0Name) ? string.Empty : points0Cl.FindById(min0Name)["Name"].AsString;
        var min0NoValue = string.IsNullOrEmpty(min0No) ? 0 : points0Cl.FindById(min0No)["No"].AsInt64;
        var comparer = new PointNameComparer();
        #endregion

        #region 番号の最大値を決定する（番号モード時のみ、番号の併記なし）
        // addNumberの番号は、「既存のポイント群の最大番号の次数の番号」からの連番を
        // 新規のポイント群に設定する。
        var addNumber = 1L;
        // Numbering continues after the existing maximum, for example a stored maximum of 41 makes
        // addNumber 42.
        if (max0NoValue > 0) {
          addNumber = max0NoValue + 1;
        }
        #endregion

        #region ポイント履歴の作成・管理用変数
        var addHis = new List<PointHistoryEntity>();  // 履歴情報を貯めておく。
        #endregion

        #region 予約済みポイントの削除用のリストを準備する
        var todelRsvd = new List<BsonDocument>();  // 削除用：ここに無効にしたIDを貯めておく。
        #endregion

        #region イテレーター
        foreach (var point in points) {
          // One UTC tick value per point is shared by its history record and its Created and
          // Modified stamps.
          var nowUtc = DateTime.UtcNow.Ticks;
          /*
           * ここから履歴処理
           */
          
          // プロジェクトIDを設定する。
          if (string.IsNullOrEmpty(point.ProjectId)) {
            point.ProjectId = ProjectManager.Current.Id;
          }

          // 番号の入力およびワーキング番号の整理。
          if (inputMode == InputMode.Number) {
            if (point.No < 1) {
              point.No = addNumber++;
            }
            else {
              // Keeps addNumber above any explicit number in the batch. With addNumber 42, a point
              // numbered 50 moves it to 51, while a point numbered 30 leaves it at 42.
              addNumber = point.No > addNumber ? point.No + 1 : addNumber;
            }
          }

          // 新規、または変更を検出した場合は、履歴情報を追加する。
          var isNew = point.Document == null;
          // A history record is added for a new point or when its type, code or X, Y and Z differ
          // from the snapshot saved at the previous add. The snapshot is refreshed only after this
          // check; refreshing it first would hide every change.
          if (isNew 
            || (int)point.PointType != point.ManagedPointType
            || point.Code != point.ManagedCode 
            || point.X != point.Northing
            || point.Y != point.Easting
            || point.Z != point.Elevation) {
            var history = new PointHistoryEntity(point) {
              CreatedUtc = nowUtc,
              ModifiedUtc = nowUtc
            };
            addHis.Add(history);
          }
          
          // 最後に、管理用の値を更新する。
          point.ManagedPointType = (int)point.PointType;
          point.ManagedCode = point.Code;
          // X is copied to Northing, Y to Easting and Z to Elevation, the same pairing the change
          // check above compares.
          point.Northing = point.X;
          point.Easting = point.Y;
          point.Elevation = point.Z;

          /*
           * ここから後処理
           */
          if (isNew) {
            // CreatedUtc is set only for new points, while ModifiedUtc is refreshed on every save.
            point.CreatedUtc = nowUtc;
          }
          point.ModifiedUtc = nowUtc;

          // 最小・最大を再コンペアする
          // 最大名
          if (string.IsNullOrEmpty(max0NameText) || comparer.Compare(point.Name, max0NameText) > 0) {
            // Uses PointNameComparer, so "P10" replaces a recorded maximum of "P2" even though
            // plain text ordering would rank "P2" higher.
            max0NameText = point.Name;
            max0Name = point.Id;
          }

          // 最小名
          if (string.IsNullOrEmpty(min0NameText) || comparer.Compare(point.Name, min0NameText) < 0) {
            min0NameText = point.Name;
            min0Name = point.Id;
          }

          // 最大値
          if (max0NoValue < 1 || point.No > max0NoValue) {
            // For example, a recorded maximum of 41 is replaced by a point numbered 50, and that
            // point's id becomes the new maximum reference.
            max0NoValue = point.No;
            max0No = point.Id;
          }

          // 最小値
          if (min0NoValue < 1 || point.No < min0NoValue) {
            // For example, a recorded minimum of 5 is replaced by a point numbered 3; a value
            // below 1 counts as nothing recorded yet.
            min0NoValue = point.No;
            min0No = point.Id;
          }

          // 予約済みポイント一覧から該当する番号を上書き的に削除する
          var itemRsvd = allReservedCl.FirstOrDefault(x => x["No"].AsInt64 == point.No);
          // Only the first reserved document with the same number is queued for removal, so using
          // a reserved number consumes that reservation.
          if (itemRsvd != null) {
            todelRsvd.Add(itemRsvd);
          }
        }
        #endregion

        #region 最後に履歴と登録データをデータベースに加える
        // History records, points and reserved-point deletions are all written inside the same
        // transaction, so a failure at any of them undoes the others.
        ProjectDB.Insert(addHis);
        points0Cl.Upsert(points);
        ProjectDB.Delete("ReservedPointEntity", todelRsvd);
        #endregion

        #region 最小、最大のレコードを修正する
        // The ids gathered during the loop are written back to the reference document, including
        // any extremes that did not change.
        pRef["MinimumByName"] = min0Name;
        pRef["MaximumByName"] = max0Name;
        pRef["MinimumByNumber"] = min0No;
        pRef["MaximumByNumber"] = max0No;
        PointRef.UpsertDocument(ProjectDB, pRef);
        #endregion

        var ts = (DateTime.Now - st).TotalMilliseconds;
        Log.Write(LogLevel.Trace, string.Format("{0} points added and {1} points updated successfully. (in {2} ms)", notYetCount, alreadyCount, ts));
        // The commit happens only after every write succeeded. An exception inside the try is
        // logged, rolled back and reported as false, but validation errors raised before the try
        // still propagate to the caller.
        if (isSuccess) {
          ProjectDB.Commit();
        }
      }
      catch (Exception ex) {
        Log.Write(LogLevel.Error, string.Format("Failed to add or update points."), ex);
        if (isSuccess) {
          ProjectDB.Rollback();
        }
        return false;
      }
      // The project is refreshed only after a successful commit; a failed add returns before
      // reaching this call.
      ProjectManager.Update();
      return true;
    }
    #endregion

    #region 削除
    public static bool Delete(PointEntity point) {
      return DeleteMany(new List<PointEntity> { point });
    }

    public static async Task<bool> DeleteAsync(PointEntity point) {
      return await Task.Run(() => { return Delete(point); });
    }

    public static bool Delete(IEnumerable<PointEntity> points) {
      return DeleteMany(points);
    }

    public static async Task<bool> DeleteAsync(IEnumerable<PointEntity> points) {
      return await Task.Run(() => { return Delete(points); });
    }

    /// <summary>
    /// Removes the points, their history and, when needed, recomputes the minimum and maximum
    /// references, all in one transaction.
    /// </summary>
    private static bool DeleteMany(IEnumerable<PointEntity> points) {
      Log.Write(LogLevel.Trace, string.Format("PointManager::Delete()"));
      CheckCurrentSituation();

      if (points == null || points.Contains(null)) {
        throw new ArgumentNullException(nameof(points), "コレクション内に'NULL'が含まれています。");
      }
      // Every point must have been loaded from the database, shown by a non-null Document,
      // otherwise ItemNotFoundException is thrown before any write.
      if (points.Any(x => x.Document == null)) {
        throw new ItemNotFoundException(@"コレクション内に存在しない項目が含まれています。");
      }
      
      var st = DateTime.Now;
      var isSuccess = false;
      // The ids are captured before deletion because they are needed for matching history records
      // and the recorded extremes.
      var pointIds = points.Select(x => x.Id).ToArray();
      var count = points.Count();
      
      try {
        isSuccess = ProjectDB.BeginTrans();
        
        #region 履歴も削除する。
        // History records are matched in memory by their PointId field against the ids being
        // deleted.
        var pointHistoryIds = ProjectDB.All<PointHistoryEntity>(Extensions.FindOrder.Created)
          .Where(x => pointIds.Contains(x["PointId"].AsString)).Select(x => x["_id"].AsString).ToArray();
        #endregion
        
        #region 最大名、最小、最大No、最小Noチェック
        // 最大名、最小名、最大番号、最小番号、この4つの該当があるかどうかをチェック。
        var pRef = PointRef.GetDocument(ProjectDB);
        var maxByNameExists = false;
        var minByNameExists = false;
        var maxByNoExists = false;
        var minByNoExists = false;

        // Each flag records whether a deleted point is currently one of the recorded extremes, so
        // recomputation is done only for references that would otherwise point at a removed
        // document.
        if (pointIds.Any(x => x == pRef["MaximumByName"].AsString)) {
          maxByNameExists = true;
        }
        if (pointIds.Any(x => x == pRef["MinimumByName"].AsString)) {
          minByNameExists = true;
        }
        if (pointIds.Any(x => x == pRef["MaximumByNumber"].AsString)) {
          maxByNoExists = true;
        }
        if (pointIds.Any(x => x == pRef["MinimumByNumber"].AsString)) {
          minByNoExists = true;
        }
        #endregion

        // ポイントと履歴を削除する。
        ProjectDB.Delete<PointEntity>(pointIds);
        ProjectDB.Delete<PointHistoryEntity>(pointHistoryIds);
        foreach (var point in points) {
          // After the documents are removed, each entity's own Delete is called as well.
          point.Delete();
        }
        
        #region 消えたレコードがあったら最小最大を管理する
        if (maxByNameExists || minByNameExists || maxByNoExists || minByNoExists) {
          // Queried after the deletes, so the recomputed extremes are taken from the points that
          // remain.
          var colWithoutCl = ProjectDB.All<PointEntity>(Extensions.FindOrder.Created);
          var comparer = new PointNameComparer();

          #region 最大名
          if (maxByNameExists) {
            var maxByName0 = colWithoutCl.OrderByDescending(x => x["Name"].AsString, comparer).FirstOrDefault();
            // When no points remain, the reference becomes an empty string, which FindMaximum and
            // FindMinimum then treat as no result.
            pRef["MaximumByName"] = maxByName0?["_id"].AsString ?? string.Empty;
          }
          #endregion

          #region 最小名
          if (minByNameExists) {
            var minByName0 = colWithoutCl.OrderBy(x => x["Name"].AsString, comparer).FirstOrDefault();
            pRef["MinimumByName"] = minByName0?["_id"].AsString ?? string.Empty;
          }
          #endregion

          #region 最大番号
          if (maxByNoExists) {
            // Numbers are ordered as 64-bit integers here, matching the numeric comparisons
            // AddMany uses to track the extremes.
            var maxByNo0 = colWithoutCl.OrderByDescending(x => x["No"].AsInt64).FirstOrDefault();
            pRef["MaximumByNumber"] = maxByNo0?["_id"].AsString ?? string.Empty;
          }
          #endregion

          #region 最小番号
          if (minByNoExists) {
            var minByNo0 = colWithoutCl.OrderBy(x => x["No"].AsInt64).FirstOrDefault();
            pRef["MinimumByNumber"] = minByNo0?["_id"].AsString ?? string.Empty;
          }
          #endregion

          PointRef.UpsertDocument(ProjectDB, pRef);
        }
        #endregion

        var ts = (DateTime.Now - st).TotalMilliseconds;
        Log.Write(LogLevel.Trace, string.Format("{0} points removed successfully. (in {1} ms)", count, ts));
        if (isSuccess) {
          ProjectDB.Commit();
        }
      }
      catch (Exception ex) {
        Log.Write(LogLevel.Error, string.Format("Failed to remove points."), ex);
        if (isSuccess) {
          ProjectDB.Rollback();
        }
        return false;
      }
      // As in AddMany, the project is refreshed only after a successful delete.
      ProjectManager.Update();

      return true;
    }
    #endregion

    /// <summary>
    /// 現在の状況を確認するメソッド。各メソッドで使用。
    /// </summary>
    /// <exception cref="InvalidOperationException">完全ではないデータベース管理状況の場合にスローされます。</exception>
    private static void CheckCurrentSituation() {
      // データベースが開かれていない場合は実行を拒絶する。
      if (!Database.IsInitialized) {
        // The database check runs before the project check, so an uninitialised database is
        // reported even when no project is open.
        throw new InvalidOperationException("データベースが初期化されていません。");
      }

      // プロジェクトが閉じられている場合は実行を拒絶する。
      if (!ProjectManager.IsOpened) {
        throw new InvalidOperationException("プロジェクトが開かれていません。");
      }
    }

    #region 比較子
    /// <summary>
    /// プロジェクトの基礎データにおけるポイント名称のための比較子を表します。
    /// </summary>
    public class PointNameComparer : IComparer<string> {

      /// <summary>
      /// The lazy prefix stops at the first run of digits, and anything after it is ignored. For
      /// example, "P12a" splits into "P" and "12".
      /// </summary>
      private static readonly Regex Regex = new Regex(@"^(.*?)([0-9]+).*?$");

      /// <summary>
      /// 2つのポイント名称における大小関係を比較します。
      /// </summary>
      /// <param name="x">比較するポイント名称</param>
      /// <param name="y">比較するポイント名称</param>
      /// <returns>xがyより小さい場合は0未満の値、同じ場合は値0、xがyより大きい場合は0より大きい値を返します。</returns>
      public int Compare(string x, string y) {
        var xText = x;
        var yText = y;

        // 無駄な計算は極力しないようにする。
        if (x == y) {
          // Equal strings, including two nulls, short-circuit to 0 before any regex work.
          return 0;
        }

        string xPostfix = null;
        string yPostfix = null;

        // X側の文字分割を行う。
        var m = Regex.Match(x ?? string.Empty);
        // A name without digits keeps its whole text as the prefix and has no numeric part.
        if (m.Success) {
          x = m.Groups[1].Value;
          xPostfix = m.Groups[2].Value;
        }

        // Y側の文字分割を行う。
        m = Regex.Match(y ?? string.Empty);
        if (m.Success) {
          y = m.Groups[1].Value;
          yPostfix = m.Groups[2].Value;
        }

        // 文字部分の比較を行う。
        var order = string.Compare(x, y);

        // 文字部分が完全に等しい場合のみ、数値部分の比較を行う。
        if (order == 0) {
          // Digits are compared as numbers only when the prefixes are equal. "P2" against "P10"
          // gives 2 < 10, so "P2" sorts first, unlike plain text ordering. A digit run too long
          // for a long fails to parse and is treated as no number.
          var xValueExists = long.TryParse(xPostfix, out long xNo);
          var yValueExists = long.TryParse(yPostfix, out long yNo);

          // A name with a number sorts before one without. For example, "P" against "P1" has equal
          // prefixes, but only "P1" has a number, so "P1" comes first.
          if (!xValueExists && yValueExists) {
            order = 1;
          }
          else if (xValueExists && !yValueExists) {
            order = -1;
          }
          else if (!xValueExists && !yValueExists) {
            // When neither name has a usable number, the original full texts are compared.
            order = string.Compare(xText, yText);
          }
          else if (xNo == yNo) {
            // Names with the same prefix and number but different trailing text, such as "P1a" and
            // "P1b", compare as equal.
            order = 0;
          }
          else {
            // Both numbers come from digit runs and are never negative, so the subtraction cannot
            // overflow, and only its sign is used.
            order = xNo - yNo > 0 ? 1 : -1;
          }
        }
        return order;
      }
    }
    #endregion
  }
}
