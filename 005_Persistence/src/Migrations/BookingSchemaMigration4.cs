using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    [DbContext(typeof(MainDBContext))]
    [Migration("20260526110411_14050305-1433")]
    public partial class BookingSchemaMigration4 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because a default is given, EF Core fills existing NULL URLs with it before making
            // the column NOT NULL. Any stored URL longer than 200 characters makes the ALTER fail.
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

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rows filled with the default keep that value here and do not become NULL again.
            migrationBuilder.AlterColumn<string>(
                name: "URL",
                table: "Providers",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "varchar(200)");
        }
    }
}
