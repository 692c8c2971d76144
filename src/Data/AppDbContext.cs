/*
 * Defines the local SQLite cache through EF Core. The connection is set up on first use with two
 * replaced services: one runs transactions and closes synchronously, and one rebuilds tables on
 * column changes. A keyless type lets raw SQL return single text values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Sqlite.Storage.Internal;

namespace WeltaRia.Data
{
    /// <summary>
    /// The local cache: the signed-in user, their stats, membership and purchased books, and this
    /// device's token, in a SQLite file under LocalApplicationData\WeltaRia.
    /// </summary>
    class AppDbContext : DbContext
    {
        public DbSet<Model.User> Users { get; set; }
        public DbSet<Model.Catalogs> Catalogs { get; set; }
        public DbSet<Model.UserStat> UserStats { get; set; }
        public DbSet<Model.UserMembership> UserMemberships { get; set; }
        public DbSet<Model.DeviceToken> DeviceTokens { get; set; }

        public static string DatabasePath => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WeltaRia", "weltaria.db");

#pragma warning disable EF1001
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // SQLite creates the database file but not missing folders, so the WeltaRia folder is
            // made first; the call does nothing when the folder exists.
            Directory.CreateDirectory(Path.GetDirectoryName(DatabasePath));
            optionsBuilder.UseSqlite($"Data Source={DatabasePath};Foreign Keys=True")
                .ReplaceService<ISqliteRelationalConnection, MonoSqliteRelationalConnection>()
                .ReplaceService<IMigrationsSqlGenerator, RebuildingSqliteMigrationsSqlGenerator>();
        }
#pragma warning restore EF1001

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // ExpiryDate round-trips as text: it is written with ToString and read back with
            // DateOnly.Parse.
            modelBuilder.Entity<Model.UserMembership>().Property(m => m.ExpiryDate)
                .HasConversion(d => d.ToString(), s => DateOnly.Parse(s));
            // Mapping the keyless type to a view keeps migrations from creating a table for it.
            modelBuilder.Entity<QueryValue>().HasNoKey().ToView(nameof(QueryValue));
        }
    }

    /// <summary>
    /// One text column of a raw query, read through Set&lt;QueryValue&gt;().FromSqlInterpolated.
    /// </summary>
    class QueryValue
    {
        public string? Value { get; set; }
    }
}
