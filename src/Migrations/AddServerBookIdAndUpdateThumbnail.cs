/*
 * Adds a nullable TEXT column ServerBookId to Catalogs, so existing rows get NULL in it. Down
 * drops the column and whatever values it held.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace WeltaRia.Migrations
{
    /// <inheritdoc />
    public partial class AddServerBookIdAndUpdateThumbnail : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "ServerBookId",
                table: "Catalogs",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "ServerBookId",
                table: "Catalogs");
        }
    }
}
