/*
 * Adds an optional calendar-type reference to users: Up creates a lookup table of calendar types,
 * a nullable Users column pointing at it, an index and a foreign key, and Down removes them in
 * reverse dependency order.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(MainDBContext))]
    [Migration("20260331064225_14050111-1012")]
    public partial class AddCalendarTypeTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable so existing Users rows stay valid with NULL, since no calendar types exist
            // yet when the column is added.
            migrationBuilder.AddColumn<int>(
                name: "CalendarTypeId",
                table: "Users",
                type: "int",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "CalendarTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(50)", nullable: false)
                },
                constraints: table =>
                {
                    // The foreign key added below targets this key, so the table must exist before
                    // that constraint.
                    table.PrimaryKey("PK_CalendarTypes", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Users_CalendarTypeId",
                table: "Users",
                column: "CalendarTypeId");

            // Restrict makes deleting a calendar type fail while any user still references it.
            migrationBuilder.AddForeignKey(
                name: "FK_Users_CalendarTypes_CalendarTypeId",
                table: "Users",
                column: "CalendarTypeId",
                principalTable: "CalendarTypes",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The constraint goes first, because CalendarTypes cannot be dropped while Users still
            // references it.
            migrationBuilder.DropForeignKey(
                name: "FK_Users_CalendarTypes_CalendarTypeId",
                table: "Users");

            migrationBuilder.DropTable(
                name: "CalendarTypes");

            migrationBuilder.DropIndex(
                name: "IX_Users_CalendarTypeId",
                table: "Users");

            // Dropping the column discards every user's stored calendar type.
            migrationBuilder.DropColumn(
                name: "CalendarTypeId",
                table: "Users");
        }
    }
}
