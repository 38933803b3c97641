using LiteDB;
using GARTEBEX.DataStore.Entity;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Expressions;

// ReSharper disable once CheckNamespace
namespace GARTEBEX.DataStore
{
    internal static class Extensions
    {
        /// <summary>
        /// Caches one compiled parameterless constructor per entity type, so the expression tree is
        /// built and compiled only the first time a type is materialised.
        /// </summary>
        private static readonly Dictionary<Type, Delegate> Compiled = new Dictionary<Type, Delegate>();

        public static IList<TEntity> ToObject<TEntity>(this IEnumerable<BsonDocument> docs)
            where TEntity : BaseEntity
        {
            // Expression.New needs a public parameterless constructor on TEntity; without one the
            // first call for that type throws here and nothing is added to the cache.
            if (!Compiled.ContainsKey(typeof(TEntity)))
            {
                var exp = Expression.New(typeof(TEntity));
                var lambda = Expression.Lambda(exp);
                Compiled.Add(typeof(TEntity), lambda.Compile());
            }

            // An empty input gives an empty list, never null, and the cache entry is still created
            // for the type.
            var ret = new List<TEntity>();
            foreach (var item in docs)
            {
                // DynamicInvoke runs the cached constructor for every document; the entity gets no
                // field values from the constructor and all its state comes from the Document set
                // on the next line.
                var tmp = (TEntity)Compiled[typeof(TEntity)].DynamicInvoke();;
                // The stored BsonDocument is attached as is, so the returned entity and the input
                // sequence refer to the same document object.
                tmp.Document = item;

                ret.Add(tmp);
            }

            return ret;
        }

