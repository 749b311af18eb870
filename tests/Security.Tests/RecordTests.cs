/*
 * Tests the admin catalogue records: their creation and update stamps, data annotation validation,
 * and round trips through an in-memory SQLite database. Each round-trip test writes with one
 * TestDb context and reads with a second on the same connection, so the assertions see stored rows
 * rather than tracked instances. Several assertions check the values a record gets for fields that
 * were left unset. The link-row test checks that rows holding only ids load the records those ids
 * name.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Reflection;
using System.Text.Json;
using GALREVAN.APIGateway.Admin.Infrastructure;
using GALREVAN.APIGateway.Admin.Infrastructure.Context.AM;
using Microsoft.EntityFrameworkCore;
using Ocelot.Configuration.File;
using Xunit;

namespace Security.Tests
{
    public class RecordTests
    {
        [Fact]
        public void InitCreateStampsBothDatesAlikeAndInitUpdateMovesOnlyTheLastModified()
        {
            // The clock is read before the call so that the stamp can be bounded between two
            // readings.
            var before = DateTimeOffset.Now;
            var record = new AmApi();
            AmApi created = record.InitCreate();
            // Same instance: InitCreate changes the record it is called on and returns that
            // record.
            Assert.Same(record, created);
            Assert.Equal(created.CreatedOnDate, created.LastModifiedOnDate);
            Assert.InRange(created.CreatedOnDate, before, DateTimeOffset.Now);

            var createdOn = created.CreatedOnDate;
            // The pause makes the update stamp later than the creation stamp, so both cannot fall
            // in the same clock tick and the strict check below holds.
            Thread.Sleep(10);
            AmApi updated = created.InitUpdate();
            Assert.Same(record, updated);
            Assert.Equal(createdOn, updated.CreatedOnDate);
            Assert.True(updated.LastModifiedOnDate > createdOn);
        }

        [Fact]
        public void ValidatorNamesTheMissingRequiredFieldAndPassesACompleteRecord()
        {
            // With Email left empty, the test expects exactly one result, and that result's only
            // member name is Email.
            var subscriber = new AmSubscriber { Name = "ann", Email = "" };
            var results = new List<ValidationResult>();
            Assert.False(Validator.TryValidateObject(subscriber, new ValidationContext(subscriber), results, true));
            Assert.Equal("Email", Assert.Single(Assert.Single(results).MemberNames));

            subscriber.Email = "ann@example.org";
            // A null results list is accepted when only the pass or fail answer is needed.
            Assert.True(Validator.TryValidateObject(subscriber, new ValidationContext(subscriber), null, true));
        }

        [Fact]
        public void StoresAndLoadsTheCatalogueInItsTables()
        {
            // Each test opens its own connection, so its in-memory database starts empty and is
            // discarded when the connection is disposed.
            using var connection = TestDb.Open();
            // The advanced configuration goes into a string column as JSON, so it is serialized
            // here and deserialized after the reload.
            var advanced = new ApiAdvancedConfigModel
            {
                RequestIdKey = "X-Request-Id",
                AddHeadersToRequest = new Dictionary<string, string> { ["X-Tenant"] = "shop" },
                LoadBalancerOptions = new FileLoadBalancerOptions { Type = "RoundRobin", Key = "orders", Expiry = 60 },
            };
            using (var db = new TestDb(connection))
            {
                // The policy is never added directly; it is saved because the application, reached
                // from the API, references it.
                var application = new AmApplication { Name = "shop", BasePath = "/shop", Policy = new AmPolicy { Name = "gold", RatelimitLimit = 100 } };
                // The parent category inside the child's initializer is inserted through the
                // navigation along with the child.
                db.AddRange(
                    new AmApi
                    {
                        Name = "orders", SEQCODE = "A1", Path = "/orders", HTTPMethod = "GET", Application = application,
                        ApiAdvancedConfig = JsonSerializer.Serialize(advanced),
                        ServiceAuthorization = "{\"Token\":\"t0\",\"Request\":{\"Path\":\"/token\"}}",
                    },
                    new AmCategory { Name = "child", Level = 2, Parent = new AmCategory { Name = "root" } },
                    new AmToken { Name = "key", Token = "abc", SecretKey = "s3cret" },
                    new AmSubscriber { Name = "ann", Email = "ann@example.org" },
                    new AmSubscriberCollection { appname = "shop" },
                    new AmGlobalConfig { LoadBalancerType = "RoundRobin" });
                db.SaveChanges();
            }

            using (var db = new TestDb(connection))
            {
                // Every entity type in the model, including types reached only through
                // navigations, must map to the table its Table attribute names.
                foreach (var type in db.Model.GetEntityTypes())
                    Assert.Equal(type.ClrType.GetCustomAttribute<TableAttribute>().Name, type.GetTableName());

                var api = db.Apis.Include(a => a.Application).ThenInclude(a => a.Policy).Single();
                // State was never set on the application, so this checks the value it gets by
                // default.
                Assert.Equal(ApplicationState.DEPLOYED, api.Application.State);
                Assert.Equal(100, api.Application.Policy.RatelimitLimit);
                var config = JsonSerializer.Deserialize<ApiAdvancedConfigModel>(api.ApiAdvancedConfig);
                Assert.Equal("shop", config.AddHeadersToRequest["X-Tenant"]);
                Assert.Equal(60, config.LoadBalancerOptions.Expiry);
                // The stored JSON sets only Token and Request.Path, so the expected Basic, GET and
                // data values are what deserialization leaves in the members that were not set.
                var authorization = JsonSerializer.Deserialize<ApiServiceAuthorizationModel>(api.ServiceAuthorization);
                Assert.Equal(("Basic", "t0", "/token", "GET", "data"),
                    (authorization.Type, authorization.Token, authorization.Request.Path, authorization.Request.Method, authorization.Request.TokenResponseProp));

                var child = db.Categories.Include(c => c.Parent).Single(c => c.Name == "child");
                // The root category was given no Level, so 1 is the level it gets when unset.
                Assert.Equal(("root", 1), (child.Parent.Name, child.Parent.Level));
                var token = db.Tokens.Single();
                // Duration and Enabled were not set on the token either; 432000 and true are the
                // values a new token starts with.
                Assert.Equal((432000, true), (token.Duration, token.Enabled));
                Assert.Equal("ann", db.Subscribers.Single().Name);
                Assert.Equal("shop", db.SubscriberCollections.Single().appname);
                Assert.Equal("RoundRobin", db.GlobalConfigs.Single().LoadBalancerType);
            }
        }

        [Fact]
        public void LinkRowsLoadTheRecordsTheirIdsName()
        {
            using var connection = TestDb.Open();
            var application = new AmApplication { Name = "shop", BasePath = "/shop" };
            var api = new AmApi { Name = "orders", SEQCODE = "A1", Path = "/orders", HTTPMethod = "GET", Application = application };
            var category = new AmCategory { Name = "retail" };
            var subscriber = new AmSubscriber { Name = "ann", Email = "ann@example.org" };
            var token = new AmToken { Name = "key", Token = "abc", SecretKey = "s3cret" };
            using (var db = new TestDb(connection))
            {
                // The records are added before the link rows are built, so that the ids read below
                // refer to entities this context tracks and saves in the same SaveChanges.
                db.AddRange(api, category, subscriber, token);
                db.AddRange(
                    new AmCategoryMapApplication { ApplicationId = application.Id, CategoryId = category.Id },
                    new AmSubscriberMapApplication { ApplicationId = application.Id, SubscriberId = subscriber.Id, TokenId = token.Id },
                    new AmSubscriberMapApi { ApiId = api.Id, SubscriberId = subscriber.Id, TokenId = token.Id });
                db.SaveChanges();
            }

            using (var db = new TestDb(connection))
            {
                // Each link row has to resolve its navigations from the ids alone. The
                // null-conditional access turns a missing navigation into a failed comparison
                // instead of an exception.
                var toCategory = db.CategoryMapApplications.Include(m => m.AmApplication).Include(m => m.AmCategory).Single();
                Assert.Equal((application.Id, category.Id), (toCategory.AmApplication?.Id, toCategory.AmCategory?.Id));
                var toApplication = db.SubscriberMapApplications.Include(m => m.AmApplication).Include(m => m.AmSubscriber).Include(m => m.AmToken).Single();
                Assert.Equal((application.Id, subscriber.Id, token.Id), (toApplication.AmApplication?.Id, toApplication.AmSubscriber?.Id, toApplication.AmToken?.Id));
                // On this link row, the AmApplication navigation is expected to load the API, so
                // its Id is compared with api.Id.
                var toApi = db.SubscriberMapApis.Include(m => m.AmApplication).Include(m => m.AmSubscriber).Include(m => m.AmToken).Single();
                Assert.Equal((api.Id, subscriber.Id, token.Id), (toApi.AmApplication?.Id, toApi.AmSubscriber?.Id, toApi.AmToken?.Id));
            }
        }
    }
}
