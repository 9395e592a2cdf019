/*
 * Adds a required integer column Inx to the FlightSearchRuleOriginDestinations table when applied,
 * and removes it again on rollback.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    public partial class AddFlightSearchRuleOriginDestinationInx : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so existing rows need a value; the default of 0 fills
            // them.
            migrationBuilder.AddColumn<int>(
                name: "Inx",
                table: "FlightSearchRuleOriginDestinations",
                type: "int",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any stored Inx values, and reapplying Up brings them
            // back as 0.
            migrationBuilder.DropColumn(
                name: "Inx",
                table: "FlightSearchRuleOriginDestinations");
        }
    }
}
