/*
 * Adds an optional link from each client credit to a new client credit type lookup table. Up adds
 * the column, creates the table, indexes the column and then adds the foreign key. Down undoes
 * these steps, starting with the foreign key.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(Persistence.ApplicationDbContexts.MainDBContext))]
    [Migration("20260310101043_14041219-1335")]
    public partial class AddClientCreditType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing ClientCredits rows get null here and need no default or
            // backfill before the foreign key is added.
            migrationBuilder.AddColumn<int>(
                name: "ClientCreditTypeId",
                table: "ClientCredits",
                type: "int",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "ClientCreditTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false),
                    Description = table.Column<string>(type: "varchar(30)", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ClientCreditTypes", x => x.Id);
                });

            // Indexes the new column, which the foreign key below references.
            migrationBuilder.CreateIndex(
                name: "IX_ClientCredits_ClientCreditTypeId",
                table: "ClientCredits",
                column: "ClientCreditTypeId");

            // Restrict blocks deleting a type while any credit row still references it.
            migrationBuilder.AddForeignKey(
                name: "FK_ClientCredits_ClientCreditTypes_ClientCreditTypeId",
                table: "ClientCredits",
                column: "ClientCreditTypeId",
                principalTable: "ClientCreditTypes",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Must run before DropTable, because the constraint still references
            // ClientCreditTypes.
            migrationBuilder.DropForeignKey(
                name: "FK_ClientCredits_ClientCreditTypes_ClientCreditTypeId",
                table: "ClientCredits");

            migrationBuilder.DropTable(
                name: "ClientCreditTypes");

            migrationBuilder.DropIndex(
                name: "IX_ClientCredits_ClientCreditTypeId",
                table: "ClientCredits");

            // Any type links stored in this column are lost on rollback.
            migrationBuilder.DropColumn(
                name: "ClientCreditTypeId",
                table: "ClientCredits");
        }
    }
}
