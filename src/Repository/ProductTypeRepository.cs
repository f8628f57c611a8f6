/*
 * Keeps ProductType rows through one owned context. Each write only marks the change, and Save
 * sends them all with one SaveChanges. Disposing the repository disposes the context and its
 * connection.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class ProductTypeRepository : IProductTypeRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public ProductTypeRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<ProductType> GetProductTypes()
        {
            return context.ProductTypes;
        }

        public ProductType GetProductTypeById(int productTypeId)
        {
            return context.ProductTypes.Find(productTypeId);
        }

        public void InsertProductType(ProductType productType)
        {
            // Save must run before the new Id is read; Program builds its category from type.Id
            // only after that.
            context.ProductTypes.Add(productType);
        }

        public void DeleteProductType(int productTypeId)
        {
            ProductType productType = context.ProductTypes.Find(productTypeId);
            context.ProductTypes.Remove(productType);
        }

        public void UpdateProductType(ProductType productType)
        {
            // Attaches a detached object and flags every column for update at Save.
            context.Entry(productType).State = System.Data.Entity.EntityState.Modified;
        }

        public void Save()
        {
            context.SaveChanges();
        }

        protected virtual void Dispose(bool disposing)
        {
            // disposed turns a repeated Dispose into a no-op.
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
