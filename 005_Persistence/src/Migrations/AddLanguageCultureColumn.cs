/*
 * Adds a nullable Culture column to the Languages table when applied and drops it when rolled
 * back, matching the nvarchar(200) Culture property in the target model.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(MainDBContext))]
    [Migration("20260331090014_14050111-1239")]
    public partial class AddLanguageCultureColumn : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Being nullable, existing language rows need no default value.
            migrationBuilder.AddColumn<string>(
                name: "Culture",
                table: "Languages",
                type: "nvarchar(200)",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every Culture value stored since the column was added.
            migrationBuilder.DropColumn(
                name: "Culture",
                table: "Languages");
        }
    }
}
