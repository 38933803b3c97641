using LiteDB;
using System;
using System.Collections.Generic;
using System.Linq;
using GARTEBEX.DataStore.Entity;
using GARTEBEX.Core;

namespace GARTEBEX.DataStore
{
	/// <summary>
	/// データアクセスを提供するオブジェクトを表します。
	/// </summary>
	public sealed class DataAccessObject : IDisposable
	{
		/// <summary>
		/// Set only by the constructor and cleared by Dispose; every public operation treats null
		/// as disposed.
		/// </summary>
		private ILiteDatabase _database;

		/// <summary>
		/// Keeps instances from being created without a database.
		/// </summary>
		private DataAccessObject() { }

		/// <summary>
		/// Only code in this assembly can create instances, and it must supply an open database.
		/// </summary>
		internal DataAccessObject(ILiteDatabase database)
		{
			_database = database ?? throw new ArgumentNullException(nameof(database));
		}

		/// <summary>
		/// オブジェクトを解放します。
		/// </summary>
		public void Dispose()
		{
			// Writes pending changes to the data file before the reference is dropped. The
			// database itself stays open, because this object does not own it.
			_database.Checkpoint();
			// After this, every operation throws ObjectDisposedException. A second Dispose call
			// fails on the null reference.
			_database = null;
		}

		/// <summary>
		/// 指定したエンティティをデータベースに挿入します。
		/// </summary>
		/// <param name="entity">挿入する <see cref="BaseUnmanagedEntity"/>。</param>
		/// <exception cref="ObjectDisposedException"/>
		/// <exception cref="InvalidOperationException"/>
		/// <returns>処理に成功した場合は true。それ以外の場合は false。</returns>
		public bool Insert<TEntity>(TEntity entity) where TEntity : BaseUnmanagedEntity
		{
			return InsertMany(new[] { entity });
		}

		/// <summary>
		/// 指定したエンティティコレクションをデータベースに挿入します。
		/// </summary>
		/// <param name="entities">挿入する <see cref="BaseUnmanagedEntity"/> コレクション。</param>
		/// <exception cref="ObjectDisposedException"/>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="InvalidOperationException"/>
		/// <returns>処理に成功した場合は true。それ以外の場合は false。</returns>
		public bool InsertMany<TEntity>(IEnumerable<TEntity> entities) where TEntity : BaseUnmanagedEntity
		{
			// All validation runs before a transaction starts, so a rejected call leaves nothing
			// to roll back.
			if ((_database == null)) throw new ObjectDisposedException(GetType().Name);
			if (entities == null) throw new ArgumentNullException(nameof(entities));
			// A non-null Document marks an entity that is already stored. One such entity rejects
			// the whole batch, so no partial insert happens. The sequence is enumerated again
			// later, so it should give the same items each time.
			if (entities.Any(x => x.Document != null)) throw new InvalidOperationException("既にコレクション内に含まれています。");

			// Stays false if BeginTrans throws, or if it reports that no new transaction was
			// started. In both cases neither commit nor rollback runs here.
			var inTrans = false;

			try
			{
				// Start transaction.
				inTrans = _database.BeginTrans();

				// Insert
				_database.Insert(entities);

				// The return below means a successful call never reaches the rollback after the
				// catch block.
				if (inTrans) _database.Commit();

				return true; // Success
			}
			catch (Exception e)
			{
				Log.Write(LogLevel.Error, "Failed to insert entities.", e);
			}

			// Reached only after an exception has been logged. The method reports failure by
			// returning false, not by throwing.
			if (inTrans) _database.Rollback();

			return false;
		}

		/// <summary>
		/// 指定したエンティティをデータベースに反映します。
		/// </summary>
		/// <param name="entity">反映する <see cref="BaseUnmanagedEntity"/>。</param>
		/// <exception cref="ObjectDisposedException"/>
		/// <exception cref="InvalidOperationException"/>
		/// <returns>処理に成功した場合は true。それ以外の場合は false。</returns>
		public bool Update<TEntity>(TEntity entity) where TEntity : BaseUnmanagedEntity
		{
			return UpdateMany(new[] { entity });
		}

		/// <summary>
		/// 指定したエンティティコレクションをデータベースに反映します。
		/// </summary>
		/// <param name="entities">反映する <see cref="BaseUnmanagedEntity"/> コレクション。</param>
		/// <exception cref="ObjectDisposedException"/>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="InvalidOperationException"/>
		/// <returns>処理に成功した場合は true。それ以外の場合は false。</returns>
		public bool UpdateMany<TEntity>(IEnumerable<TEntity> entities) where TEntity : BaseUnmanagedEntity
		{
			if ((_database == null)) throw new ObjectDisposedException(GetType().Name);
			if (entities == null) throw new ArgumentNullException(nameof(entities));
			// Updating needs an entity that is already stored. One unstored entity rejects the
			// whole batch.
			if (entities.Any(x => x.Document == null)) throw new InvalidOperationException("コレクション内に存在しません。");

			var inTrans = false;

			try
			{
				// Start transaction.
				inTrans = _database.BeginTrans();

				// Modified 更新
				var utcNow = DateTime.UtcNow.Ticks;
				// Every entity in one call gets the same tick value, so a batch shares one
				// modification time.
				entities.ForEach(x => x.ModifiedUtc = utcNow);

				// Update
				_database.Update(entities);

				if (inTrans) _database.Commit();
				return true; // Success
			}
			catch (Exception e)
			{
				Log.Write(LogLevel.Error, "Failed to update entities.", e);
			}

			if (inTrans) _database.Rollback();

			return false;
		}

