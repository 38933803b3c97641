using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Entity.Project;
using GARTEBEX.DataStore.Entity.Station;
using GARTEBEX.DataStore.Entity.Survey;

namespace GARTEBEX.DataStore
{
    /// <summary>
    /// プロジェクトとそのデータベースを管理します。
    /// </summary>
    public static class ProjectManager
    {
        /// <summary>
        /// The open project's database; null while no project is open.
        /// </summary>
        public static ILiteDatabase ProjectDB { get; private set; }

        public static bool IsOpened => ProjectDB != null;

        public static ProjectEntity Current { get; private set; }

        /// <summary>
        /// Called by Database.Initialize; a project is never left open from an earlier database.
        /// </summary>
        internal static void Initialize()
        {
            Close();
        }

        /// <summary>
        /// システムデータベースに登録されているすべてのプロジェクトを取得します。
        /// </summary>
        public static IEnumerable<ProjectEntity> All()
        {
            CheckInitialized();
            return Database.SystemDB.All<ProjectEntity>(Extensions.FindOrder.Created).ToObject<ProjectEntity>();
        }

        /// <summary>
        /// プロジェクトを作成して開きます。開いているプロジェクトは閉じられます。
        /// </summary>
        public static ProjectEntity Create(string name)
        {
            CheckInitialized();
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("プロジェクト名に'空'は指定できません。", nameof(name));

            var project = new ProjectEntity(name);
            Database.SystemDB.Insert(project);
            Open(project);
            return project;
        }

        /// <summary>
        /// プロジェクトを開きます。開いているプロジェクトは閉じられます。
        /// </summary>
        public static void Open(ProjectEntity project)
        {
            CheckInitialized();
            if (project == null) throw new ArgumentNullException(nameof(project));
            if (project.Document == null) throw new InvalidOperationException("指定されたプロジェクトは既に削除されています。");

            Close();
            ProjectDB = new FileDatabase(GetFileName(project), Database.CreateBsonMapper());
            Current = project;
            Log.Write(LogLevel.Debug, $"Project '{project.Name}' opened.");
        }

        /// <summary>
        /// 開いているプロジェクトの変更をシステムデータベースに反映します。
        /// </summary>
        public static void Update()
        {
            if (!IsOpened) return;
            Current.ModifiedUtc = DateTime.UtcNow.Ticks;
            Database.SystemDB.Update(Current);
        }

        /// <summary>
        /// 開いているプロジェクトを閉じます。
        /// </summary>
        public static void Close()
        {
            if (!IsOpened) return;

            ProjectDB.Dispose();
            ProjectDB = null;
            Current = null;
            // The cached latest records belong to the project just closed.
            StationEntity.InternalLatest = null;
            SurveyInfoEntity.InternalLast = null;
        }

        /// <summary>
        /// プロジェクトとそのデータベースファイルを削除します。開いているプロジェクトは削除できません。
        /// </summary>
        public static void Delete(ProjectEntity project)
        {
            CheckInitialized();
            if (project == null) throw new ArgumentNullException(nameof(project));
            if (Current != null && Current.Id == project.Id) throw new InvalidOperationException("現在開かれているプロジェクトは削除できません。");
            if (project.Document == null) throw new InvalidOperationException("指定されたプロジェクトは既に削除されています。");

            Database.SystemDB.Delete(project);
            File.Delete(GetFileName(project));
        }

        private static string GetFileName(ProjectEntity project) => Path.Combine(Database.SchemaPath, project.Id + ".fxd");

        private static void CheckInitialized()
        {
            if (!Database.IsInitialized) throw new InvalidOperationException("データベースが初期化されていません。");
        }
    }
}
