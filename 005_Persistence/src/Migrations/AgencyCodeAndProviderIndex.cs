/*
 * Up renames the Providers column Agency to AgencyCode, turns URL from a required varchar(200)
 * into a nullable nvarchar(max), and adds a unique index on Name; Down undoes each of these steps.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace Persistence.Migrations
{
    /// <inheritdoc />
    public partial class AgencyCodeAndProviderIndex : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A rename keeps the stored values, where dropping and re-adding the column would lose
            // them.
            migrationBuilder.RenameColumn(
                name: "Agency",
                table: "Providers",
                newName: "AgencyCode");

            migrationBuilder.AlterColumn<string>(
                name: "URL",
                table: "Providers",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "varchar(200)");

            // Creating this index fails if two existing providers share a Name.
            migrationBuilder.CreateIndex(
                name: "IX_Providers_Name",
                table: "Providers",
                column: "Name",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_Providers_Name",
                table: "Providers");

            migrationBuilder.RenameColumn(
                name: "AgencyCode",
                table: "Providers",
                newName: "Agency");

            // Rows with a null URL need the empty-string default to become non-null again. URLs
            // over 200 characters make this step fail.
            migrationBuilder.AlterColumn<string>(
                name: "URL",
                table: "Providers",
                type: "varchar(200)",
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);
        }
    }
}
