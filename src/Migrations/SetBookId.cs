/*
 * Makes Catalogs.BookId a required column with an empty-string default. This matches
 * SaveBookAsync, which stores "" when a book has no id. Down makes the column nullable again and
 * removes the default.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace WeltaRia.Migrations
{
    /// <inheritdoc />
    public partial class SetBookId : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<string>(
                name: "BookId",
                table: "Catalogs",
                type: "TEXT",
                nullable: false,
                defaultValue: "",
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldNullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<string>(
                name: "BookId",
                table: "Catalogs",
                type: "TEXT",
                nullable: true,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldDefaultValue: "");
        }
    }
}
