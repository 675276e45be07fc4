// Stand-in for the MongoDB server and the MongoDB C# driver (MongoDB.Driver): only the
// members that the code calls. Databases are LiteDB files in a data folder; the folder is the
// connection string that the client is made with.
using System;
using System.Collections.Generic;
using System.IO;
using LiteDB;
using LiteDB.Engine;

namespace MongoDB.Driver
{
    public class MongoClient
    {
        private readonly string folder;

        /// <param name="connectionString">The folder that holds the database files.</param>
        public MongoClient(string connectionString)
        {
            folder = connectionString;
        }

        public MongoServer GetServer()
        {
            return new MongoServer(folder);
        }
    }

    public class MongoServer
    {
        private static readonly Dictionary<string, LiteDatabase> Open = new Dictionary<string, LiteDatabase>(StringComparer.OrdinalIgnoreCase);
        private readonly string folder;

        internal MongoServer(string folder)
        {
            this.folder = folder;
        }

        /// <summary>The database kept in file &lt;folder&gt;/&lt;name&gt;.db, made on first use.</summary>
        public MongoDatabase GetDatabase(string name)
        {
            var path = Path.GetFullPath(Path.Combine(folder, name + ".db"));
            lock (Open)
            {
                LiteDatabase db;
                if (!Open.TryGetValue(path, out db))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(path));
                    // One stream per file: with its own file streams, LiteDB 5.0.21 under Mono fails
                    // at its first checkpoint ("ReadFull must read PAGE_SIZE bytes").
                    var settings = new EngineSettings
                    {
                        DataStream = new FileStream(path, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None),
                        LogStream = new FileStream(Path.ChangeExtension(path, null) + "-log.db", FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None),
                        // Strings compare byte for byte, as in MongoDB (LiteDB ignores case by default).
                        Collation = new Collation("en-US/Ordinal")
                    };
                    // Documents keep strings as they are and public fields too, as MongoDB does.
                    var mapper = new BsonMapper { TrimWhitespace = false, EmptyStringToNull = false, IncludeFields = true };
                    db = new LiteDatabase(new LiteEngine(settings), mapper) { UtcDate = true };
                    Open.Add(path, db);
                }
                return new MongoDatabase(name, db);
            }
        }
    }

    public class MongoDatabase
    {
        internal MongoDatabase(string name, LiteDatabase lite)
        {
            Name = name;
            Lite = lite;
        }

        public string Name { get; private set; }

        internal LiteDatabase Lite { get; private set; }

        public MongoCollection<T> GetCollection<T>(string name)
        {
            return new MongoCollection<T>(this, name);
        }
    }
}
