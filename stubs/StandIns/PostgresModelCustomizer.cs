// Stands in for SQL Server: lets the SQL Server model run on PostgreSQL by clearing its SQL Server-only column types, default value SQL and index filters,
// and compares text without case, as SQL Server's default collation does: every string column is citext.
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace StandIns;

public class PostgresModelCustomizer(ModelCustomizerDependencies dependencies) : RelationalModelCustomizer(dependencies)
{
    public override void Customize(ModelBuilder modelBuilder, DbContext context)
    {
        base.Customize(modelBuilder, context);
        modelBuilder.HasPostgresExtension("citext");
        foreach (var entity in modelBuilder.Model.GetEntityTypes())
        {
            foreach (var property in entity.GetProperties())
            {
                property.SetColumnType(property.ClrType == typeof(string) ? "citext" : null);
                property.SetDefaultValueSql(null);
            }
            foreach (var index in entity.GetIndexes())
                index.SetFilter(null);
        }
    }
}
