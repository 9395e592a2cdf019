// Stands in for SQL Server's translation of ToString() on a string column, which it sends as the column itself;
// Npgsql has no translation for it, and the Panel's grid search calls it on every searched column.
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;
using Npgsql.EntityFrameworkCore.PostgreSQL.Query.ExpressionTranslators.Internal;

namespace StandIns;

public class PostgresMethodCallTranslatorProvider : NpgsqlMethodCallTranslatorProvider
{
    public PostgresMethodCallTranslatorProvider(RelationalMethodCallTranslatorProviderDependencies dependencies, IModel model, IDbContextOptions contextOptions)
        : base(dependencies, model, contextOptions)
        => AddTranslators([new StringToStringTranslator()]);

    private class StringToStringTranslator : IMethodCallTranslator
    {
        public SqlExpression Translate(SqlExpression instance, MethodInfo method, IReadOnlyList<SqlExpression> arguments, IDiagnosticsLogger<DbLoggerCategory.Query> logger)
            => method.Name == nameof(ToString) && arguments.Count == 0 && instance?.Type == typeof(string) ? instance : null;
    }
}
