/*
 * Keeps ProductImage rows through one owned context, with reads of all images, of one product's
 * images or of one image by key, and with insert, update and delete, including removal of a whole
 * sequence. Each change waits in the context until Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class ProductImageRepository : IProductImageRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public ProductImageRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<ProductImage> GetProductImages()
        {
            return context.ProductImages;
        }

        public IEnumerable<ProductImage> GetProductImagesByProductId(int productId)
        {
            // Matches on IdProduct, the key the model joins to Product; the query runs when
            // enumerated.
            return context.ProductImages.Where(a => a.IdProduct == productId);
        }

        public ProductImage GetProductImageByID(int productImageId)
        {
            return context.ProductImages.Find(productImageId);
        }

        public void InsertProductImage(ProductImage productImage)
        {
            context.ProductImages.Add(productImage);
        }

        public void DeleteProductImage(int productImageId)
        {
            ProductImage productImage = context.ProductImages.Find(productImageId);
            context.ProductImages.Remove(productImage);
        }

        public void DeleteProductImage(IEnumerable<ProductImage> productImages)
        {
            // RemoveRange enumerates the sequence and marks each image deleted. Passing
            // GetProductImagesByProductId(id) from this same repository clears one product's
            // images at the next Save, and an empty sequence changes nothing.
            context.ProductImages.RemoveRange(productImages);
        }

        public void UpdateProductImage(ProductImage productImage)
        {
            // Save writes every column of the object.
            context.Entry(productImage).State = System.Data.Entity.EntityState.Modified;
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
