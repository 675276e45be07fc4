// Stand-in for the MongoDB C# driver's collection (MongoDB.Driver.MongoCollection<T>):
// only the members that the code calls, handing on to a LiteDB collection. Calls on one database
// take turns, and a query reads a copy of the collection, so no read stays open between calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using LiteDB;

namespace MongoDB.Driver
{
    public class MongoCollection<T>
    {
        private static readonly Dictionary<string, string> GeoFields = new Dictionary<string, string>();
        private readonly MongoDatabase database;

        internal MongoCollection(MongoDatabase database, string name)
        {
            this.database = database;
            Name = name;
        }

        public string Name { get; private set; }

        private ILiteCollection<T> Collection
        {
            get { return database.Lite.GetCollection<T>(Name); }
        }

        private string GeoKey
        {
            get { return database.Lite.GetHashCode() + "/" + Name; }
        }

        /// <summary>Keys the documents (_id) by <paramref name="member"/>, for a type whose key is not named Id.</summary>
        public void MapId<TId>(Expression<Func<T, TId>> member)
        {
            lock (database.Lite)
                database.Lite.Mapper.Entity<T>().Id(member, false);
        }

        /// <summary>Adds a document; a key that is already there throws.</summary>
        public void Insert(T document)
        {
            lock (database.Lite)
                Collection.Insert(document);
        }

        /// <summary>Adds the document, or replaces the one with the same key.</summary>
        public void Save(T document)
        {
            lock (database.Lite)
                Collection.Upsert(document);
        }

        /// <summary>The document with this key, or the default of T.</summary>
        public T FindOneById(object id)
        {
            lock (database.Lite)
                return Collection.FindById(ToBson(id));
        }

        /// <summary>Removes the document with this key; false if there was none.</summary>
        public bool RemoveById(object id)
        {
            lock (database.Lite)
                return Collection.Delete(ToBson(id));
        }

        /// <summary>All documents, read afresh each time the query runs (filters run in memory).</summary>
        public IQueryable<T> AsQueryable()
        {
            return ReadAll().AsQueryable();
        }

        private IEnumerable<T> ReadAll()
        {
            List<T> all;
            lock (database.Lite)
                all = Collection.FindAll().ToList();
            foreach (var document in all)
                yield return document;
        }

        /// <summary>
        /// An index on the fields (dotted paths). LiteDB indexes one field at a time, so a compound
        /// index becomes one index per field; a list field is indexed by its items. A unique index
        /// holds only documents that have a value (a document without one is keyed by its id), so
        /// many documents may leave the field empty.
        /// </summary>
        public void CreateIndex(bool unique, params string[] fields)
        {
            lock (database.Lite)
            foreach (var field in fields)
            {
                var expression = "$." + field + (IsList(field) ? "[*]" : "");
                if (unique && fields.Length == 1 && !IsList(field))
                    expression = "IIF(" + expression + " = null, $._id, " + expression + ")";
                try { Collection.EnsureIndex(field.Replace('.', '_'), expression, unique && fields.Length == 1); }
                catch (LiteException) // a store made with an older definition of the index
                {
                    Collection.DropIndex(field.Replace('.', '_'));
                    Collection.EnsureIndex(field.Replace('.', '_'), expression, unique && fields.Length == 1);
                }
            }
        }

        /// <summary>
        /// Marks the field that holds each document's point (GeoJSON: coordinates [longitude,
        /// latitude], or the pair itself) for GeoNear.
        /// </summary>
        public void CreateGeoSpatialSphericalIndex(string field)
        {
            lock (GeoFields)
                GeoFields[GeoKey] = field;
        }

        /// <summary>
        /// The documents nearest to args.Near that match args.Query, nearest first, on a sphere:
        /// distances are in radians times args.DistanceMultiplier.
        /// </summary>
        public GeoNearResult<T> GeoNear(GeoNearArgs args)
        {
            string field;
            lock (GeoFields)
                if (!GeoFields.TryGetValue(GeoKey, out field))
                    throw new InvalidOperationException("no geo index on " + Name);
            var mapper = database.Lite.Mapper;
            var predicate = args.Query == null ? null : args.Query.ToPredicate<T>();
            var hits = new List<GeoNearResult<T>.Hit>();
            List<BsonDocument> all;
            lock (database.Lite)
                all = database.Lite.GetCollection(Name).FindAll().ToList();
            foreach (var raw in all)
            {
                double lon, lat;
                if (!TryGetPoint(raw, field, out lon, out lat))
                    continue;
                var document = mapper.ToObject<T>(raw);
                if (predicate != null && !predicate(document))
                    continue;
                double distance = Radians(args.Near.X, args.Near.Y, lon, lat);
                if (args.MaxDistance.HasValue && distance > args.MaxDistance.Value)
                    continue;
                hits.Add(new GeoNearResult<T>.Hit(document, distance * (args.DistanceMultiplier ?? 1)));
            }
            var ordered = hits.OrderBy(h => h.Distance).Take(args.Limit > 0 ? args.Limit : 100).ToList();
            return new GeoNearResult<T>(ordered);
        }

        private static bool TryGetPoint(BsonDocument document, string field, out double lon, out double lat)
        {
            lon = lat = 0;
            BsonValue value = document;
            foreach (var part in field.Split('.'))
            {
                if (!value.IsDocument || !value.AsDocument.ContainsKey(part))
                    return false;
                value = value.AsDocument[part];
            }
            if (value.IsDocument && value.AsDocument.ContainsKey("coordinates"))
                value = value.AsDocument["coordinates"];
            if (!value.IsArray || value.AsArray.Count < 2 || !value.AsArray[0].IsNumber || !value.AsArray[1].IsNumber)
                return false;
            lon = value.AsArray[0].AsDouble;
            lat = value.AsArray[1].AsDouble;
            return true;
        }

        private static double Radians(double lon1, double lat1, double lon2, double lat2)
        {
            Func<double, double> rad = d => d * Math.PI / 180;
            double dLat = rad(lat2 - lat1), dLon = rad(lon2 - lon1);
            double a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2)
                + Math.Cos(rad(lat1)) * Math.Cos(rad(lat2)) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        private static bool IsList(string path)
        {
            Type type = typeof(T);
            foreach (var part in path.Split('.'))
            {
                var member = (MemberInfo)type.GetProperty(part) ?? type.GetField(part);
                if (member == null)
                    return false;
                type = member is PropertyInfo ? ((PropertyInfo)member).PropertyType : ((FieldInfo)member).FieldType;
            }
            return type != typeof(string) && typeof(IEnumerable).IsAssignableFrom(type);
        }

        private BsonValue ToBson(object id)
        {
            return database.Lite.Mapper.Serialize(id == null ? typeof(object) : id.GetType(), id);
        }
    }
}
