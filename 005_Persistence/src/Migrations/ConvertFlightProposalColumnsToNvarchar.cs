using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    [DbContext(typeof(MainDBContext))]
    [Migration("20260524102122_14050303-1350")]
    public partial class ConvertFlightProposalColumnsToNvarchar : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Up narrows each column from nvarchar to varchar. Characters that the collation's
            // code page cannot hold are stored as substitutes, and Down cannot bring them back.
            // Lengths stay the same except for the two reference columns below.
            migrationBuilder.AlterColumn<string>(
                name: "System",
                table: "RequestFlightProposals",
                type: "varchar(20)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(20)",
                oldNullable: true);

            // Route keeps its length of 200; only the storage type changes.
            migrationBuilder.AlterColumn<string>(
                name: "Route",
                table: "RequestFlightProposals",
                type: "varchar(200)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(200)",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "RefundMethod",
                table: "RequestFlightProposals",
                type: "varchar(50)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(50)",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "MarketingAirline",
                table: "RequestFlightProposals",
                type: "varchar(20)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(20)",
                oldNullable: true);

            // This goes from nvarchar(max) to varchar(6000). Any stored value longer than 6000
            // characters makes the ALTER fail with a truncation error.
            migrationBuilder.AlterColumn<string>(
                name: "FlightProposalReferenceEx",
                table: "RequestFlightProposals",
                type: "varchar(6000)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);

            // The same rule applies here with a 1000-character bound, much tighter than
            // FlightProposalReferenceEx.
            migrationBuilder.AlterColumn<string>(
                name: "FlightProposalReference",
                table: "RequestFlightProposals",
                type: "varchar(1000)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "nvarchar(max)",
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down only widens, back to nvarchar with the same lengths, so it cannot fail on
            // length. Only the two reference columns return to nvarchar(max).
            migrationBuilder.AlterColumn<string>(
                name: "System",
                table: "RequestFlightProposals",
                type: "nvarchar(20)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "varchar(20)",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "Route",
                table: "RequestFlightProposals",
                type: "nvarchar(200)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "varchar(200)",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "RefundMethod",
                table: "RequestFlightProposals",
                type: "nvarchar(50)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "varchar(50)",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "MarketingAirline",
                table: "RequestFlightProposals",
                type: "nvarchar(20)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "varchar(20)",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "FlightProposalReferenceEx",
                table: "RequestFlightProposals",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "varchar(6000)",
                oldNullable: true);

            migrationBuilder.AlterColumn<string>(
                name: "FlightProposalReference",
                table: "RequestFlightProposals",
                type: "nvarchar(max)",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "varchar(1000)",
                oldNullable: true);
        }
    }
}
