/*
 * Reshapes the RequestPassengerCoupons table. Up drops the foreign key and index on the
 * proposal-group column, renames that column to a route number, and makes the coupon status type
 * optional. Down undoes these steps in reverse order, restoring the old column name before
 * recreating the index and key that refer to it.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(MainDBContext))]
    [Migration("20260202120926_14041113-1539")]
    public partial class BookingsSchemaMigration : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The key is dropped before the index and the rename because it ties this column to
            // Ids in RequestFlightProposalGroups. Afterwards the column holds plain integers with
            // no enforced link.
            migrationBuilder.DropForeignKey(
                name: "FK_RequestPassengerCoupons_RequestFlightProposalGroups_RequestFlightProposalGroupId",
                table: "RequestPassengerCoupons");

            migrationBuilder.DropIndex(
                name: "IX_RequestPassengerCoupons_RequestFlightProposalGroupId",
                table: "RequestPassengerCoupons");

            // Only the name changes, so existing rows keep their former group Ids under the new
            // column name.
            migrationBuilder.RenameColumn(
                name: "RequestFlightProposalGroupId",
                table: "RequestPassengerCoupons",
                newName: "RequestFlightProposalGroupRouteNo");

            // After this step, rows may store null for the status type.
            migrationBuilder.AlterColumn<int>(
                name: "RequestCouponStatusTypeId",
                table: "RequestPassengerCoupons",
                type: "int",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "int");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.RenameColumn(
                name: "RequestFlightProposalGroupRouteNo",
                table: "RequestPassengerCoupons",
                newName: "RequestFlightProposalGroupId");

            // Rows that hold null after Up can't satisfy the not-null rule, so the default of 0
            // gives the column a value to use for them.
            migrationBuilder.AlterColumn<int>(
                name: "RequestCouponStatusTypeId",
                table: "RequestPassengerCoupons",
                type: "int",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(int),
                oldType: "int",
                oldNullable: true);

            // This runs after the rename back because both the index and the key refer to the old
            // column name.
            migrationBuilder.CreateIndex(
                name: "IX_RequestPassengerCoupons_RequestFlightProposalGroupId",
                table: "RequestPassengerCoupons",
                column: "RequestFlightProposalGroupId");

            // Adding the key fails if any row's value, such as a route number stored after Up, has
            // no matching Id in RequestFlightProposalGroups.
            migrationBuilder.AddForeignKey(
                name: "FK_RequestPassengerCoupons_RequestFlightProposalGroups_RequestFlightProposalGroupId",
                table: "RequestPassengerCoupons",
                column: "RequestFlightProposalGroupId",
                principalTable: "RequestFlightProposalGroups",
                principalColumn: "Id",
                onDelete: ReferentialAction.Restrict);
        }
    }
}
