// Stands in for the rows a production SQL Server already holds: loads seed.json (sections of entity type name and rows) through the context, in file order.
using Microsoft.EntityFrameworkCore;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace StandIns;

public static class SeedData
{
    public static async Task LoadAsync(DbContext db, string path)
    {
        foreach (var section in JsonNode.Parse(await File.ReadAllTextAsync(path))!.AsArray())
        {
            var typeName = (string)section!["Type"];
            var rows = section["Rows"];
            var entityType = db.Model.GetEntityTypes().Single(e => e.ClrType.FullName == typeName);
            var listType = typeof(List<>).MakeGenericType(entityType.ClrType);
            foreach (var row in (System.Collections.IEnumerable)rows.Deserialize(listType)!)
                db.Add(row);
            await db.SaveChangesAsync();
            db.ChangeTracker.Clear();

            var key = entityType.FindPrimaryKey()!.Properties.Single();
            if (key.ValueGenerated == Microsoft.EntityFrameworkCore.Metadata.ValueGenerated.OnAdd)
            {
                var table = entityType.GetTableName();
                var column = key.GetColumnName();
                await db.Database.ExecuteSqlRawAsync($"SELECT setval(pg_get_serial_sequence('\"{table}\"', '{column}'), (SELECT MAX(\"{column}\") FROM \"{table}\"))");
            }
        }
    }
}
