/*
 * Keeps Product rows through one owned context and builds filtered queries over them. The
 * four-argument GetProducts stacks one Where per non-null argument, so all chosen filters combine
 * with AND. They run as a single database query when the result is enumerated, which must happen
 * before Dispose. Inserts, deletes and updates wait in the context until Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class ProductRepository : IProductRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public ProductRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<Product> GetProducts()
        {
            return context.Products;
        }

        public IEnumerable<Product> GetProducts(int cateId)
        {
            return context.Products.Where(p => p.IdCategory == cateId);
        }

        /// <summary>
        /// Each argument that is not null narrows the list. priceId names a PriceRange whose
        /// bounds take in Price; a null bound leaves that side open.
        /// </summary>
        public IEnumerable<Product> GetProducts(bool? isHot, int? cateId, int? priceId, int? type)
        {
            // Each step wraps the previous query, so nothing runs until the returned sequence is
            // enumerated.
            IQueryable<Product> products = context.Products;
            if (isHot != null)
            {
                products = products.Where(p => p.IsHot == isHot);
            }
            if (cateId != null)
            {
                products = products.Where(p => p.IdCategory == cateId);
            }
            if (priceId != null)
            {
                // The range is looked up inside the query rather than loaded first. With FromPrice
                // 10 and ToPrice 100, prices 49 and 12 pass and 900 fails, and an id that names no
                // range leaves no products.
                products = products.Where(p => context.PriceRanges.Any(r => r.Id == priceId
                    && (r.FromPrice == null || p.Price >= r.FromPrice)
                    && (r.ToPrice == null || p.Price <= r.ToPrice)));
            }
            if (type != null)
            {
                products = products.Where(p => p.Type == type);
            }
            // The result is typed as IEnumerable, so further LINQ calls by the caller run in
            // memory over the loaded rows.
            return products;
        }

        public Product GetProductByID(int productId)
        {
            return context.Products.Find(productId);
        }

        public void InsertProduct(Product product)
        {
            context.Products.Add(product);
        }

        public void DeleteProduct(int productId)
        {
            Product product = context.Products.Find(productId);
            context.Products.Remove(product);
        }

        public void UpdateProduct(Product product)
        {
            context.Entry(product).State = System.Data.Entity.EntityState.Modified;
        }

        public void Save()
        {
            context.SaveChanges();
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    context.Dispose();
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
