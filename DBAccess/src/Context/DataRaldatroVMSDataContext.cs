using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using DBAccess.Entity;
using Npgsql;

namespace DBAccess.Context
{
    /// <summary>
    /// The SQL database of the platform (schema: DBAccess/sql/schema.sql), reached over PostgreSQL.
    /// The connection string is the "DBAccess.Properties.Settings.RaldatroVMSConnectionString"
    /// entry of the application's connection strings, else the RALDATRO_DB environment variable,
    /// else the local server.
    /// </summary>
    public partial class DataRaldatroVMSDataContext : IDisposable
    {
        public const string ConnectionName = "DBAccess.Properties.Settings.RaldatroVMSConnectionString";
        const string LocalConnection = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Database=raldatro";

        readonly NpgsqlConnection connection;
        NpgsqlTransaction transaction;

        public DataRaldatroVMSDataContext() : this(DefaultConnectionString) { }

        public DataRaldatroVMSDataContext(string connectionString)
        {
            connection = new NpgsqlConnection(connectionString);
        }

        public static string DefaultConnectionString
        {
            get
            {
                var setting = ConfigurationManager.ConnectionStrings[ConnectionName];
                if (setting != null && !string.IsNullOrEmpty(setting.ConnectionString))
                    return setting.ConnectionString;
                return Environment.GetEnvironmentVariable("RALDATRO_DB") ?? LocalConnection;
            }
        }

        public IQueryable<carHardWareState> carHardWareState { get { return GetTable<carHardWareState>(); } }

        public IQueryable<obdCodeDict> obdCodeDict { get { return GetTable<obdCodeDict>(); } }

        /// <summary>
        /// Every row of the entity's table, queried in memory.
        /// </summary>
        public IQueryable<T> GetTable<T>() where T : new()
        {
            return Select<T>("SELECT * FROM " + EntityTable.Of(typeof(T)).Name).AsQueryable();
        }

        /// <summary>
        /// The row with this key, or null.
        /// </summary>
        public T Load<T>(object key) where T : class, new()
        {
            var table = EntityTable.Of(typeof(T));
            return Select<T>("SELECT * FROM " + table.Name + " WHERE " + EntityTable.Quote(table.Key.Name) + " = @p0", key).FirstOrDefault();
        }

        /// <summary>
        /// Inserts the entity; a generated key is written back into it. Returns the rows written.
        /// </summary>
        public int Insert(object entity)
        {
            var table = EntityTable.Of(entity.GetType());
            var columns = table.Columns.Where(c => !(table.KeyGenerated && c == table.Key)).ToList();
            var sql = "INSERT INTO " + table.Name + " (" + string.Join(", ", columns.Select(c => EntityTable.Quote(c.Name)))
                + ") VALUES (" + string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")";
            var values = columns.Select(c => c.GetValue(entity)).ToArray();
            if (!table.KeyGenerated)
                return Execute(sql, values);
            using (var command = Command(sql + " RETURNING " + EntityTable.Quote(table.Key.Name), values))
                table.Key.SetValue(entity, Convert.ToInt32(command.ExecuteScalar()));
            return 1;
        }

        /// <summary>
        /// Writes every column of the entity to the row with its key. Returns the rows written.
        /// </summary>
        public int Update(object entity)
        {
            var table = EntityTable.Of(entity.GetType());
            var columns = table.Columns.Where(c => c != table.Key).ToList();
            var sql = "UPDATE " + table.Name + " SET " + string.Join(", ", columns.Select((c, i) => EntityTable.Quote(c.Name) + " = @p" + i))
                + " WHERE " + EntityTable.Quote(table.Key.Name) + " = @p" + columns.Count;
            return Execute(sql, columns.Select(c => c.GetValue(entity)).Concat(new[] { table.Key.GetValue(entity) }).ToArray());
        }

        /// <summary>
        /// Deletes the row with the entity's key. Returns the rows deleted.
        /// </summary>
        public int Delete(object entity)
        {
            var table = EntityTable.Of(entity.GetType());
            return Execute("DELETE FROM " + table.Name + " WHERE " + EntityTable.Quote(table.Key.Name) + " = @p0", table.Key.GetValue(entity));
        }

        /// <summary>
        /// Runs the writes of <paramref name="work"/> in one transaction; nothing is kept if it throws.
        /// </summary>
        public int InTransaction(Func<DataRaldatroVMSDataContext, int> work)
        {
            Open();
            transaction = connection.BeginTransaction();
            try
            {
                var count = work(this);
                transaction.Commit();
                return count;
            }
            finally
            {
                transaction.Dispose();
                transaction = null;
            }
        }

        List<T> Select<T>(string sql, params object[] values) where T : new()
        {
            var rows = new List<T>();
            using (var command = Command(sql, values))
            using (var reader = command.ExecuteReader())
                while (reader.Read())
                    rows.Add(EntityTable.Read<T>(reader));
            return rows;
        }

        int Execute(string sql, params object[] values)
        {
            using (var command = Command(sql, values))
                return command.ExecuteNonQuery();
        }

        NpgsqlCommand Command(string sql, object[] values)
        {
            Open();
            var command = new NpgsqlCommand(sql, connection, transaction);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.AddWithValue("p" + i, values[i] ?? DBNull.Value);
            return command;
        }

        void Open()
        {
            if (connection.State != System.Data.ConnectionState.Open)
                connection.Open();
        }

        public void Dispose()
        {
            connection.Dispose();
        }
    }
}
