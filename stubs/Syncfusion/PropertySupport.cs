// Stand-in for the Syncfusion library: the name of the member that a property lambda reads.
using System;
using System.Linq.Expressions;

namespace Syncfusion.Windows.Shared
{
    public static class PropertySupport
    {
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression?.Body is MemberExpression memberExpression)
                return memberExpression.Member.Name;
            throw new ArgumentException("The expression does not read a member.", nameof(propertyExpression));
        }
    }
}
