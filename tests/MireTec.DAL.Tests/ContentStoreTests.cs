/*
 * Checks the content repositories against a database that TestDatabase.Create builds fresh for
 * each test, so no test sees another test's rows. Most tests follow one round trip. They insert
 * two rows and save in one context, change one detached instance and delete the other by id in a
 * second context, then read back in a third. Ids are read from the inserted instances only after
 * Save, because Save is when the generated keys are expected to be written back into them.
 */
using System;
using System.Linq;
using MireTec.DAL.Repository;
using Xunit;

namespace MireTec.DAL.Tests
{
    public class ContentStoreTests
    {
        [Fact]
        public void News_ByCategoryGivesThatCategoryOnly()
        {
            string cs = TestDatabase.Create();
            using (NewsRepository news = new NewsRepository(new MireTecEntities(cs)))
            {
                // Category 1 gets two of the three rows, so the filtered query must leave one out.
                // Sorting the titles keeps the check independent of the order the query returns.
                news.InsertNews(new News { Title = "Sale", IdNewsCategory = 1 });
                news.InsertNews(new News { Title = "Launch", IdNewsCategory = 2 });
                news.InsertNews(new News { Title = "Deals", IdNewsCategory = 1 });
                news.Save();
                Assert.Equal(new[] { "Deals", "Sale" }, news.GetNews(1).Select(n => n.Title).OrderBy(t => t));
                // The overload with no category applies no filter and returns every row, here all
                // three inserted.
                Assert.Equal(3, news.GetNews().Count());
            }
        }

        [Fact]
        public void Visitors_RoundTrip()
        {
            string cs = TestDatabase.Create();
            // The two visitors have different times so the final read can tell which row survived;
            // Time is the only field checked.
            Visitor first = new Visitor { Time = new DateTime(2026, 1, 1, 8, 0, 0) };
            Visitor second = new Visitor { Time = new DateTime(2026, 1, 2, 9, 30, 0) };
            using (VisitorRepository visitors = new VisitorRepository(new MireTecEntities(cs)))
            {
                visitors.InsertVisitor(first);
                visitors.InsertVisitor(second);
                visitors.Save();
            }
            // first is changed after its context is disposed, so it reaches UpdateVisitor
            // detached; the test expects the new time to be written even though this context never
            // loaded the row.
            first.Time = new DateTime(2026, 2, 1, 10, 15, 0);
            using (VisitorRepository visitors = new VisitorRepository(new MireTecEntities(cs)))
            {
                visitors.UpdateVisitor(first);
                // Deleting by id relies on second.Id having been filled in by the earlier Save; an
                // unsaved instance would still hold its default id.
                visitors.DeleteVisitor(second.Id);
                visitors.Save();
            }
            // A fresh context reads from the database rather than from objects tracked by the
            // context that made the changes, so the check proves the update and delete were saved.
            using (VisitorRepository visitors = new VisitorRepository(new MireTecEntities(cs)))
            {
                // One element is expected: the deleted visitor is gone, and the remaining one
                // carries the updated time, not its original.
                Assert.Equal(new[] { first.Time }, visitors.GetVisitors().Select(v => v.Time));
            }
        }

        [Fact]
        public void NewsCategories_RoundTrip()
        {
            string cs = TestDatabase.Create();
            NewsCategory first = new NewsCategory { Name = "Offers" };
            NewsCategory second = new NewsCategory { Name = "Events" };
            using (NewsCategoryRepository newsCategories = new NewsCategoryRepository(new MireTecEntities(cs)))
            {
                newsCategories.InsertNewsCategory(first);
                newsCategories.InsertNewsCategory(second);
                newsCategories.Save();
            }
            // UpdateNewsCategory must persist this rename made on the detached instance. The by-id
            // lookup below confirms the rename landed on the same row.
            first.Name = "Deals";
            using (NewsCategoryRepository newsCategories = new NewsCategoryRepository(new MireTecEntities(cs)))
            {
                newsCategories.UpdateNewsCategory(first);
                newsCategories.DeleteNewsCategory(second.Id);
                newsCategories.Save();
            }
            using (NewsCategoryRepository newsCategories = new NewsCategoryRepository(new MireTecEntities(cs)))
            {
                // The list and the by-id lookup are both checked, so a rename saved as an extra
                // row would fail the single-element list.
                Assert.Equal(new[] { "Deals" }, newsCategories.GetNewsCategories().Select(x => x.Name));
                Assert.Equal("Deals", newsCategories.GetNewsCategoryByID(first.Id).Name);
            }
        }

