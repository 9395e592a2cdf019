/*
 * EF Core migration that adds a nullable LastTokenReceivedDateTime column to the Providers table
 * in Up and removes it in Down, so applying and then reverting leaves the schema unchanged.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Persistence.ApplicationDbContexts;

#nullable disable

namespace Persistence.Migrations
{
    [DbContext(typeof(MainDBContext))]
    [Migration("20260622142704_14050401-1756")]
    /// <inheritdoc />
    public partial class AddLastTokenReceivedDateTimeToProviders : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable lets existing Providers rows take NULL, so no default value is needed.
            migrationBuilder.AddColumn<DateTime>(
                name: "LastTokenReceivedDateTime",
                table: "Providers",
                type: "datetime",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up; any stored values in the column are lost.
            migrationBuilder.DropColumn(
                name: "LastTokenReceivedDateTime",
                table: "Providers");
        }
    }
}
