/*
 * Opens a SQLite file, creating its tables first when the file is new, then adds a product type, a
 * category, a price range and four products, and prints the hot products of that category inside
 * that range. Each step uses its own repository and context, which is disposed right after its
 * Save. Ids set by one Save are read off the saved objects for the next step. A file that already
 * exists gets a new set of rows on every run.
 */
using System;
using System.IO;
using MireTec.DAL;
using MireTec.DAL.Repository;

namespace MireTec.Example
{
    /// <summary>
    /// Fills a SQLite file through the repositories, then prints the hot products of one category
    /// within one price range.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            // With no argument the file is mydomain.db in the working directory.
            string file = args.Length > 0 ? args[0] : "mydomain.db";
            string connectionString = "Data Source=" + file;
            if (!File.Exists(file))
            {
                using (MireTecEntities context = new MireTecEntities(connectionString))
                {
                    // The SQLite provider creates the empty file when this command opens the
                    // connection, and the script then builds the tables.
                    context.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "MyDomain_V1DB.sql")));
                }
            }

            ProductType type = new ProductType { Name = "Domain names", Active = true };
            using (ProductTypeRepository types = new ProductTypeRepository(new MireTecEntities(connectionString)))
            {
                types.InsertProductType(type);
                types.Save();
            }
            // type.Id is set only by the Save above, so this line must follow it.
            Category category = new Category { Name = "Short domains", ProductTypeId = type.Id };
            using (CategoryRepository categories = new CategoryRepository(new MireTecEntities(connectionString)))
            {
                categories.InsertCategory(category);
                categories.Save();
            }
            PriceRange range = new PriceRange { Name = "10 to 100", FromPrice = 10, ToPrice = 100 };
            using (PriceRangeRepository prices = new PriceRangeRepository(new MireTecEntities(connectionString)))
            {
                prices.InsertPrice(range);
                prices.Save();
            }

            using (ProductRepository products = new ProductRepository(new MireTecEntities(connectionString)))
            {
                products.InsertProduct(NewProduct("shop.com", true, 49, category, type, 2));
                products.InsertProduct(NewProduct("blog.net", true, 12, category, type, 1));
                products.InsertProduct(NewProduct("bank.com", true, 900, category, type, 3));
                products.InsertProduct(NewProduct("cafe.org", false, 20, category, type, 1));
                products.Save();
            }

            Console.WriteLine("Hot products in {0}, {1}:", category.Name, range.Name);
            using (ProductRepository products = new ProductRepository(new MireTecEntities(connectionString)))
            {
                // With the range 10 to 100 and hot only, shop.com (49) and blog.net (12) are
                // printed; bank.com costs 900 and cafe.org is not hot.
                foreach (Product product in products.GetProducts(true, category.Id, range.Id, null))
                {
                    Console.WriteLine("  {0}  {1}  {2}  {3} image(s)", product.Name, product.Price, product.ProductType.Name, product.ProductImages.Count);
                }
            }
        }

        private static Product NewProduct(string name, bool isHot, double price, Category category, ProductType type, int images)
        {
            Product product = new Product { Name = name, IsHot = isHot, Price = price, IdCategory = category.Id, Type = type.Id };
            for (int i = 1; i <= images; i++)
            {
                // Images are numbered from 1, e.g. shop.com-1.png and shop.com-2.png, and are
                // inserted with their product by the same Save.
                product.ProductImages.Add(new ProductImage { Image = name + "-" + i + ".png", Sort = i });
            }
            return product;
        }
    }
}
