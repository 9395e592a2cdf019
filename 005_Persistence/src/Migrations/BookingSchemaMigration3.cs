/*
 * Renames two columns of the RequestFlightProposals table in an Entity Framework Core migration,
 * and Down restores the earlier names so the schema can be rolled back.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Persistence.ApplicationDbContexts;

namespace Persistence.Migrations
{
    [DbContext(typeof(MainDBContext))]
    [Migration("20260525155814_14050304-1928")]
    public partial class BookingSchemaMigration3 : Migration
    {
        /// <summary>
        /// Renaming keeps the existing row values in place, unlike dropping the columns and adding
        /// new ones.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "IsDeferredIssuance",
                table: "RequestFlightProposals",
                newName: "IsPendingIssuance");

            migrationBuilder.RenameColumn(
                name: "DeferredIssuanceTimeLimit",
                table: "RequestFlightProposals",
                newName: "PendingIssuanceMaxWait");
        }

        /// <summary>
        /// Each rename here reverses one in Up, starting from the name Up produced, so running Up
        /// then Down leaves the original column names.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "PendingIssuanceMaxWait",
                table: "RequestFlightProposals",
                newName: "DeferredIssuanceTimeLimit");

            migrationBuilder.RenameColumn(
                name: "IsPendingIssuance",
                table: "RequestFlightProposals",
                newName: "IsDeferredIssuance");
        }
    }
}