        [Fact]
        public void SliderPartners_RoundTrip()
        {
            string cs = TestDatabase.Create();
            SliderPartner first = new SliderPartner { Name = "Acme" };
            SliderPartner second = new SliderPartner { Name = "Globex" };
            using (SliderPartnerRepository partners = new SliderPartnerRepository(new MireTecEntities(cs)))
            {
                partners.InsertSliderPartner(first);
                partners.InsertSliderPartner(second);
                partners.Save();
            }
            first.Name = "Initech";
            using (SliderPartnerRepository partners = new SliderPartnerRepository(new MireTecEntities(cs)))
            {
                // Update and delete share one Save, so both must be applied for the final list to
                // hold only the renamed partner.
                partners.UpdateSliderPartner(first);
                partners.DeleteSliderPartner(second.Id);
                partners.Save();
            }
            using (SliderPartnerRepository partners = new SliderPartnerRepository(new MireTecEntities(cs)))
            {
                Assert.Equal(new[] { "Initech" }, partners.GetSliderPartners().Select(x => x.Name));
                Assert.Equal("Initech", partners.GetSliderPartnerByID(first.Id).Name);
            }
        }

        [Fact]
        public void ImageConfigs_RoundTrip()
        {
            string cs = TestDatabase.Create();
            ImageConfig first = new ImageConfig { Name = "thumb" };
            ImageConfig second = new ImageConfig { Name = "banner" };
            using (ImageConfigRepository imageConfigs = new ImageConfigRepository(new MireTecEntities(cs)))
            {
                imageConfigs.InsertImageConfig(first);
                imageConfigs.InsertImageConfig(second);
                imageConfigs.Save();
            }
            // Image configs get the same detached rename followed by a delete by id as the other
            // round trips.
            first.Name = "small";
            using (ImageConfigRepository imageConfigs = new ImageConfigRepository(new MireTecEntities(cs)))
            {
                imageConfigs.UpdateImageConfig(first);
                imageConfigs.DeleteImageConfig(second.Id);
                imageConfigs.Save();
            }
            using (ImageConfigRepository imageConfigs = new ImageConfigRepository(new MireTecEntities(cs)))
            {
                Assert.Equal(new[] { "small" }, imageConfigs.GetImageConfigs().Select(x => x.Name));
                Assert.Equal("small", imageConfigs.GetImageConfigByID(first.Id).Name);
            }
        }

        [Fact]
        public void DomainWarehouse_RoundTrip()
        {
            string cs = TestDatabase.Create();
            DomainWarehouse first = new DomainWarehouse { Name = "shop.com" };
            DomainWarehouse second = new DomainWarehouse { Name = "blog.net" };
            using (DomainWarehouseRepository domains = new DomainWarehouseRepository(new MireTecEntities(cs)))
            {
                // Domain rows use InsertDomain, UpdateDomain and DeleteDomain rather than the
                // entity name, but follow the same round trip.
                domains.InsertDomain(first);
                domains.InsertDomain(second);
                domains.Save();
            }
            first.Name = "store.com";
            using (DomainWarehouseRepository domains = new DomainWarehouseRepository(new MireTecEntities(cs)))
            {
                domains.UpdateDomain(first);
                domains.DeleteDomain(second.Id);
                domains.Save();
            }
            using (DomainWarehouseRepository domains = new DomainWarehouseRepository(new MireTecEntities(cs)))
            {
                // Only the renamed domain should remain, both in the full list and when looked up
                // by its id.
                Assert.Equal(new[] { "store.com" }, domains.GetDomains().Select(x => x.Name));
                Assert.Equal("store.com", domains.GetDomainByID(first.Id).Name);
            }
        }
    }
}
