/*
 * Entity Framework Core migration for MainDBContext that drops the URL column from ProviderTypes
 * on upgrade and re-creates it on rollback.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(MainDBContext))]
    [Migration("20260421084904_14050201-1218")]
    public partial class RemoveProviderTypesUrlColumn : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored URL value, so a later rollback restores
            // only the column and not its data.
            migrationBuilder.DropColumn(
                name: "URL",
                table: "ProviderTypes");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Nullable lets the column be added to existing rows without a default, and each of
            // those rows holds NULL after rollback.
            migrationBuilder.AddColumn<string>(
                name: "URL",
                table: "ProviderTypes",
                type: "varchar(200)",
                nullable: true);
        }
    }
}
