/*
 * Creates the first local schema: four independent tables for users, downloaded books, user stats
 * and memberships, each keyed by an autoincrementing integer Id, and Down drops them again. String
 * columns are nullable except in UserMemberships, where every column is required. Decimal amounts
 * are kept in TEXT columns, so SQL comparisons or sorting on them compare text, not numbers.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace WeltaRia.Migrations
{
    /// <inheritdoc />
    public partial class InitialCreate : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The Sqlite:Autoincrement annotation makes Id an INTEGER PRIMARY KEY AUTOINCREMENT,
            // so ids of deleted rows are not reused. UserId is the server's id stored as text,
            // separate from the local Id.
            migrationBuilder.CreateTable(
                name: "Users",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    UserId = table.Column<string>(type: "TEXT", nullable: true),
                    Token = table.Column<string>(type: "TEXT", nullable: true),
                    Email = table.Column<string>(type: "TEXT", nullable: true),
                    Username = table.Column<string>(type: "TEXT", nullable: true),
                    FirstName = table.Column<string>(type: "TEXT", nullable: true),
                    LastName = table.Column<string>(type: "TEXT", nullable: true),
                    Phone = table.Column<string>(type: "TEXT", nullable: true),
                    Address = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_Users", x => x.Id));

            // BookId starts nullable; SetBookId makes it required.
            migrationBuilder.CreateTable(
                name: "Catalogs",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    BookId = table.Column<string>(type: "TEXT", nullable: true),
                    Bookfile = table.Column<string>(type: "TEXT", nullable: true),
                    Price = table.Column<string>(type: "TEXT", nullable: true),
                    Thumbnail = table.Column<string>(type: "TEXT", nullable: true),
                    Title = table.Column<string>(type: "TEXT", nullable: true),
                    ExpiryDate = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table => table.PrimaryKey("PK_Catalogs", x => x.Id));

            // All five stat columns are NOT NULL; EF writes 0 for any count or amount the entity
            // leaves unset.
            migrationBuilder.CreateTable(
                name: "UserStats",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    BookCount = table.Column<int>(type: "INTEGER", nullable: false),
                    BookCost = table.Column<decimal>(type: "TEXT", nullable: false),
                    MembershipCost = table.Column<decimal>(type: "TEXT", nullable: false),
                    ReferralBonus = table.Column<decimal>(type: "TEXT", nullable: false),
                    ReferralCount = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_UserStats", x => x.Id));

            // ExpiryDate is TEXT because AppDbContext converts the DateOnly to and from a string.
            // Being NOT NULL, like Discount and DeviceAccess, every membership row must carry a
            // value for it.
            migrationBuilder.CreateTable(
                name: "UserMemberships",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Discount = table.Column<decimal>(type: "TEXT", nullable: false),
                    DeviceAccess = table.Column<int>(type: "INTEGER", nullable: false),
                    ExpiryDate = table.Column<string>(type: "TEXT", nullable: false),
                    MembershipName = table.Column<string>(type: "TEXT", nullable: false),
                    MembershipId = table.Column<string>(type: "TEXT", nullable: false)
                },
                constraints: table => table.PrimaryKey("PK_UserMemberships", x => x.Id));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No table references another, so the drop order carries no constraint; each drop
            // removes the table together with its rows.
            migrationBuilder.DropTable(name: "Users");
            migrationBuilder.DropTable(name: "Catalogs");
            migrationBuilder.DropTable(name: "UserStats");
            migrationBuilder.DropTable(name: "UserMemberships");
        }
    }
}