        /// <summary>
        /// Reads every instance property of TEntity, public or not, that carries IndexesAttribute,
        /// and ensures an index named after the property over the top-level field of the same name
        /// in the document.
        /// </summary>
        private static void EndureIndex<TEntity>(ILiteCollection<BsonDocument> collection)
        {
            var indexes = (
                    from x in typeof(TEntity).GetProperties(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                    where Attribute.IsDefined(x, typeof(IndexesAttribute))
                    select x.Name
                )
                .ToArray();

            foreach (var index in indexes)
            {
                // The index name and the path both come from the property name, so a stored field
                // name that differs from the property name is not covered by this index.
                collection.EnsureIndex(index, "$." + index);
            }
        }

        /// <summary>
        ///     Insert a new entity
        /// </summary>
        public static void Insert<TEntity>(this ILiteDatabase database, TEntity entity)
            where TEntity : BaseEntity
        {
            // The collection name is the short type name with no namespace, so two entity types
            // with the same name in different namespaces write to one collection.
            Insert(database, typeof(TEntity).Name, entity);
        }

        /// <summary>
        ///     Insert a new entity
        /// </summary>
        public static void Insert<TEntity>(this ILiteDatabase database, string collectionName, TEntity entity)
            where TEntity : BaseEntity
        {
            var doc = entity.ToDocument();

            var collection = database.GetCollection(collectionName);
            collection.Insert(doc);

            // Indexes are ensured after the write, so the first insert into a new collection is
            // made without them and they are built over the data already stored.
            EndureIndex<TEntity>(collection);
        }

        /// <summary>
        ///     Insert a collection of entities
        /// </summary>
        public static void Insert<TEntity>(this ILiteDatabase database, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            Insert(database, typeof(TEntity).Name, entities);
        }

        /// <summary>
        ///     Insert a collection of entities
        /// </summary>
        public static void Insert<TEntity>(this ILiteDatabase database, string collectionName, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            var docs = entities.Select(x => x.ToDocument());

            var collection = database.GetCollection(collectionName);
            collection.InsertBulk(docs);

            // Runs even when the sequence was empty, so the indexes exist on the collection
            // regardless of how many documents were written.
            EndureIndex<TEntity>(collection);
        }

        /// <summary>
        ///     Insert a new document
        /// </summary>
        public static void Insert(this ILiteDatabase database, string collectionName, BsonDocument doc)
        {
            var collection = database.GetCollection(collectionName);
            collection.Insert(doc);
        }

        /// <summary>
        ///     Insert a collection of documents
        /// </summary>
        public static void Insert(this ILiteDatabase database, string collectionName, IEnumerable<BsonDocument> docs)
        {
            var collection = database.GetCollection(collectionName);
            collection.InsertBulk(docs);
        }


        /// <summary>
        ///     Insert a new entity
        /// </summary>
        public static void Insert<TEntity>(this ILiteCollection<BsonDocument> collection, TEntity entity)
            where TEntity : BaseEntity
        {
            var doc = entity.ToDocument();
            collection.Insert(doc);
            EndureIndex<TEntity>(collection);
        }

        /// <summary>
        ///     Insert a collection of entities
        /// </summary>
        public static void Insert<TEntity>(this ILiteCollection<BsonDocument> collection, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            var docs = entities.Select(x => x.ToDocument());
            collection.InsertBulk(docs);
            EndureIndex<TEntity>(collection);
        }



        /// <summary>
        ///     Upsert an entity
        /// </summary>
        public static void Upsert<TEntity>(this ILiteDatabase database, TEntity entity)
            where TEntity : BaseEntity
        {
            Upsert(database, typeof(TEntity).Name, entity);
        }

        /// <summary>
        ///     Upsert an entity
        /// </summary>
        public static void Upsert<TEntity>(this ILiteDatabase database, string collectionName, TEntity entity)
            where TEntity : BaseEntity
        {
            var doc = entity.ToDocument();

            var collection = database.GetCollection(collectionName);
            // Upsert inserts when the document's id is not yet stored and replaces the stored
            // document otherwise, so the index step runs in both cases.
            collection.Upsert(doc);

            EndureIndex<TEntity>(collection);
        }

        /// <summary>
        ///     Upsert a collection of entities
        /// </summary>
        public static void Upsert<TEntity>(this ILiteDatabase database, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            Upsert(database, typeof(TEntity).Name, entities);
        }

        /// <summary>
        ///     Upsert a collection of entities
        /// </summary>
        public static void Upsert<TEntity>(this ILiteDatabase database, string collectionName, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            var docs = entities.Select(x => x.ToDocument());

            var collection = database.GetCollection(collectionName);
            collection.Upsert(docs);

            EndureIndex<TEntity>(collection);
        }

        /// <summary>
        ///     Upsert a document
        /// </summary>
        public static void Upsert(this ILiteDatabase database, string collectionName, BsonDocument doc)
        {
            var collection = database.GetCollection(collectionName);
            collection.Upsert(doc);
        }

        /// <summary>
        ///     Upsert a collection of documents
        /// </summary>
        public static void Upsert(this ILiteDatabase database, string collectionName, IEnumerable<BsonDocument> docs)
        {
            var collection = database.GetCollection(collectionName);
            collection.Upsert(docs);
        }


        /// <summary>
        ///     Upsert an entity
        /// </summary>
        public static void Upsert<TEntity>(this ILiteCollection<BsonDocument> collection, TEntity entity)
            where TEntity : BaseEntity
        {
            var doc = entity.ToDocument();
            collection.Upsert(doc);
            EndureIndex<TEntity>(collection);
        }

        /// <summary>
        ///     Upsert a collection of entities
        /// </summary>
        public static void Upsert<TEntity>(this ILiteCollection<BsonDocument> collection, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            var docs = entities.Select(x => x.ToDocument());
            collection.Upsert(docs);
            EndureIndex<TEntity>(collection);
        }



        /// <summary>
        ///     Update a entity
        /// </summary>
        public static void Update<TEntity>(this ILiteDatabase database, TEntity entity)
            where TEntity : BaseEntity
        {
            Update(database, typeof(TEntity).Name, entity);
        }

        /// <summary>
        ///     Update a entity
        /// </summary>
        public static void Update<TEntity>(this ILiteDatabase database, string collectionName, TEntity entity)
            where TEntity : BaseEntity
        {
            var doc = entity.ToDocument();

            var collection = database.GetCollection(collectionName);
            // The document's _id selects the record to replace; a record that does not exist is
            // left unstored rather than inserted.
            collection.Update(doc);
        }

        /// <summary>
        ///     Update a collection of entities
        /// </summary>
        public static void Update<TEntity>(this ILiteDatabase database, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            Update(database, typeof(TEntity).Name, entities);
        }

        /// <summary>
        ///     Update a collection of entities
        /// </summary>
        public static void Update<TEntity>(this ILiteDatabase database, string collectionName, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            var docs = entities.Select(x => x.ToDocument());

            var collection = database.GetCollection(collectionName);
            collection.Update(docs);
        }

        /// <summary>
        ///     Update a document
        /// </summary>
        public static void Update(this ILiteDatabase database, string collectionName, BsonDocument doc)
        {
            var collection = database.GetCollection(collectionName);
            collection.Update(doc);
        }

        /// <summary>
        ///     Update a collection of documents
        /// </summary>
        public static void Update(this ILiteDatabase database, string collectionName, IEnumerable<BsonDocument> docs)
        {
            var collection = database.GetCollection(collectionName);
            collection.Update(docs);
        }

        /// <summary>
        ///     Update a entity
        /// </summary>
        public static void Update<TEntity>(this ILiteCollection<BsonDocument> collection, TEntity entity)
            where TEntity : BaseEntity
        {
            var doc = entity.ToDocument();
            collection.Update(doc);
        }

        /// <summary>
        ///     Update a collection of entities
        /// </summary>
        public static void Update<TEntity>(this ILiteCollection<BsonDocument> collection, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            var docs = entities.Select(x => x.ToDocument());
            collection.Update(docs);
        }



        /// <summary>
        ///     Delete an entity
        /// </summary>
        public static void Delete<TEntity>(this ILiteDatabase database, TEntity entity)
            where TEntity : BaseEntity
        {
            Delete(database, typeof(TEntity).Name, entity);
        }

        /// <summary>
        ///     Delete an entity
        /// </summary>
        public static void Delete<TEntity>(this ILiteDatabase database, string collectionName, TEntity entity)
            where TEntity : BaseEntity
        {
            // The id is wrapped as a BsonValue built from entity.Id, so it has to match the type
            // of the stored _id for the delete to find the record.
            var id = new BsonValue(entity.Id);

            var collection = database.GetCollection(collectionName);
            var result = collection.Delete(id);
            // A false result means no record with that id was found, and it is turned into an
            // exception so callers never see a silent no-op.
            if (!result)
            {
                throw new Exception("Faled to delete.");
            }

            // The entity's own Delete runs only after the store has removed the record, so a
            // failed delete leaves the in-memory entity unchanged.
            entity.Delete();
        }

        /// <summary>
        ///     Delete a collection of entities
        /// </summary>
        public static void Delete<TEntity>(this ILiteDatabase database, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            Delete(database, typeof(TEntity).Name, entities);
        }

        /// <summary>
        ///     Delete a collection of entities
        /// </summary>
        public static void Delete<TEntity>(this ILiteDatabase database, string collectionName, IEnumerable<TEntity> entities)
            where TEntity : BaseEntity
        {
            // Deletes one id at a time with no transaction; if one id is missing the exception
            // stops the loop, and the records already removed before it stay removed.
            var collection = database.GetCollection(collectionName);
            foreach (var item in entities)
            {
                var result = collection.Delete(new BsonValue(item.Id));
                if (!result)
                {
                    throw new Exception("Faled to delete.");
                }

                // Each entity is marked deleted right after its own record goes, so after a
                // mid-loop failure the earlier entities are marked and the later ones are not.
                item.Delete();
            }
        }

        /// <summary>
        ///     Delete a document
        /// </summary>
        public static void Delete(this ILiteDatabase database, string collectionName, BsonDocument doc)
        {
            var collection = database.GetCollection(collectionName);
            // Uses the stored _id value directly, whatever its BSON type.
            var result = collection.Delete(doc["_id"]);
            if (!result)
            {
                throw new Exception("Faled to delete.");
            }
        }

        /// <summary>
        ///     Delete a collection of documents
        /// </summary>
        public static void Delete(this ILiteDatabase database, string collectionName, IEnumerable<BsonDocument> docs)
        {
            var collection = database.GetCollection(collectionName);
            foreach (var item in docs)
            {
                // The _id is read back with AsString and rewrapped, so this overload matches
                // records whose _id is a string.
                var result = collection.Delete(new BsonValue(item["_id"].AsString));
                if (!result)
                {
                    throw new Exception("Faled to delete.");
                }
            }
        }

        /// <summary>
        ///     Delete a entity
        /// </summary>
        public static void Delete<TEntity>(this ILiteCollection<BsonDocument> collection, IEnumerable<string> ids)
        {
            // Stops at the first id that is not found; earlier deletions in the sequence are kept.
            foreach (var item in ids)
            {
                var result = collection.Delete(new BsonValue(item));
                if (!result)
                {
                    throw new Exception("Faled to delete.");
                }
            }
        }

        /// <summary>
        ///     Delete an entity by id
        /// </summary>
        public static void Delete<TEntity>(this ILiteDatabase database, string id)
            where TEntity : BaseEntity
        {
            Delete(database, typeof(TEntity).Name, id);
        }

        /// <summary>
        ///     Delete an entity by id
        /// </summary>
        public static void Delete(this ILiteDatabase database, string collectionName, string id)
        {
            var collection = database.GetCollection(collectionName);
            var result = collection.Delete(new BsonValue(id));
            if (!result)
            {
                throw new Exception("Faled to delete.");
            }
        }

        /// <summary>
        ///     Delete a collection of entities by id
        /// </summary>
        public static void Delete<TEntity>(this ILiteDatabase database, IEnumerable<string> ids)
            where TEntity : BaseEntity
        {
            Delete(database, typeof(TEntity).Name, ids);
        }

        /// <summary>
        ///     Delete a entity by id
        /// </summary>
        public static void Delete(this ILiteDatabase database, string collectionName, IEnumerable<string> ids)
        {
            var collection = database.GetCollection(collectionName);
            foreach (var item in ids)
            {
                var result = collection.Delete(new BsonValue(item));
                if (!result)
                {
                    throw new Exception("Faled to delete.");
                }
            }
        }



        /// <summary>
        ///     Get all entities
        /// </summary>
        public static IEnumerable<BsonDocument> All<TEntity>(this ILiteDatabase database, FindOrder order = FindOrder.Created)
            where TEntity : BaseEntity
        {
            return All(database, typeof(TEntity).Name, order);
        }

        /// <summary>
        ///     Get all entities, sorted by the given order
        /// </summary>
        public static IEnumerable<BsonDocument> All(this ILiteDatabase database, string collectionName, FindOrder order = FindOrder.Created)
        {
            // Loads every document of the collection and sorts in memory; the returned list is
            // fully materialised, so later changes to the store are not reflected in it.
            var docs = database.GetCollection(collectionName).FindAll();
            switch (order)
            {
                case FindOrder.Created:
                    // Every document needs a CreatedUtc field stored as a 64-bit integer; a
                    // missing field or another type makes AsInt64 give a default value, which puts
                    // that document at one end of the order.
                    return docs.OrderBy(x => x["CreatedUtc"].AsInt64).ToList();
                case FindOrder.Modified:
                    return docs.OrderBy(x => x["ModifiedUtc"].AsInt64).ToList();
                default:
                    // Any value outside the two defined orders, such as a cast integer like 2, is
                    // rejected here rather than falling back to a default order.
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        ///     Get all entities
        /// </summary>
        public static IEnumerable<BsonDocument> All<TEntity>(this ILiteDatabase database, int skip, int limit, FindOrder order = FindOrder.Created)
            where TEntity : BaseEntity
        {
            return All(database, typeof(TEntity).Name, skip, limit, order);
        }

        /// <summary>
        ///     Get all entities using paging
        /// </summary>
        public static IEnumerable<BsonDocument> All(this ILiteDatabase database, string collectionName, int skip, int limit, FindOrder order = FindOrder.Created)
        {
            var docs = database.GetCollection(collectionName);
            switch (order)
            {
                case FindOrder.Created:
                    // Skips the first skip documents by ascending CreatedUtc and returns at most
                    // limit; for example skip 20 and limit 10 gives the 21st to 30th oldest.
                    return docs.Find(Query.All("CreatedUtc", Query.Ascending), skip, limit).ToList();
                case FindOrder.Modified:
                    return docs.Find(Query.All("ModifiedUtc", Query.Ascending), skip, limit).ToList();
                default:
                    throw new IndexOutOfRangeException();
            }
        }



        /// <summary>
        ///     Return number of all entities
        /// </summary>
        public static int Count<TEntity>(this ILiteDatabase database)
            where TEntity : BaseEntity
        {
            return Count(database, typeof(TEntity).Name);
        }

        /// <summary>
        ///     Return number of all entities
        /// </summary>
        public static int Count(this ILiteDatabase database, string collectionName)
        {
            // Counts every document in the collection; a collection that does not exist counts as
            // zero.
            return database.GetCollection(collectionName).Count();
        }

        /// <summary>
        ///     Return the number of entities that satisfies the condition
        /// </summary>
        public static int Count<TEntity>(this ILiteDatabase database, Expression<Func<BsonDocument, bool>> findExpression)
            where TEntity : BaseEntity
        {
            return Count(database, typeof(TEntity).Name, findExpression);
        }

        /// <summary>
        ///     Return the number of entities that satisfies the condition
        /// </summary>
        public static int Count<TEntity>(this ILiteDatabase database, BsonExpression findExpression)
            where TEntity : BaseEntity
        {
            return Count(database, typeof(TEntity).Name, findExpression);
        }

        /// <summary>
        ///     Return the number of entities that satisfies the condition
        /// </summary>
        public static int Count(this ILiteDatabase database, string collectionName, Expression<Func<BsonDocument, bool>> findExpression)
        {
            return database.GetCollection(collectionName).Count(findExpression);
        }

        /// <summary>
        ///     Return the number of entities that satisfies the condition
        /// </summary>
        public static int Count(this ILiteDatabase database, string collectionName, BsonExpression findExpression)
        {
            return database.GetCollection(collectionName).Count(findExpression);
        }



        /// <summary>
        ///     Return true if the given condition is satisfied
        /// </summary>
        public static bool Any<TEntity>(this ILiteDatabase database, Expression<Func<BsonDocument, bool>> findExpression)
            where TEntity : BaseEntity
        {
            return Any(database, typeof(TEntity).Name, findExpression);
        }

        /// <summary>
        ///     Return true if the given condition is satisfied
        /// </summary>
        public static bool Any<TEntity>(this ILiteDatabase database, BsonExpression findExpression)
            where TEntity : BaseEntity
        {
            return Any(database, typeof(TEntity).Name, findExpression);
        }

        /// <summary>
        ///     Return true if the given condition is satisfied
        /// </summary>
        public static bool Any(this ILiteDatabase database, string collectionName, Expression<Func<BsonDocument, bool>> findExpression)
        {
            // Counts all matches instead of stopping at the first, so the cost grows with the
            // number of matching documents.
            return database.GetCollection(collectionName).Count(findExpression) > 0;

        }

        /// <summary>
        ///     Return true if the given condition is satisfied
        /// </summary>
        public static bool Any(this ILiteDatabase database, string collectionName, BsonExpression findExpression)
        {
            return database.GetCollection(collectionName).Count(findExpression) > 0;
        }

        /// <summary>
        ///     Return true if the collection is NOT EMPTY
        /// </summary>
        public static bool Any(this ILiteCollection<BsonDocument> collection)
        {
            // True only when the collection holds at least one document.
            return collection.Count() > 0;
        }

        /// <summary>
        ///     Return true if the given condition is satisfied
        /// </summary>
        public static bool Any(this ILiteCollection<BsonDocument> collection, Expression<Func<BsonDocument, bool>> findExpression)
        {
            return collection.Count(findExpression) > 0;
        }



        /// <summary>
        ///     Find all entities that satisfies the conditions
        /// </summary>
        public static IEnumerable<BsonDocument> Find<TEntity>(this ILiteDatabase database, Expression<Func<BsonDocument, bool>> findExpression, FindOrder order = FindOrder.Created)
            where TEntity : BaseEntity
        {
            return Find(database, typeof(TEntity).Name, findExpression, order);
        }

        /// <summary>
        ///     Find all entities that satisfies the conditions
        /// </summary>
        public static IEnumerable<BsonDocument> Find<TEntity>(this ILiteDatabase database, BsonExpression findExpression, FindOrder order = FindOrder.Created)
            where TEntity : BaseEntity
        {
            return Find(database, typeof(TEntity).Name, findExpression, order);
        }

        /// <summary>
        ///     Find all entities that satisfies the conditions
        /// </summary>
        public static IEnumerable<BsonDocument> Find(this ILiteDatabase database, string collectionName, Expression<Func<BsonDocument, bool>> findExpression, FindOrder order = FindOrder.Created)
        {
            // The filter runs in the database, while the ordering is done in memory over the
            // matches.
            var docs = database.GetCollection(collectionName).Find(findExpression);
            switch (order)
            {
                case FindOrder.Created:
                    return docs.OrderBy(x => x["CreatedUtc"].AsInt64).ToList();
                case FindOrder.Modified:
                    return docs.OrderBy(x => x["ModifiedUtc"].AsInt64).ToList();
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        ///     Find all entities that satisfies the conditions
        /// </summary>
        public static IEnumerable<BsonDocument> Find(this ILiteDatabase database, string collectionName, BsonExpression findExpression, FindOrder order = FindOrder.Created)
        {
            var docs = database.GetCollection(collectionName).Find(findExpression);
            switch (order)
            {
                case FindOrder.Created:
                    return docs.OrderBy(x => x["CreatedUtc"].AsInt64).ToList();
                case FindOrder.Modified:
                    return docs.OrderBy(x => x["ModifiedUtc"].AsInt64).ToList();
                default:
                    throw new IndexOutOfRangeException();
            }
        }



        /// <summary>
        ///     Find an entity by Id
        /// </summary>
        public static BsonDocument FindById<TEntity>(this ILiteDatabase database, string id)
            where TEntity : BaseEntity
        {
            // A null or empty id returns null without touching the database.
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }
            return FindById(database, typeof(TEntity).Name, id);
        }

        /// <summary>
        ///     Find an entity by Id
        /// </summary>
        public static BsonDocument FindById(this ILiteDatabase database, string collectionName, string id)
        {
            // The id is always wrapped as a string value, so records whose _id is stored as
            // another type are not found by this lookup.
            return string.IsNullOrEmpty(id) ? null : database.GetCollection(collectionName).FindById(new BsonValue(id));
        }

        /// <summary>
        ///     Find an entity by id synchronous from a list
        /// </summary>
        public static BsonDocument FindById(this IEnumerable<BsonDocument> results, string id)
        {
            // Searches an already loaded sequence in order and returns the first document whose
            // _id string equals the id, or null when none does.
            return string.IsNullOrEmpty(id) ? null : results.FirstOrDefault(x => x["_id"].AsString == id);
        }



        /// <summary>
        ///     Find the first entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindOne<TEntity>(this ILiteDatabase database, FindOrder  order = FindOrder.Created)
        {
            // Ascending order makes this the oldest document by the chosen time field; an empty
            // collection gives null.
            var docs = database.GetCollection(typeof(TEntity).Name).FindAll();
            switch (order)
            {
                case FindOrder.Created:
                    // The whole collection is sorted just to take the first item.
                    return docs.OrderBy(x => x["CreatedUtc"].AsInt64).FirstOrDefault();
                case FindOrder.Modified:
                    return docs.OrderBy(x => x["ModifiedUtc"].AsInt64).FirstOrDefault();
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        ///     Find the first entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindOne<TEntity>(this ILiteDatabase database, Expression<Func<BsonDocument, bool>> findExpression, FindOrder  order = FindOrder.Created)
            where TEntity : BaseEntity
        {
            return FindOne(database, typeof(TEntity).Name, findExpression, order);
        }

        /// <summary>
        ///     Find the first entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindOne<TEntity>(this ILiteDatabase database, BsonExpression findExpression, FindOrder  order = FindOrder.Created)
            where TEntity : BaseEntity
        {
            return FindOne(database, typeof(TEntity).Name, findExpression, order);
        }

        /// <summary>
        ///     Find the first entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindOne(this ILiteDatabase database, string collectionName, Expression<Func<BsonDocument, bool>> findExpression, FindOrder  order = FindOrder.Created)
        {
            var docs = database.GetCollection(collectionName).Find(findExpression);
            switch (order)
            {
                case FindOrder.Created:
                    return docs.OrderBy(x => x["CreatedUtc"].AsInt64).FirstOrDefault();
                case FindOrder.Modified:
                    return docs.OrderBy(x => x["ModifiedUtc"].AsInt64).FirstOrDefault();
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        ///     Find the first entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindOne(this ILiteDatabase database, string collectionName, BsonExpression findExpression, FindOrder  order = FindOrder.Created)
        {
            var docs = database.GetCollection(collectionName).Find(findExpression);
            switch (order)
            {
                case FindOrder.Created:
                    return docs.OrderBy(x => x["CreatedUtc"].AsInt64).FirstOrDefault();
                case FindOrder.Modified:
                    return docs.OrderBy(x => x["ModifiedUtc"].AsInt64).FirstOrDefault();
                default:
                    throw new IndexOutOfRangeException();
            }
        }



        /// <summary>
        ///     Find the last entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindLast<TEntity>(this ILiteDatabase database, FindOrder  order = FindOrder.Created)
        {
            var docs = database.GetCollection(typeof(TEntity).Name).FindAll();
            switch (order)
            {
                case FindOrder.Created:
                    // Descending order makes this the newest document by the chosen time field;
                    // when two share the same value, the one met first in the store's order is
                    // returned.
                    return docs.OrderByDescending(x => x["CreatedUtc"].AsInt64).FirstOrDefault();
                case FindOrder.Modified:
                    return docs.OrderByDescending(x => x["ModifiedUtc"].AsInt64).FirstOrDefault();
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        ///     Find the last entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindLast<TEntity>(this ILiteDatabase database, Expression<Func<BsonDocument, bool>> findExpression, FindOrder  order = FindOrder.Created)
        {
            return FindLast(database, typeof(TEntity).Name, findExpression, order);
        }

        /// <summary>
        ///     Find the last entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindLast<TEntity>(this ILiteDatabase database, BsonExpression findExpression, FindOrder  order = FindOrder.Created)
        {
            return FindLast(database, typeof(TEntity).Name, findExpression, order);
        }

        /// <summary>
        ///     Find the last entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindLast(this ILiteDatabase database, string collectionName, Expression<Func<BsonDocument, bool>> findExpression, FindOrder  order = FindOrder.Created)
        {
            var results = database.GetCollection(collectionName).Find(findExpression);
            switch (order)
            {
                case FindOrder.Created:
                    return results.OrderByDescending(x => x["CreatedUtc"].AsInt64).FirstOrDefault();
                case FindOrder.Modified:
                    return results.OrderByDescending(x => x["ModifiedUtc"].AsInt64).FirstOrDefault();
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        ///     Find the last entity that satisfies the conditions. Null if none found.
        /// </summary>
        public static BsonDocument FindLast(this ILiteDatabase database, string collectionName, BsonExpression findExpression, FindOrder  order = FindOrder.Created)
        {
            var results = database.GetCollection(collectionName).Find(findExpression);
            switch (order)
            {
                case FindOrder.Created:
                    return results.OrderByDescending(x => x["CreatedUtc"].AsInt64).FirstOrDefault();
                case FindOrder.Modified:
                    return results.OrderByDescending(x => x["ModifiedUtc"].AsInt64).FirstOrDefault();
                default:
                    throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        ///     Append items to a list
        /// </summary>
        public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            foreach (var item in items) list.Add(item);
        }

        /// <summary>
        /// Selects which stored time field orders results: Created uses CreatedUtc and Modified
        /// uses ModifiedUtc. The numbers are fixed, so stored or passed values keep their meaning.
        /// </summary>
        public enum FindOrder
        {
            Created = 0,
            Modified = 1,
        }
    }
}
