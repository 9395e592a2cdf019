/*
 * Schema migration for MainDBContext: Up collapses ProviderTypes' two name columns into a single
 * Name column and adds non-null bit flags to ProviderTypes and Providers. Down undoes these
 * changes, with existing rows getting false for each new flag.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(MainDBContext))]
    [Migration("20260616092028_14050326-1250")]
    public partial class AddActiveRouteSyncAndNormalizeNames : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping Name_FA discards its stored values, and Down can only recreate the column,
            // not its contents.
            migrationBuilder.DropColumn(
                name: "Name_FA",
                table: "ProviderTypes");

            // Renaming rather than dropping keeps the existing Name_EN values under Name.
            migrationBuilder.RenameColumn(
                name: "Name_EN",
                table: "ProviderTypes",
                newName: "Name");

            // The default is needed because the column is non-nullable and existing rows must
            // receive a value.
            migrationBuilder.AddColumn<bool>(
                name: "IsSupportActiveRouteSync",
                table: "ProviderTypes",
                type: "bit",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "HasActiveRouteSync",
                table: "Providers",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The added flags are removed before the original name columns are restored.
            migrationBuilder.DropColumn(
                name: "IsSupportActiveRouteSync",
                table: "ProviderTypes");

            migrationBuilder.DropColumn(
                name: "HasActiveRouteSync",
                table: "Providers");

            migrationBuilder.RenameColumn(
                name: "Name",
                table: "ProviderTypes",
                newName: "Name_EN");

            // Because Name_FA is non-null, each existing row gets the default below rather than
            // its earlier value.
            migrationBuilder.AddColumn<string>(
                name: "Name_FA",
                table: "ProviderTypes",
                type: "nvarchar(50)",
                nullable: false,
                defaultValue: "");
        }
    }
}
