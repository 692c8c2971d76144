using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace WeltaRia.Tests
{
    public class StartTests
    {
        public StartTests() => Server.Start();

        [Fact]
        public void Start_MigratesFreshDatabaseStoresDeviceTokenAndShowsHome() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            var home = await App.Start();

            Assert.Equal("WeltaRia", home.Text);
            // A fresh database gets all four migrations, so adding a migration changes this count.
            Assert.Equal(4, home.Context.Database.GetAppliedMigrations().Count());
            Assert.Equal(1, await home.Context.DeviceTokens.CountAsync());
            Assert.Same(home.HomeContent, App.Page(home));
        });

        [Fact]
        public void SetBookId_RebuildKeepsCatalogRowsAndMakesBookIdRequired() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            using var context = new Data.AppDbContext();
            var migrator = context.GetService<IMigrator>();
            // The database is migrated only up to this step, rows are inserted with and without a
            // BookId, and then the rest is applied. The NULL becomes "", the row order is kept,
            // and afterwards a NULL BookId is rejected.
            await migrator.MigrateAsync("20240301000000_AddServerBookIdAndUpdateThumbnail");
            await context.Database.ExecuteSqlRawAsync("INSERT INTO Catalogs (BookId, Title) VALUES (NULL, 'old'), ('7', 'kept')");

            await migrator.MigrateAsync();

            var rows = await context.Catalogs.OrderBy(c => c.Id).ToListAsync();
            Assert.Equal(new[] { "", "7" }, rows.Select(r => r.BookId));
            Assert.Equal(new[] { "old", "kept" }, rows.Select(r => r.Title));
            await Assert.ThrowsAnyAsync<Exception>(() => context.Database.ExecuteSqlRawAsync("INSERT INTO Catalogs (BookId) VALUES (NULL)"));
        });

        [Fact]
        public void ClearDatabase_OnDatabaseWithoutTables_DoesNothing() => Ui.Run(async () =>
        {
            App.ResetDatabase();
            // A Home that was never started has no tables, and clearing them must neither throw
            // nor create any.
            var home = new Home();
            await Ui.Call(home, "ClearDatabaseAsync");
            Assert.Empty(home.Context.Database.GetAppliedMigrations());
        });
    }
}
