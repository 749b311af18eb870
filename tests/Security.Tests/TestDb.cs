/*
 * Test database context that maps every catalogue record onto a single in-memory SQLite connection
 * supplied by the caller. Open creates that connection, builds the schema through a short-lived
 * context and returns the connection still open. Tests pass it to further TestDb instances, so
 * that their writes and reads reach the same database.
 */
using GALREVAN.APIGateway.Admin.Infrastructure;
using GALREVAN.APIGateway.Admin.Infrastructure.Context.AM;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

namespace Security.Tests
{
    /// <summary>
    /// The caller's part: every record registered on one open in-memory SQLite connection.
    /// </summary>
    public class TestDb : DbContext
    {
        /// <summary>
        /// The caller owns the connection; the context uses it without opening or closing it, so
        /// disposing the context leaves the database alive.
        /// </summary>
        private readonly SqliteConnection connection;

        public TestDb(SqliteConnection connection) { this.connection = connection; }

        public DbSet<AmApplication> Applications { get; set; }
        public DbSet<AmApi> Apis { get; set; }
        public DbSet<AmPolicy> Policies { get; set; }
        public DbSet<AmCategory> Categories { get; set; }
        public DbSet<AmSubscriber> Subscribers { get; set; }
        public DbSet<AmToken> Tokens { get; set; }
        public DbSet<AmSubscriberCollection> SubscriberCollections { get; set; }
        public DbSet<AmCategoryMapApplication> CategoryMapApplications { get; set; }
        public DbSet<AmSubscriberMapApplication> SubscriberMapApplications { get; set; }
        public DbSet<AmSubscriberMapApi> SubscriberMapApis { get; set; }
        public DbSet<AmGlobalConfig> GlobalConfigs { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite(connection);

        public static SqliteConnection Open()
        {
            var connection = new SqliteConnection("Data Source=:memory:");
            connection.Open();
            // The schema has to exist before any test context queries it, and disposing this
            // context keeps the connection, and so the database, open.
            using (var db = new TestDb(connection)) db.Database.EnsureCreated();
            // The caller disposes the returned connection, which discards the in-memory database
            // and its rows.
            return connection;
        }
    }
}
