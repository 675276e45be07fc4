using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq.Expressions;
using MongoDB.Driver;

namespace Raldatro.Framework.Repositories
{
    /// <summary>
    /// A group of entity types kept in MongoDB. A mapping class derives from this and, in its
    /// constructor, registers each type with Add, its key, its indexes and its table name.
    /// </summary>
    public class MongoContext : RepositoryContext
    {
        /// <summary>Name of the connection string (or app setting) that gives the data folder.</summary>
        public const string ConnectionName = "MongoDB";

        /// <summary>Name of the app setting that gives the database name; "Raldatro" when not set.</summary>
        public const string DatabaseSetting = "MongoDB.Database";

        private static readonly HashSet<string> Prepared = new HashSet<string>();
        private readonly Dictionary<Type, IMongoMapping> mappings = new Dictionary<Type, IMongoMapping>();
        private MongoDatabase database;

        /// <summary>
        /// Registers <typeparamref name="TEntity"/>, keyed by <paramref name="key"/>, in its own
        /// table (named after the type) until SetTableName says otherwise.
        /// </summary>
        protected MongoMapping<TEntity> Add<TEntity, TId>(Expression<Func<TEntity, TId>> key)
        {
            var getKey = key.Compile();
            var mapping = new MongoMapping<TEntity>(typeof(TEntity).Name, row => getKey(row));
            var member = key.Body as MemberExpression;
            if (member != null && member.Member.Name != "Id")
                mapping.MapId = collection => collection.MapId(key);
            lock (mappings)
                mappings[typeof(TEntity)] = mapping;
            return mapping;
        }

        /// <summary>
        /// The collection that holds <typeparamref name="TEntity"/>, its indexes made on first use.
        /// </summary>
        public MongoCollection<TEntity> GetCollection<TEntity>()
        {
            var mapping = GetMapping<TEntity>();
            var collection = Database.GetCollection<TEntity>(mapping.TableName);
            lock (Prepared)
            {
                if (Prepared.Add(Database.Name + "/" + mapping.TableName + "/" + typeof(TEntity).FullName))
                    mapping.Prepare(collection);
            }
            return collection;
        }

        internal MongoMapping<TEntity> GetMapping<TEntity>()
        {
            IMongoMapping found;
            lock (mappings)
                mappings.TryGetValue(typeof(TEntity), out found);
            var mapping = found as MongoMapping<TEntity>;
            if (mapping == null)
                throw new InvalidOperationException(typeof(TEntity).FullName + " is not mapped in " + GetType().FullName);
            return mapping;
        }

        private MongoDatabase Database
        {
            get
            {
                if (database == null)
                {
                    var name = ConfigurationManager.AppSettings[DatabaseSetting];
                    database = new MongoClient(DataFolder()).GetServer().GetDatabase(string.IsNullOrEmpty(name) ? "Raldatro" : name);
                }
                return database;
            }
        }

        /// <summary>
        /// The data folder: connection string "MongoDB", else app setting "MongoDB", else
        /// App_Data/mongodb under the application folder. A relative path is taken from the
        /// application folder.
        /// </summary>
        private static string DataFolder()
        {
            var setting = ConfigurationManager.ConnectionStrings[ConnectionName];
            var folder = setting != null ? setting.ConnectionString : ConfigurationManager.AppSettings[ConnectionName];
            if (string.IsNullOrEmpty(folder))
                folder = Path.Combine("App_Data", "mongodb");
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
        }
    }

    /// <summary>
    /// A MongoDB mapping that takes a parameter, such as the table name of a period: the types
    /// are registered in OnInitBefore, once per parameter.
    /// </summary>
    public abstract class MongoContext<TParameter> : MongoContext
    {
        internal void Init(TParameter parameter)
        {
            OnInitBefore(parameter);
        }

        protected abstract void OnInitBefore(TParameter parameter);
    }
}
