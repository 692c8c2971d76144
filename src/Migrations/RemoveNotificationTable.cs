/*
 * Creates the DeviceTokens table, with one row per token: an autoincrement integer key and a GUID
 * stored as TEXT. Down drops the table together with its tokens.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace WeltaRia.Migrations
{
    /// <inheritdoc />
    public partial class RemoveNotificationTable : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.CreateTable(
                name: "DeviceTokens",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Token = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Only Id is a key. Token has no unique constraint, and the readers in Home
                    // use just the first row.
                    table.PrimaryKey("PK_DeviceTokens", x => x.Id);
                });
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropTable(
                name: "DeviceTokens");
        }
    }
}
