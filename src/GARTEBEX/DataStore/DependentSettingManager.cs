/*
 * Reads and writes settings stored as LiteDB documents, each identified by the setting's runtime
 * class name. System settings live in the system database's "system_settings" collection. Project
 * settings are written to the project database's "settings" collection and also copied, tagged
 * with a project id, into the system database's "project_settings" collection. Getters check that
 * the database, and the project where needed, is ready, then fill a fresh instance from the stored
 * fields. ApplySetting picks a writer by marker interface; each writer inserts or updates inside
 * transactions and logs and returns false on failure. The async variants run the synchronous ones
 * through Task.Run.
 */
using System;
using System.Threading.Tasks;
using LiteDB;
using GARTEBEX.Core;
using GARTEBEX.DataStore.Entity;
using GARTEBEX.DataStore.Entity.Project;
using GARTEBEX.DataStore.Entity.Setting;

namespace GARTEBEX.DataStore
{
    /// <summary>依存設定の管理をします。</summary>
    public static class DependentSettingManager
    {
        /// <summary>
        /// Document field holding the setting's class name; every lookup filters on it, and it is
        /// skipped when values are copied back into an instance.
        /// </summary>
        internal const string TypeKey = "Type";

        /// <summary>
        /// Document field holding the owning project's id in project setting documents; lookups in
        /// "project_settings" match on it together with the type name.
        /// </summary>
        internal const string ProjectIdKey = "ProjectId";



        /// <summary>システムに依存する設定を取得します。</summary>
        /// <typeparam name="TSetting">設定の型。</typeparam>
        /// <returns>取得できた設定。見つからない場合は <see langword="null"/>。</returns>
        /// <exception cref="InvalidOperationException">データベースが初期化されていません。</exception>
        public static TSetting GetSetting<TSetting>()
            where TSetting : BaseDependentSetting, ISystemDependentSetting, new()
        {
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");

            // The private overload reads Database.SystemDB directly, so the initialization check
            // above is its only guard.
            return GetSettingInternal<TSetting>();
        }

        /// <summary>システムに依存する設定を非同期で取得します。</summary>
        /// <typeparam name="TSetting">設定の型。</typeparam>
        /// <returns>取得できた設定。見つからない場合は <see langword="null"/>。</returns>
        /// <exception cref="InvalidOperationException">データベースが初期化されていません。</exception>
        public static async Task<TSetting> GetSettingAsync<TSetting>()
            where TSetting : BaseDependentSetting, ISystemDependentSetting, new()
        {
            // The work runs on a thread pool thread; an exception thrown by GetSetting, such as
            // the initialization check, surfaces when the returned task is awaited.
            return await Task.Run(() =>
            {
                return GetSetting<TSetting>();
            });
        }

        /// <summary>プロジェクトに依存する設定を取得します。</summary>
        /// <typeparam name="TSetting">設定の型。</typeparam>
        /// <param name="targetProject">設定を取得する対象のプロジェクト。null を指定した場合は現在開いているプロジェクト。</param>
        /// <returns>取得できた設定。見つからない場合は <see langword="null"/>。</returns>
        /// <exception cref="InvalidOperationException">データベースが初期化されていません。</exception>
        /// <exception cref="InvalidOperationException">プロジェクトが開かれていません。</exception>
        public static TSetting GetSetting<TSetting>(ProjectEntity targetProject = null)
            where TSetting : BaseDependentSetting, IProjectDependentSetting, new()
        {
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");

            // A null target means the currently open project, so an open project is required only
            // then; an explicit target skips this check.
            if (targetProject == null && (!ProjectManager.IsOpened))
                throw new InvalidOperationException("プロジェクトが開かれていません。");

            return GetSettingInternal<TSetting>(targetProject);
        }

        /// <summary>プロジェクトに依存する設定を非同期で取得します。</summary>
        /// <typeparam name="TSetting">設定の型。</typeparam>
        /// <param name="targetProject">設定を取得する対象のプロジェクト。null を指定した場合は現在開いているプロジェクト。</param>
        /// <returns>取得できた設定。見つからない場合は <see langword="null"/>。</returns>
        /// <exception cref="InvalidOperationException">データベースが初期化されていません。</exception>
        /// <exception cref="InvalidOperationException">プロジェクトが開かれていません。</exception>
        public static async Task<TSetting> GetSettingAsync<TSetting>(ProjectEntity targetProject = null)
            where TSetting : BaseDependentSetting, IProjectDependentSetting, new()
        {
            return await Task.Run(() =>
            {
                return GetSetting<TSetting>(targetProject);
            });
        }



