using System;

namespace Raldatro.Framework.Repositories
{
    /// <summary>
    /// Gives the table (collection) name that a mapped type is stored under, so that one type can
    /// be split over several tables.
    /// </summary>
    public interface IGetTableName
    {
        /// <summary>The table for the type whose own table name is <paramref name="name"/>.</summary>
        string GetTableName(string name);
    }

    /// <summary>
    /// One table per UTC day: the name followed by "_yyyyMMdd" of the given date.
    /// </summary>
    public class GetTableNameLimit : IGetTableName
    {
        private readonly DateTime date;

        public GetTableNameLimit(DateTime date)
        {
            this.date = date.Kind == DateTimeKind.Local ? date.ToUniversalTime() : date;
        }

        public string GetTableName(string name)
        {
            return name + "_" + date.ToString("yyyyMMdd");
        }

        public override string ToString()
        {
            return date.ToString("yyyyMMdd");
        }
    }

    /// <summary>
    /// No split: the type's own table.
    /// </summary>
    public class GetTableNameNull : IGetTableName
    {
        public string GetTableName(string name)
        {
            return name;
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
