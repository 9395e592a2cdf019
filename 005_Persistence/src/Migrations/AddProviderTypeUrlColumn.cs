/*
 * Adds a nullable varchar(200) URL column to ProviderTypes on Up and drops it on Down, which
 * discards any URLs stored in it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    public partial class AddProviderTypeUrlColumn : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows already in ProviderTypes take NULL and no default value is needed.
            migrationBuilder.AddColumn<string>(
                name: "URL",
                table: "ProviderTypes",
                type: "varchar(200)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "URL",
                table: "ProviderTypes");
        }
    }
}
