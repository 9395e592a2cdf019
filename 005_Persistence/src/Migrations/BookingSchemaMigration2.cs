/*
 * Changes BaggageWeight and BaggagePiece in RequestFlightProposalGroupDetailBaggages from
 * varchar(10) text to float and int on Up, and back to varchar(10) on Down. Both columns stay
 * non-nullable in each direction.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Persistence.Migrations
{
    public partial class BookingSchemaMigration2 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // SQL Server converts the existing text in place, so this step succeeds only if every
            // stored BaggageWeight parses as a number. BaggagePiece below has the same need for
            // whole numbers.
            migrationBuilder.AlterColumn<double>(
                name: "BaggageWeight",
                table: "RequestFlightProposalGroupDetailBaggages",
                type: "float",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "varchar(10)");

            migrationBuilder.AlterColumn<int>(
                name: "BaggagePiece",
                table: "RequestFlightProposalGroupDetailBaggages",
                type: "int",
                nullable: false,
                oldClrType: typeof(string),
                oldType: "varchar(10)");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Going back turns numbers into text, and a float whose text form is longer than ten
            // characters may not fit in varchar(10).
            migrationBuilder.AlterColumn<string>(
                name: "BaggageWeight",
                table: "RequestFlightProposalGroupDetailBaggages",
                type: "varchar(10)",
                nullable: false,
                oldClrType: typeof(double),
                oldType: "float");

            migrationBuilder.AlterColumn<string>(
                name: "BaggagePiece",
                table: "RequestFlightProposalGroupDetailBaggages",
                type: "varchar(10)",
                nullable: false,
                oldClrType: typeof(int),
                oldType: "int");
        }
    }
}
