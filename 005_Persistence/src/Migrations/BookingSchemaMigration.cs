/*
 * Adds a non-nullable int column named Inx to two origin-destination tables when the migration is
 * applied, and drops both columns when it is reverted. Entity Framework Core runs Up on update and
 * Down on rollback, and the attributes bind the migration to MainDBContext.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    [DbContext(typeof(MainDBContext))]
    [Migration("20260312172527_14041221-2055")]
    public partial class BookingSchemaMigration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing rows receive 0, since a non-nullable column added to a populated table
            // needs a default value.
            migrationBuilder.AddColumn<int>(
                name: "Inx",
                table: "FlightSearchOutputRuleOriginDestinations",
                type: "int",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "Inx",
                table: "FlightFareRuleOriginDestinations",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any Inx values stored since Up ran.
            migrationBuilder.DropColumn(
                name: "Inx",
                table: "FlightSearchOutputRuleOriginDestinations");

            migrationBuilder.DropColumn(
                name: "Inx",
                table: "FlightFareRuleOriginDestinations");
        }
    }
}