        /// <summary>設定を適用します。</summary>
        /// <typeparam name="TSetting">設定の型。</typeparam>
        /// <param name="setting">適用する設定の値。</param>
        /// <exception cref="InvalidOperationException">データベースが初期化されていません。</exception>
        /// <exception cref="InvalidOperationException">プロジェクトが開かれていません。</exception>
        /// <returns>変更をキャンセルした場合は <see langword="false"/>。適用できた場合は <see langword="true"/>。</returns>
        public static bool ApplySetting<TSetting>(TSetting setting)
            where TSetting : BaseDependentSetting
        {
            if (setting == null)
                throw new ArgumentNullException(nameof(setting));

            // A type implementing both interfaces is treated as a system setting, because this
            // check comes first.
            if (setting is ISystemDependentSetting)
            {
                return ApplySystemSetting(setting);
            }
            else if (setting is IProjectDependentSetting)
            {
                // Project settings applied through this method always go to the currently open
                // project and its database.
                if (!ProjectManager.IsOpened)
                    throw new InvalidOperationException("プロジェクトが開かれていません。");

                return ApplyProjectSetting(ProjectManager.ProjectDB, ProjectManager.Current.Id, setting);
            }
            else
            {
                // A setting implementing neither interface writes nothing and yields false, the
                // same result a failed write gives.
                return false;
            }
        }

        /// <summary>設定を非同期で適用します。</summary>
        /// <typeparam name="TSetting">設定の型。</typeparam>
        /// <param name="setting">適用する設定の値。</param>
        /// <exception cref="InvalidOperationException">データベースが初期化されていません。</exception>
        /// <exception cref="InvalidOperationException">プロジェクトが開かれていません。</exception>
        /// <returns>変更をキャンセルした場合は <see langword="false"/>。適用できた場合は <see langword="true"/>。</returns>
        public static async Task<bool> ApplySettingAsync<TSetting>(TSetting setting)
            where TSetting : BaseDependentSetting
        {
            return await Task.Run(() =>
            {
                return ApplySetting(setting);
            });
        }



        /// <summary>
        /// Creates an instance first to get the runtime class name, then fills that same instance.
        /// The name has no namespace, so two setting classes with the same short name share one
        /// document.
        /// </summary>
        private static TSetting GetSettingInternal<TSetting>()
            where TSetting : BaseDependentSetting, ISystemDependentSetting, new()
        {
            var ret = new TSetting();
            string typeName = ret.GetType().Name;

            var doc = Database.SystemDB.FindOne("system_settings", x => (x[TypeKey].AsString == typeName), Extensions.FindOrder.Created);
            if (doc == null)
            {
                // No stored document yields null, not an instance with default values, so callers
                // must handle null.
                return null;
            }
            else
            {
                foreach (string key in doc.Keys)
                {
                    // Bookkeeping fields are skipped; every other stored key is passed to
                    // SetDocumentValue, including keys the type may no longer define.
                    if (key == "_id" || key == "CreatedUtc" || key == "ModifiedUtc" || key == TypeKey)
                        continue;

                    ret.SetDocumentValue(key, doc[key]);
                }

                return ret;
            }
        }

        private static TSetting GetSettingInternal<TSetting>(ProjectEntity targetProject)
            where TSetting : BaseDependentSetting, IProjectDependentSetting, new()
        {
            var ret = new TSetting();
            string typeName = ret.GetType().Name;

            BsonDocument doc;

            // With no target, the setting is read from the open project's own database, matching
            // on type name only. With a target, it is read from the copy in the system database,
            // filtered by that project's id, so the project does not need to be open.
            if (targetProject == null)
            {
                doc = ProjectManager.ProjectDB.FindOne("settings", x => (x[TypeKey].AsString == typeName), Extensions.FindOrder.Created);
            }
            else
            {
                doc = Database.SystemDB.FindOne("project_settings", x => (x[TypeKey].AsString == typeName
                    && x[ProjectIdKey].AsString == targetProject.Id), Extensions.FindOrder.Created);
            }

            if (doc == null)
            {
                return null;
            }
            else
            {
                foreach (string key in doc.Keys)
                {
                    // Project documents also carry the project id, which is bookkeeping and not a
                    // setting value.
                    if (key == "_id" || key == "CreatedUtc" || key == "ModifiedUtc" || key == TypeKey || key == ProjectIdKey)
                        continue;

                    ret.SetDocumentValue(key, doc[key]);
                }

                return ret;
            }
        }



        private static bool ApplySystemSetting(BaseDependentSetting setting)
        {
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");

            if (setting == null)
                throw new ArgumentNullException(nameof(setting));

            var ret = false;

            bool transOpened = false;

            try
            {
                string typeName = setting.GetType().Name;
                // Commit and rollback below run only when BeginTrans reports that this call opened
                // the transaction.
                transOpened = Database.SystemDB.BeginTrans();

                var col = Database.SystemDB.GetCollection("system_settings", BsonAutoId.ObjectId);

                // The system collection holds at most one document per type name under this code,
                // since a match is updated rather than a second one inserted.
                var doc = col.FindOne(x => x[TypeKey].AsString == typeName);
                long utcNow = DateTime.UtcNow.Ticks;

                // New documents get their _id, both timestamps and the type name before the
                // setting's own values are added.
                if (doc == null)
                {
                    // 新規追加
                    doc = new BsonDocument()
                    {
                        { "_id", Misc.CreateGuid() },
                        { "CreatedUtc", utcNow },
                        { "ModifiedUtc", utcNow },
                        { TypeKey, typeName },
                    };

                    foreach (string key in setting.Keys)
                    {
                        setting.AddValue(key, doc);
                    }

                    col.Insert(doc);
                }
                else
                {
                    foreach (string key in setting.Keys)
                    {
                        // A missing key is added as null before AddValue runs for it. Keys stored
                        // earlier but absent from setting.Keys stay in the document unchanged.
                        if (!doc.ContainsKey(key))
                            doc.Add(key, null);

                        setting.AddValue(key, doc);
                    }

                    // Only ModifiedUtc is refreshed on update; CreatedUtc keeps its first value.
                    // Both hold DateTime ticks in 100-nanosecond units.
                    doc["ModifiedUtc"] = utcNow;
                    col.Update(doc);
                }

                if (transOpened)
                    Database.SystemDB.Commit();

                ret = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and turned into a false result, so callers cannot tell a
                // failed write from an unsupported setting type.
                Log.Write(LogLevel.Error, "Failed to apply system setting.", ex);
                if (transOpened)
                    Database.SystemDB.Rollback();
            }

            return ret;
        }



