/*
 * Opens the system database file under a root directory and keeps it in static state that every
 * other member reads; IsInitialized only checks whether SystemDB is set. Initialize must run
 * first: it creates the directory, opens sys.fxd, steps the file's UserVersion up to 2, then
 * starts ProjectManager and TargetManager. Flush and Dispose leave the files alone until then, and
 * a failed Initialize leaves the class uninitialized so it can be retried.
 */
using LiteDB;
using System;
using GARTEBEX.Core;
using GARTEBEX.DataStore.IO;
using GARTEBEX.DataStore.Entity.Project;
using System.IO;

namespace GARTEBEX.DataStore
{
	/// <summary>
	/// データベースを管理します。
	/// </summary>
	public static class Database
	{
		internal static ILiteDatabase SystemDB { get; private set; } = null;

		/// <summary>
		/// ルートパスを取得します。
		/// </summary>
		public static IDirectory RootPath { get; private set; } = null;

		/// <summary>
		/// スキーマファイルへのパスを取得します。
		/// </summary>
		internal static string SchemaPath => RootPath.FullName;

		/// <summary>
		/// データベースが初期化されているかどうかを取得します。
		/// </summary>
		public static bool IsInitialized => (SystemDB != null);

		/// <summary>
		/// <paramref name="rootDirectory"/> からデータベースを初期化します。
		/// </summary>
		/// <param name="rootDirectory">データベースファイル (*.fxd) が配置されているルートディレクトリ。</param>
		/// <exception cref="InvalidOperationException" />
		/// <exception cref="ArgumentNullException" />
		/// <returns>処理された値。</returns>
		public static bool Initialize(IDirectory rootDirectory)
		{
			Log.Write(LogLevel.Trace, $"{nameof(Database)}::{nameof(Initialize)}()");

			// A second call without Dispose throws, so an open SystemDB is never replaced.
			if (IsInitialized) throw new InvalidOperationException("データベースは既に初期化されています。");
			if (rootDirectory == null) throw new ArgumentNullException(nameof(rootDirectory), "ルートディレクトリに'NULL'または'空'は指定できません");

			RootPath = rootDirectory;

			// ルートディレクトリが存在しない場合は
			// 自動的にディレクトリを作成させます。
			if (!Directory.Exists(SchemaPath)) Directory.CreateDirectory(SchemaPath);

			try
			{
				// The file is kept for this process alone (see FileDatabase). The mapper includes
				// non-public properties.
				SystemDB = new FileDatabase(Path.Combine(SchemaPath, "sys.fxd"), CreateBsonMapper());

				// The version checks run one after the other, so a new file at 0 goes through both
				// steps in one call and ends at 2.
				if (SystemDB.UserVersion == 0)
				{
					SystemDB.UserVersion = 1;
					// Reads back every stored ProjectEntity and writes it again, so those records
					// are saved through the mapper SystemDB was opened with.
					var entities = SystemDB.All<ProjectEntity>(Extensions.FindOrder.Created).ToObject<ProjectEntity>();
					SystemDB.Update(entities);
					SystemDB.Checkpoint();
				}

				if (SystemDB.UserVersion == 1)
				{
					SystemDB.UserVersion = 2;
					SystemDB.Checkpoint();
				}

				ProjectManager.Initialize();
				TargetManager.Initialize();

				Log.Write(LogLevel.Trace, "Database initialized successfully.");
				return true;
			}
			catch (Exception e)
			{
				// Resets both properties so IsInitialized is false again; the exception is logged,
				// not rethrown.
				RootPath = null;
				SystemDB?.Dispose();
				SystemDB = null;
				Log.Write(LogLevel.Error, "Failed to initialize database.", e);
			}

			return false;
		}

		/// <summary>
		/// 変更をデータベースに反映します。
		/// </summary>
		public static void Flush()
		{
			if (!IsInitialized) return;

			if (ProjectManager.IsOpened) ProjectManager.ProjectDB.Checkpoint();
			SystemDB.Checkpoint();
		}

		/// <summary>
		/// データベースを解放します。
		/// </summary>
		public static void Dispose()
		{
			// When the class is not initialized this does nothing, so calling Dispose again has no
			// effect.
			if (IsInitialized)
			{
				ProjectManager.Close();
				SystemDB.Dispose();

				Log.Write(LogLevel.Trace, "Database disposed.");
				RootPath = null;
			}
			SystemDB = null;
		}

		internal static BsonMapper CreateBsonMapper()
		{
			// 非公開プロパティへのアクセスを有効
			return new BsonMapper() { IncludeNonPublic = true };
		}
	}
}
