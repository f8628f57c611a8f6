/*
 * Covers the site-level repositories, each test on its own fresh database. The areas are ads
 * filtered by their active flag, categories, configs updated as a batch, customers found by a
 * string key, extension domains in date order and domain orders by product. Where a change must be
 * shown to persist, it is checked through a later context. The result then comes from what Save
 * wrote, not from objects an earlier context still holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.Repository;
using Xunit;

namespace MireTec.DAL.Tests
{
    public class SiteStoreTests
    {
        [Fact]
        public void Ads_GetAdsLeavesOutInactive_AndChangesTakeEffectOnSave()
        {
            string cs = TestDatabase.Create();
            // Three ads cover the cases of the active flag: true, false and left unset. Only the
            // true one is expected from GetAds.
            Ad on = new Ad { Title = "on", Active = true };
            Ad off = new Ad { Title = "off", Active = false };
            using (AdRepository ads = new AdRepository(new MireTecEntities(cs)))
            {
                ads.InsertAd(on);
                ads.InsertAd(off);
                ads.InsertAd(new Ad { Title = "unset" });
                ads.Save();
                Assert.Equal(new[] { "on" }, ads.GetAds().Select(a => a.Title));
            }
            using (AdRepository ads = new AdRepository(new MireTecEntities(cs)))
            {
                // The ad is loaded by id in this context rather than reused, so UpdateAd receives
                // an entity this context already tracks, unlike the detached updates in the
                // round-trip tests.
                Ad ad = ads.GetAdByID(off.Id);
                ad.Active = true;
                ads.UpdateAd(ad);
                // on.Id is valid here because the first Save assigned it.
                ads.DeleteAd(on.Id);
                ads.Save();
            }
            using (AdRepository ads = new AdRepository(new MireTecEntities(cs)))
            {
                // Turning the flag on makes the formerly hidden ad visible, and the delete removes
                // the other, so only the former inactive ad is listed.
                Assert.Equal(new[] { "off" }, ads.GetAds().Select(a => a.Title));
                // Looking up a deleted id is expected to give null rather than throw.
                Assert.Null(ads.GetAdByID(on.Id));
            }
        }

        [Fact]
        public void Categories_RoundTrip()
        {
            string cs = TestDatabase.Create();
            Category first = new Category { Name = "Laptops" };
            Category second = new Category { Name = "Phones" };
            using (CategoryRepository categories = new CategoryRepository(new MireTecEntities(cs)))
            {
                categories.InsertCategory(first);
                categories.InsertCategory(second);
                categories.Save();
            }
            first.Name = "Notebooks";
            using (CategoryRepository categories = new CategoryRepository(new MireTecEntities(cs)))
            {
                // UpdateCategory gets the instance that was renamed after the first context
                // closed.
                categories.UpdateCategory(first);
                categories.DeleteCategory(second.Id);
                categories.Save();
            }
            using (CategoryRepository categories = new CategoryRepository(new MireTecEntities(cs)))
            {
                Assert.Equal(new[] { "Notebooks" }, categories.GetCategories().Select(x => x.Name));
                Assert.Equal("Notebooks", categories.GetCategoryByID(first.Id).Name);
            }
        }

        [Fact]
        public void Configs_BatchUpdateWritesDetachedConfigsInOneSave()
        {
            string cs = TestDatabase.Create();
            List<Config> configs;
            using (ConfigRepository repository = new ConfigRepository(new MireTecEntities(cs)))
            {
                repository.InsertConfig(new Config { Name = "title", Value = "Shop" });
                repository.InsertConfig(new Config { Name = "mail", Value = "a@shop" });
                repository.Save();
                // ToList runs the query before the context is disposed, so the configs outlive it
                // as detached objects.
                configs = repository.GetConfigs().ToList();
            }
            // Each value gets "!" appended outside any context, so nothing tracks these edits
            // until the batch update.
            configs.ForEach(c => c.Value += "!");
            using (ConfigRepository repository = new ConfigRepository(new MireTecEntities(cs)))
            {
                // The list overload takes both configs for update, and the single Save below is
                // expected to write them together.
                repository.UpdateConfig(configs);
                repository.Save();
            }
            using (ConfigRepository repository = new ConfigRepository(new MireTecEntities(cs)))
            {
                // Ordering by Id restores insertion order, so the expected values line up with the
                // two inserts.
                Assert.Equal(new[] { "Shop!", "a@shop!" }, repository.GetConfigs().OrderBy(c => c.Id).Select(c => c.Value));
            }
        }

        [Fact]
        public void Customers_GetCustomerByGuiId()
        {
            string cs = TestDatabase.Create();
            using (CustomerRepository customers = new CustomerRepository(new MireTecEntities(cs)))
            {
                customers.InsertCustomer(new Customer { IdCustomer = "a-1", Name = "Ann" });
                customers.InsertCustomer(new Customer { IdCustomer = "b-2", Name = "Bob" });
                // This row deliberately repeats the previous customer's key to set up the
                // duplicate case.
                customers.InsertCustomer(new Customer { IdCustomer = "b-2", Name = "Ben" });
                customers.Save();

                // The lookup is expected to act like a single-or-default query: one match returns
                // that customer, no match gives null, and the shared key throws
                // InvalidOperationException.
                Assert.Equal("Ann", customers.GetCustomerByGuiId("a-1").Name);
                Assert.Null(customers.GetCustomerByGuiId("c-3"));
                Assert.Throws<InvalidOperationException>(() => customers.GetCustomerByGuiId("b-2"));
            }
        }

        [Fact]
        public void ExtensionDomains_GetDomainsNewestUpdateFirst_TiesByNewestCreate()
        {
            string cs = TestDatabase.Create();
            using (ExtensionDomainRepository domains = new ExtensionDomainRepository(new MireTecEntities(cs)))
            {
                // The dates make both sort keys matter. One row has the newest update, and the
                // other two share an update date and differ only in creation date.
                domains.InsertDomain(new ExtensionDomain { Name = ".net", DateUpdate = new DateTime(2024, 1, 1), DateCreate = new DateTime(2020, 1, 1) });
                domains.InsertDomain(new ExtensionDomain { Name = ".com", DateUpdate = new DateTime(2025, 1, 1), DateCreate = new DateTime(2020, 1, 1) });
                domains.InsertDomain(new ExtensionDomain { Name = ".org", DateUpdate = new DateTime(2024, 1, 1), DateCreate = new DateTime(2021, 1, 1) });
                domains.Save();
            }
            using (ExtensionDomainRepository domains = new ExtensionDomainRepository(new MireTecEntities(cs)))
            {
                // Traced: .com has the newest update and comes first. .org and .net tie on update,
                // and .org has the newer creation date, so it comes before .net.
                Assert.Equal(new[] { ".com", ".org", ".net" }, domains.GetDomains().Select(d => d.Name));
            }
        }

        [Fact]
        public void OrderDomainLists_GetOderDomainListByProductID()
        {
            string cs = TestDatabase.Create();
            using (OrderDomainListRepository orders = new OrderDomainListRepository(new MireTecEntities(cs)))
            {
                orders.InsertOrderDomainList(new OrderDomainList { Name = "a.com", ProductId = 1 });
                orders.InsertOrderDomainList(new OrderDomainList { Name = "b.com", ProductId = 2 });
                orders.InsertOrderDomainList(new OrderDomainList { Name = "c.com", ProductId = 1 });
                orders.Save();

                // Two of the three orders belong to product 1; sorting the names keeps the query's
                // order out of the check.
                Assert.Equal(new[] { "a.com", "c.com" }, orders.GetOderDomainListByProductID(1).Select(o => o.Name).OrderBy(n => n));
                // A product id with no orders gives an empty sequence, not null.
                Assert.Empty(orders.GetOderDomainListByProductID(3));
            }
        }
    }
}
