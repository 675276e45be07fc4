using System;
using System.Linq.Expressions;

namespace Raldatro.Framework.ToolKit.Linq
{
    /// <summary>
    /// Joins query conditions into one, so that a store's query provider can translate them.
    /// </summary>
    public static class PredicateExtend
    {
        /// <summary>Both conditions must hold.</summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            var parameter = left.Parameters[0];
            var body = new ParameterSwap(right.Parameters[0], parameter).Visit(right.Body);
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, body), parameter);
        }

        private class ParameterSwap : ExpressionVisitor
        {
            private readonly ParameterExpression from;
            private readonly ParameterExpression to;

            public ParameterSwap(ParameterExpression from, ParameterExpression to)
            {
                this.from = from;
                this.to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == from ? to : base.VisitParameter(node);
            }
        }
    }
}
