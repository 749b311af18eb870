/*
 * Builds one policy, application and API in memory and prints the validation errors for a second
 * API record that has no path. It then saves the first API into an in-memory SQLite database and
 * reads it back, with its application and policy, through a second context.
 */
using System.ComponentModel.DataAnnotations;
using GALREVAN.APIGateway.Admin.Infrastructure.Context.AM;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;

// The in-memory database lasts only while this connection stays open, so both contexts below are
// given the same open connection.
using var connection = new SqliteConnection("Data Source=:memory:");
connection.Open();

// InitCreate returns the record it stamps, so it can be chained on the object initializer.
var policy = new AmPolicy { Name = "gold", RatelimitEnabled = true, RatelimitLimit = 100 }.InitCreate();
var application = new AmApplication { Name = "shop", BasePath = "/shop", Policy = policy }.InitCreate();
var api = new AmApi { Name = "orders", SEQCODE = "A1", Path = "/orders", HTTPMethod = "GET", Application = application }.InitCreate();

var incomplete = new AmApi { Name = "refunds", SEQCODE = "A2", HTTPMethod = "POST", Application = application };
var errors = new List<ValidationResult>();
// Passing true checks every validation attribute on the properties, not only Required. This record
// is only validated and is never added to a context.
Validator.TryValidateObject(incomplete, new ValidationContext(incomplete), errors, true);
foreach (var error in errors)
    Console.WriteLine($"not stored: {error.ErrorMessage}");

using (var db = new CatalogueDb(connection))
{
    db.Database.EnsureCreated();
    // Adding only the API also inserts its application and policy, because EF Core adds every new
    // entity it can reach through navigations.
    db.Apis.Add(api);
    db.SaveChanges();
}

// A fresh context tracks nothing, so this query reads rows from the database, and Include with
// ThenInclude loads the application and its policy.
using (var db = new CatalogueDb(connection))
{
    foreach (var stored in db.Apis.Include(a => a.Application).ThenInclude(a => a.Policy))
        Console.WriteLine($"{stored.HTTPMethod} {stored.Application.BasePath}{stored.Path} ({stored.Name}): application {stored.Application.Name}, "
            + $"state {stored.Application.State}, policy {stored.Application.Policy.Name} limit {stored.Application.Policy.RatelimitLimit}, created {stored.CreatedOnDate:u}");
}

/// <summary>
/// Only Apis is declared, yet EF Core still maps the application and policy types because they are
/// reached through navigations.
/// </summary>
class CatalogueDb(SqliteConnection connection) : DbContext
{
    public DbSet<AmApi> Apis { get; set; }

    protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite(connection);
}
