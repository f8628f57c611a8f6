/*
 * Exercises the product-side repositories on a fresh database per test: list filters on products,
 * images stored through a product's collection, the product-to-type link and a price range round
 * trip. When one repository needs a key generated by another, the test saves first and only then
 * reads the Id. Examples are the price range id used as a filter and the type id stored in
 * Product.Type.
 */
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.Repository;
using Xunit;

namespace MireTec.DAL.Tests
{
    public class ProductStoreTests
    {
        /// <summary>
        /// Sorts the names before joining them with commas, so a result compares as one string such
        /// as "A,B" whatever order the query returns.
        /// </summary>
        private static string Names(IEnumerable<Product> products)
        {
            return string.Join(",", products.Select(p => p.Name).OrderBy(n => n));
        }

        [Fact]
        public void Products_EachFilterThatIsSetNarrowsTheList()
        {
            string cs = TestDatabase.Create();
            // Only FromPrice is set, and the results below expect this range to act as a lower
            // bound of 100 with no upper limit.
            PriceRange from100 = new PriceRange { Name = "100 and up", FromPrice = 100 };
            using (PriceRangeRepository prices = new PriceRangeRepository(new MireTecEntities(cs)))
            {
                prices.InsertPrice(from100);
                prices.Save();
            }
            using (ProductRepository products = new ProductRepository(new MireTecEntities(cs)))
            {
                // The four products are chosen so each filter drops a different one. A costs under
                // 100, C is not hot, D is in category 2, and B is the only type 2.
                products.InsertProduct(new Product { Name = "A", IsHot = true, IdCategory = 1, Type = 1, Price = 50 });
                products.InsertProduct(new Product { Name = "B", IsHot = true, IdCategory = 1, Type = 2, Price = 150 });
                products.InsertProduct(new Product { Name = "C", IsHot = false, IdCategory = 1, Type = 1, Price = 200 });
                products.InsertProduct(new Product { Name = "D", IsHot = true, IdCategory = 2, Type = 1, Price = 500 });
                products.Save();

                // All-null arguments apply no filter. Going by these results, the arguments are
                // the hot flag, the category, the price range id and the type, and every one that
                // is set narrows the list further.
                Assert.Equal("A,B,C,D", Names(products.GetProducts(null, null, null, null)));
                Assert.Equal("A,B,D", Names(products.GetProducts(true, null, null, null)));
                Assert.Equal("A,B", Names(products.GetProducts(true, 1, null, null)));
                // Traced: hot and category 1 leave A and B, and the range from 100 drops A at 50,
                // leaving B at 150.
                Assert.Equal("B", Names(products.GetProducts(true, 1, from100.Id, null)));
                // Traced: type 1 gives A, C and D, and the lower bound of 100 drops A, leaving C
                // and D.
                Assert.Equal("C,D", Names(products.GetProducts(null, null, from100.Id, 1)));
                // The one-argument overload filters by category: A, B and C are in category 1,
                // whereas filtering by type 1 would have given A, C and D.
                Assert.Equal("A,B,C", Names(products.GetProducts(1)));
            }
        }

        [Fact]
        public void ProductImages_ByProduct_AndBatchDeleteKeepsOtherProducts()
        {
            string cs = TestDatabase.Create();
            Product first = new Product { Name = "first" };
            Product second = new Product { Name = "second" };
            // Images are only added to the products' collections, never inserted on their own; the
            // test expects saving the products to store the images too, linked to their product.
            first.ProductImages.Add(new ProductImage { Image = "1a.png" });
            first.ProductImages.Add(new ProductImage { Image = "1b.png" });
            second.ProductImages.Add(new ProductImage { Image = "2a.png" });
            using (ProductRepository products = new ProductRepository(new MireTecEntities(cs)))
            {
                products.InsertProduct(first);
                products.InsertProduct(second);
                products.Save();
            }
            using (ProductImageRepository images = new ProductImageRepository(new MireTecEntities(cs)))
            {
                Assert.Equal(new[] { "1a.png", "1b.png" }, images.GetProductImagesByProductId(first.Id).Select(i => i.Image).OrderBy(i => i));
                // The batch overload takes the sequence the query returned; deleting it and saving
                // must remove just the first product's two images.
                images.DeleteProductImage(images.GetProductImagesByProductId(first.Id));
                images.Save();
            }
            using (ProductImageRepository images = new ProductImageRepository(new MireTecEntities(cs)))
            {
                // A new context is used so the single remaining image is read from the database.
                Assert.Equal(new[] { "2a.png" }, images.GetProductImages().Select(i => i.Image));
            }
        }

        [Fact]
        public void ProductTypes_ById_AndJoinedToProductsThroughType()
        {
            string cs = TestDatabase.Create();
            ProductType domains = new ProductType { Name = "Domains" };
            using (ProductTypeRepository types = new ProductTypeRepository(new MireTecEntities(cs)))
            {
                types.InsertProductType(domains);
                types.InsertProductType(new ProductType { Name = "Hosting" });
                // The types are saved before the product is built, because Product.Type takes
                // domains.Id, which only this Save assigns.
                types.Save();
            }
            Product product = new Product { Name = "shop.com", Type = domains.Id };
            using (ProductRepository products = new ProductRepository(new MireTecEntities(cs)))
            {
                products.InsertProduct(product);
                products.Save();
            }
            using (ProductRepository products = new ProductRepository(new MireTecEntities(cs)))
            {
                // From the product side, the ProductType navigation is expected to resolve through
                // the Type column to the saved type.
                Assert.Equal("Domains", products.GetProductByID(product.Id).ProductType.Name);
            }
            using (ProductTypeRepository types = new ProductTypeRepository(new MireTecEntities(cs)))
            {
                ProductType read = types.GetProductTypeById(domains.Id);
                Assert.Equal("Domains", read.Name);
                // From the type side, the Products collection is expected to hold the one product
                // stored with that type id.
                Assert.Equal(new[] { "shop.com" }, read.Products.Select(p => p.Name));
            }
        }

        [Fact]
        public void PriceRanges_RoundTrip()
        {
            string cs = TestDatabase.Create();
            PriceRange first = new PriceRange { Name = "cheap" };
            PriceRange second = new PriceRange { Name = "mid" };
            using (PriceRangeRepository prices = new PriceRangeRepository(new MireTecEntities(cs)))
            {
                prices.InsertPrice(first);
                prices.InsertPrice(second);
                prices.Save();
            }
            first.Name = "low";
            using (PriceRangeRepository prices = new PriceRangeRepository(new MireTecEntities(cs)))
            {
                // The rename was made on a detached instance, and the delete uses the id set by
                // the first Save.
                prices.UpdatePrice(first);
                prices.DeletePrice(second.Id);
                prices.Save();
            }
            using (PriceRangeRepository prices = new PriceRangeRepository(new MireTecEntities(cs)))
            {
                Assert.Equal(new[] { "low" }, prices.GetPrices().Select(x => x.Name));
            }
        }
    }
}