        /// <summary>
        /// Takes the database and id explicitly, so it can write to a project other than the open
        /// one. If the object does not derive from BaseDependentSetting, the cast gives null; the
        /// call to GetType inside the private overload's try block then throws, which is logged,
        /// and false is returned.
        /// </summary>
        internal static bool ApplyProjectSetting(
            ILiteDatabase projectDB, string projectId, IProjectDependentSetting setting)
        {
            return ApplyProjectSetting(projectDB, projectId, setting as BaseDependentSetting);
        }

        private static bool ApplyProjectSetting(
            ILiteDatabase projectDB, string projectId, BaseDependentSetting setting)
        {
            if (!Database.IsInitialized)
                throw new InvalidOperationException("データベースが初期化されていません。");

            var ret = false;

            bool projTransOpened = false;
            bool sysTransOpened = false;


            try
            {
                string typeName = setting.GetType().Name;
                long utcNow = DateTime.UtcNow.Ticks;
                // The project transaction opens first; the system transaction begins only after
                // the project document has been written.
                projTransOpened = projectDB.BeginTrans();

                var projCol = projectDB.GetCollection("settings", BsonAutoId.ObjectId);

                // The project database belongs to one project, so its "settings" lookup matches on
                // type name alone even though the project id is stored.
                var projDoc = projCol.FindOne(x => x[TypeKey].AsString == typeName);

                if (projDoc == null)
                {
                    // 新規追加
                    projDoc = new BsonDocument()
                    {
                        { "_id", Misc.CreateGuid() },
                        { "CreatedUtc", utcNow },
                        { "ModifiedUtc", utcNow },
                        { TypeKey, typeName },
                        { ProjectIdKey, projectId },
                    };

                    foreach (string key in setting.Keys)
                    {
                        setting.AddValue(key, projDoc);
                    }

                    projCol.Insert(projDoc);
                }
                else
                {
                    foreach (string key in setting.Keys)
                    {
                        if (!projDoc.ContainsKey(key))
                            projDoc.Add(key, null);

                        setting.AddValue(key, projDoc);
                    }

                    projDoc["ModifiedUtc"] = utcNow;
                    projCol.Update(projDoc);
                }


                sysTransOpened = Database.SystemDB.BeginTrans();

                var sysCol = Database.SystemDB.GetCollection("project_settings", BsonAutoId.ObjectId);

                // The system copy is matched by type name and project id together, giving one
                // document per setting type per project.
                var sysDoc = sysCol.FindOne(x => x[TypeKey].AsString == typeName && x[ProjectIdKey].AsString == projectId);

                // Built the same way as the project document, so both copies hold the same keys
                // and the same timestamps.
                if (sysDoc == null)
                {
                    // 新規追加
                    sysDoc = new BsonDocument()
                    {
                        { "_id", Misc.CreateGuid() },
                        { "CreatedUtc", utcNow },
                        { "ModifiedUtc", utcNow },
                        { TypeKey, typeName },
                        { ProjectIdKey, projectId },
                    };

                    foreach (string key in setting.Keys)
                    {
                        setting.AddValue(key, sysDoc);
                    }

                    sysCol.Insert(sysDoc);
                }
                else
                {
                    foreach (string key in setting.Keys)
                    {
                        if (!sysDoc.ContainsKey(key))
                            sysDoc.Add(key, null);

                        setting.AddValue(key, sysDoc);
                    }

                    sysDoc["ModifiedUtc"] = utcNow;
                    sysCol.Update(sysDoc);
                }


                // Both commits happen only after both writes have succeeded; an exception during
                // either write rolls back whichever transactions this call opened.
                if (projTransOpened)
                    projectDB.Commit();
                if (sysTransOpened)
                    Database.SystemDB.Commit();

                ret = true;
            }
            catch (Exception ex)
            {
                Log.Write(LogLevel.Error, "Failed to apply project setting.", ex);
                if (projTransOpened)
                    projectDB.Rollback();
                if (sysTransOpened)
                    Database.SystemDB.Rollback();
            }

            // Returns true only when both documents were written and the commits did not throw.
            return ret;
        }
    }
}
