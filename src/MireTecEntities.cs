using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace MireTec.DAL
{
    /// <summary>
    /// The shop's database. It owns the SQLite connection made from the connection string and
    /// closes it when disposed.
    /// </summary>
    public class MireTecEntities : DbContext
    {
        public MireTecEntities(string connectionString)
            : base(new SQLiteConnection(connectionString), true)
        {
        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // These keys don't follow the navigation's name, so EF can't join them by itself.
            modelBuilder.Entity<Product>().HasOptional(p => p.Category).WithMany().HasForeignKey(p => p.IdCategory);
            modelBuilder.Entity<Product>().HasOptional(p => p.Customer).WithMany().HasForeignKey(p => p.IdCustomer);
            modelBuilder.Entity<Product>().HasOptional(p => p.ProductType).WithMany(t => t.Products).HasForeignKey(p => p.Type);
            modelBuilder.Entity<ProductImage>().HasOptional(i => i.Product).WithMany(p => p.ProductImages).HasForeignKey(i => i.IdProduct);
        }

        public DbSet<Ad> Ads { get; set; }
        public DbSet<Category> Categories { get; set; }
        public DbSet<Config> Configs { get; set; }
        public DbSet<Customer> Customers { get; set; }
        public DbSet<DomainWarehouse> DomainWarehouses { get; set; }
        public DbSet<ExtensionDomain> ExtensionDomains { get; set; }
        public DbSet<ImageConfig> ImageConfigs { get; set; }
        public DbSet<Menu> Menus { get; set; }
        public DbSet<Module> Modules { get; set; }
        public DbSet<News> News { get; set; }
        public DbSet<NewsCategory> NewsCategories { get; set; }
        public DbSet<OrderDomainList> OrderDomainLists { get; set; }
        public DbSet<PriceRange> PriceRanges { get; set; }
        public DbSet<ProductImage> ProductImages { get; set; }
        public DbSet<Product> Products { get; set; }
        public DbSet<ProductType> ProductTypes { get; set; }
        public DbSet<RoleMenu> RoleMenus { get; set; }
        public DbSet<Role> Roles { get; set; }
        public DbSet<SliderPartner> SliderPartners { get; set; }
        public DbSet<User> Users { get; set; }
        public DbSet<Visitor> Visitors { get; set; }
    }

    /// <summary>
    /// Found by EF in the context's assembly: runs the context on System.Data.SQLite. No
    /// initializer, since the provider can't create a database; the tables come from
    /// MyDomain_V1DB.sql.
    /// </summary>
    public class MireTecConfiguration : DbConfiguration
    {
        public MireTecConfiguration()
        {
            this.SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            this.SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            this.SetProviderServices("System.Data.SQLite", (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices)));
            this.SetDatabaseInitializer<MireTecEntities>(null);
        }
    }
}
