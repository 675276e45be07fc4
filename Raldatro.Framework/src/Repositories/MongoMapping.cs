using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MongoDB.Driver;

namespace Raldatro.Framework.Repositories
{
    internal interface IMongoMapping
    {
    }

    /// <summary>
    /// How one entity type is stored: its table and its indexes.
    /// </summary>
    public class MongoMapping<TEntity> : IMongoMapping
    {
        private readonly List<Action<MongoCollection<TEntity>>> indexes = new List<Action<MongoCollection<TEntity>>>();

        internal MongoMapping(string tableName, Func<TEntity, object> key)
        {
            TableName = tableName;
            Key = key;
        }

        internal Func<TEntity, object> Key { get; private set; }

        /// <summary>Tells the store which member is the key, when it is not named Id; else null.</summary>
        internal Action<MongoCollection<TEntity>> MapId { get; set; }

        public string TableName { get; private set; }

        /// <summary>Stores the type in the table that <paramref name="tableName"/> gives for it.</summary>
        public MongoMapping<TEntity> SetTableName(IGetTableName tableName)
        {
            TableName = tableName.GetTableName(TableName);
            return this;
        }

        /// <summary>An ascending index on the fields (several: a compound index).</summary>
        public MongoMapping<TEntity> SetIndex(params Expression<Func<TEntity, object>>[] fields)
        {
            return SetIndex(true, fields);
        }

        /// <summary>An index on the fields; LiteDB's indexes serve both directions.</summary>
        public MongoMapping<TEntity> SetIndex(bool ascending, params Expression<Func<TEntity, object>>[] fields)
        {
            var names = fields.Select(FieldName).ToArray();
            indexes.Add(c => c.CreateIndex(false, names));
            return this;
        }

        /// <summary>A unique index: a second entity with the same value is refused.</summary>
        public MongoMapping<TEntity> SetUnique(Expression<Func<TEntity, object>> field)
        {
            var name = FieldName(field);
            indexes.Add(c => c.CreateIndex(true, name));
            return this;
        }

        /// <summary>A spherical geo index on the field that holds the point.</summary>
        public MongoMapping<TEntity> SetGeoSpatialSpherical(Expression<Func<TEntity, object>> field)
        {
            var name = FieldName(field);
            indexes.Add(c => c.CreateGeoSpatialSphericalIndex(name));
            return this;
        }

        internal void Prepare(MongoCollection<TEntity> collection)
        {
            if (MapId != null)
                MapId(collection);
            foreach (var index in indexes)
                index(collection);
        }

        /// <summary>The dotted field path of a member chain, e.g. row => row.CarInfo.PlateNumber.</summary>
        private static string FieldName(Expression<Func<TEntity, object>> field)
        {
            Expression body = field.Body;
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;
            var parts = new List<string>();
            while (body is MemberExpression)
            {
                var member = (MemberExpression)body;
                parts.Insert(0, member.Member.Name);
                body = member.Expression;
            }
            if (parts.Count == 0 || !(body is ParameterExpression))
                throw new ArgumentException("not a field of " + typeof(TEntity).Name + ": " + field);
            return string.Join(".", parts);
        }
    }
}
