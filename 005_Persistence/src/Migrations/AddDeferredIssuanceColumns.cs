/*
 * Entity Framework Core migration that adds two deferred-issuance columns to
 * RequestFlightProposals in Up and drops them in Down, so the schema can be applied or rolled
 * back.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(MainDBContext))]
    [Migration("20260429100547_14050209-1335")]
    public partial class AddDeferredIssuanceColumns : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so rows that already exist get NULL and no default is needed.
            migrationBuilder.AddColumn<int>(
                name: "DeferredIssuanceTimeLimit",
                table: "RequestFlightProposals",
                type: "int",
                nullable: true);

            // Non-nullable, so the default of false fills existing rows as the column is added.
            migrationBuilder.AddColumn<bool>(
                name: "IsDeferredIssuance",
                table: "RequestFlightProposals",
                type: "bit",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored value in this column.
            migrationBuilder.DropColumn(
                name: "DeferredIssuanceTimeLimit",
                table: "RequestFlightProposals");

            // Rolling back also discards every stored flag in this column.
            migrationBuilder.DropColumn(
                name: "IsDeferredIssuance",
                table: "RequestFlightProposals");
        }
    }
}
