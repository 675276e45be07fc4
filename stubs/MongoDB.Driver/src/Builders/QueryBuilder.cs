// Stand-in for the MongoDB C# driver's query builders (MongoDB.Driver.Builders): only the
// members that the code calls.
using System;
using System.Linq.Expressions;

namespace MongoDB.Driver.Builders
{
    /// <summary>A filter on documents.</summary>
    public interface IMongoQuery
    {
        Func<T, bool> ToPredicate<T>();
    }

    public class QueryBuilder<TDocument>
    {
        public IMongoQuery Where(Expression<Func<TDocument, bool>> expression)
        {
            return new ExpressionQuery(expression.Compile());
        }

        private class ExpressionQuery : IMongoQuery
        {
            private readonly Func<TDocument, bool> predicate;

            public ExpressionQuery(Func<TDocument, bool> predicate)
            {
                this.predicate = predicate;
            }

            public Func<T, bool> ToPredicate<T>()
            {
                var p = predicate;
                return document => p((TDocument)(object)document);
            }
        }
    }
}
