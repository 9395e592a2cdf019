// Stands in for SQL Server's default collation on text built in a query: PostgreSQL's || gives text, which compares with case,
// even from citext columns, so every string concatenation (such as the Locations lookup's "Code, Name") is cast to citext.
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.EntityFrameworkCore.Query.SqlExpressions;
using Microsoft.EntityFrameworkCore.Storage;
using Npgsql.EntityFrameworkCore.PostgreSQL.Infrastructure.Internal;
using Npgsql.EntityFrameworkCore.PostgreSQL.Query.Internal;

namespace StandIns;

public class PostgresQuerySqlGeneratorFactory(QuerySqlGeneratorDependencies dependencies, IRelationalTypeMappingSource typeMappingSource, INpgsqlSingletonOptions options)
    : NpgsqlQuerySqlGeneratorFactory(dependencies, typeMappingSource, options)
{
    public override QuerySqlGenerator Create() => new Generator(dependencies, typeMappingSource, options.ReverseNullOrderingEnabled, options.PostgresVersion);

    private class Generator(QuerySqlGeneratorDependencies dependencies, IRelationalTypeMappingSource typeMappingSource, bool reverseNullOrderingEnabled, Version postgresVersion)
        : NpgsqlQuerySqlGenerator(dependencies, typeMappingSource, reverseNullOrderingEnabled, postgresVersion)
    {
        protected override Expression VisitSqlBinary(SqlBinaryExpression binary)
        {
            if (binary.OperatorType != ExpressionType.Add || binary.Type != typeof(string))
                return base.VisitSqlBinary(binary);
            Sql.Append("(");
            base.VisitSqlBinary(binary);
            Sql.Append(")::citext");
            return binary;
        }
    }
}
