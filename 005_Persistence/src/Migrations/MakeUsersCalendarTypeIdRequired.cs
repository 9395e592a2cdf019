/*
 * Makes the Users table's CalendarTypeId a required int column, matching the target model in the
 * designer part of this class; Up applies the change and Down makes the column nullable again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    public partial class MakeUsersCalendarTypeIdRequired : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 0 gives a value to rows that have no CalendarTypeId, since the column
            // may no longer hold NULL.
            migrationBuilder.AlterColumn<int>(
                name: "CalendarTypeId",
                table: "Users",
                type: "int",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only nullability is reverted; values written while the column was required stay as
            // they are.
            migrationBuilder.AlterColumn<int>(
                name: "CalendarTypeId",
                table: "Users",
                type: "int",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int");
        }
    }
}
