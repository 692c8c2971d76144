/*
 * Holds two EF Core services that AppDbContext swaps in for SQLite. The connection answers async
 * transaction and close calls by running the synchronous versions and returning completed tasks.
 * The migration generator turns each column change into a table rebuild. The table's full
 * definition comes from the running model; it is created under a temporary name, filled from the
 * old table and swapped in. Foreign-key enforcement stays off throughout, and the table's indexes
 * are recreated.
 */
using System.Data;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Microsoft.EntityFrameworkCore.Sqlite.Storage.Internal;
using Microsoft.EntityFrameworkCore.Storage;

#pragma warning disable EF1001
namespace WeltaRia.Data
{
    /// <summary>
    /// Under Mono the async transaction and close paths throw a TypeInitializationException
    /// (mono/mono#20996); the synchronous ones work, so the async calls run them.
    /// </summary>
    class MonoSqliteRelationalConnection : SqliteRelationalConnection
    {
        public MonoSqliteRelationalConnection(RelationalConnectionDependencies dependencies,
            IRawSqlCommandBuilder rawSqlCommandBuilder)
            : base(dependencies, rawSqlCommandBuilder)
        {
        }

        /// <summary>
        /// Blocks until the transaction starts; the cancellation token goes unused.
        /// </summary>
        public override Task<IDbContextTransaction> BeginTransactionAsync(IsolationLevel isolationLevel, CancellationToken cancellationToken = default)
            => Task.FromResult(BeginTransaction(isolationLevel));

        public override Task<bool> CloseAsync() => Task.FromResult(Close());
    }

    /// <summary>
    /// SQLite cannot alter a column, and EF Core 3.1 refuses to: the table is rebuilt from the
    /// model instead, as SQLite documents, keeping its rows.
    /// </summary>
    class RebuildingSqliteMigrationsSqlGenerator : SqliteMigrationsSqlGenerator
    {
        /// <summary>
        /// Diffing an empty model against the current one yields one CreateTableOperation per
        /// table, which gives the full table definition that the column alteration alone lacks.
        /// </summary>
        private readonly IMigrationsModelDiffer _differ;
        private readonly ICurrentDbContext _context;

        public RebuildingSqliteMigrationsSqlGenerator(MigrationsSqlGeneratorDependencies dependencies,
            IMigrationsAnnotationProvider migrationsAnnotations, IMigrationsModelDiffer differ, ICurrentDbContext context)
            : base(dependencies, migrationsAnnotations)
        {
            _differ = differ;
            _context = context;
        }

        protected override void Generate(AlterColumnOperation operation, IModel model, MigrationCommandListBuilder builder)
        {
            var target = _context.Context.Model;
            var operations = _differ.GetDifferences(null, target);
            // Single throws InvalidOperationException when the current model has no table of that
            // name.
            var create = operations.OfType<CreateTableOperation>().Single(t => t.Name == operation.Table);
            var helper = Dependencies.SqlGenerationHelper;
            string table = helper.DelimitIdentifier(operation.Table);
            string temp = "ef_temp_" + operation.Table;

            builder.AppendLine("PRAGMA foreign_keys = 0" + helper.StatementTerminator);
            builder.EndCommand(suppressTransaction: true);

            create.Name = temp;
            Generate(create, target, builder);

            var columns = create.Columns.Select(c => helper.DelimitIdentifier(c.Name)).ToList();
            // Each target column is read by name from the old table, so the old table must already
            // have all of them. If the altered column has a default, it is wrapped in IFNULL: a
            // default of 0 copies NULL rows as 0, so they pass a new NOT NULL.
            var sources = create.Columns.Select(c => c.Name == operation.Name && operation.DefaultValue != null
                ? $"IFNULL({helper.DelimitIdentifier(c.Name)}, {Dependencies.TypeMappingSource.GetMappingForValue(operation.DefaultValue).GenerateSqlLiteral(operation.DefaultValue)})"
                : helper.DelimitIdentifier(c.Name));
            builder.AppendLine($"INSERT INTO {helper.DelimitIdentifier(temp)} ({string.Join(", ", columns)}) SELECT {string.Join(", ", sources)} FROM {table}{helper.StatementTerminator}");
            builder.AppendLine($"DROP TABLE {table}{helper.StatementTerminator}");
            builder.AppendLine($"ALTER TABLE {helper.DelimitIdentifier(temp)} RENAME TO {table}{helper.StatementTerminator}");
            builder.EndCommand();

            // Dropping the old table dropped its indexes, so the model's indexes for this table
            // are recreated.
            foreach (var index in operations.OfType<CreateIndexOperation>().Where(i => i.Table == operation.Table))
                Generate(index, target, builder);

            builder.AppendLine("PRAGMA foreign_keys = 1" + helper.StatementTerminator);
            builder.EndCommand(suppressTransaction: true);
        }
    }
}