		/// <summary>
		/// 指定したエンティティをデータベースに挿入、又は更新を行います。
		/// </summary>
		/// <param name="entity">挿入、または更新を行う <see cref="BaseUnmanagedEntity"/>。</param>
		/// <exception cref="ObjectDisposedException"/>
		/// <returns>処理に成功した場合は true。それ以外の場合は false。</returns>
		public bool Upsert<TEntity>(TEntity entity) where TEntity : BaseUnmanagedEntity
		{
			return UpsertMany(new[] { entity });
		}

		/// <summary>
		/// 指定したエンティティをコレクションに挿入、又は更新を行います。
		/// </summary>
		/// <param name="entities">挿入、または更新を行う <see cref="BaseUnmanagedEntity"/> コレクション。</param>
		/// <exception cref="ObjectDisposedException"/>
		/// <exception cref="ArgumentNullException"/>
		/// <returns>処理に成功した場合は true。それ以外の場合は false。</returns>
		public bool UpsertMany<TEntity>(IEnumerable<TEntity> entities) where TEntity : BaseUnmanagedEntity
		{
			if ((_database == null)) throw new ObjectDisposedException(GetType().Name);
			if (entities == null) throw new ArgumentNullException(nameof(entities));

			// An empty sequence still opens and commits a transaction and returns true.
			var inTrans = false;

			try
			{
				// Start transaction.
				inTrans = _database.BeginTrans();

				// 挿入
				var insert = entities.Where(x => x.Document == null).ToList();
				if (insert.Any()) _database.Insert(insert);

				// 更新
				var update = entities.Where(x => x.Document != null).ToList();
				// ModifiedUtc is stamped only on updated entities. Inserted entities keep whatever
				// value they already had.
				if (update.Any())
				{
					// Modified 更新
					var utcNow = DateTime.UtcNow.Ticks;
					update.ForEach(x => x.ModifiedUtc = utcNow);

					// Update
					_database.Update(update);
				}

				if (inTrans) _database.Commit();

				return true; // Success
			}
			catch (Exception e)
			{
				Log.Write(LogLevel.Error, "Failed to insert or update entities.", e);
			}

			if (inTrans) _database.Rollback();

			return false;
		}

		/// <summary>
		/// 指定したエンティティをデータベースから削除します。
		/// </summary>
		/// <param name="entity">削除する <see cref="BaseUnmanagedEntity"/>。</param>
		/// <exception cref="ObjectDisposedException"/>
		/// <exception cref="InvalidOperationException"/>
		/// <returns>処理に成功した場合は true。それ以外の場合は false。</returns>
		public bool Delete<TEntity>(TEntity entity) where TEntity : BaseUnmanagedEntity
		{
			return DeleteMany(new[] { entity });
		}

		/// <summary>
		/// 指定したエンティティコレクションをデータベースから削除します。
		/// </summary>
		/// <param name="entities">削除する <see cref="BaseUnmanagedEntity"/> コレクション。</param>
		/// <exception cref="ObjectDisposedException"/>
		/// <exception cref="ArgumentNullException"/>
		/// <exception cref="InvalidOperationException"/>
		/// <returns>処理に成功した場合は true。それ以外の場合は false。</returns>
		public bool DeleteMany<TEntity>(IEnumerable<TEntity> entities) where TEntity : BaseUnmanagedEntity
		{
			if ((_database == null)) throw new ObjectDisposedException(GetType().Name);
			if (entities == null) throw new ArgumentNullException(nameof(entities));
			// Only stored entities can be deleted. One unstored entity rejects the whole batch.
			if (entities.Any(x => x.Document == null)) throw new InvalidOperationException("コレクション内に存在しません。");

			var inTrans = false;

			try
			{
				// Start transaction.
				inTrans = _database.BeginTrans();

				_database.Delete(entities);

				if (inTrans) _database.Commit();
				return true; // Success
			}
			catch (Exception e)
			{
				Log.Write(LogLevel.Error, "Failed to delete entities.", e);
			}

			if (inTrans) _database.Rollback();

			return false;
		}

		/// <summary>
		/// コレクション内の要素を返します。
		/// </summary>
		/// <exception cref="ObjectDisposedException"/>
		/// <returns>コレクションに含まれている <see cref="BaseUnmanagedEntity"/>。</returns>
		public IEnumerable<TEntity> Select<TEntity>() where TEntity : BaseUnmanagedEntity
		{
			if ((_database == null)) throw new ObjectDisposedException(GetType().Name);

			// Results come back in creation order.
			return _database.All<TEntity>(Extensions.FindOrder.Created).ToObject<TEntity>();
		}

		/// <summary>
		/// コレクション内の要素を検出条件に基づいて返します。
		/// </summary>
		/// <param name="predicate"> <see cref="BaseUnmanagedEntity"/> に対する検出条件。</param>
		/// <exception cref="ObjectDisposedException"/>
		/// <returns>検出条件を満たす <see cref="BaseUnmanagedEntity"/>。</returns>
		public IEnumerable<TEntity> Select<TEntity>(Func<TEntity, bool> predicate) where TEntity : BaseUnmanagedEntity
		{
			if ((_database == null)) throw new ObjectDisposedException(GetType().Name);

			// The predicate runs in memory after every record has been loaded. ToList forces the
			// read now, so the result does not depend on the database after this call.
			return _database.All<TEntity>(Extensions.FindOrder.Created).ToObject<TEntity>().Where(predicate).ToList();
		}
	}
}
