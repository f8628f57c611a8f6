/*
 * Contract for a disposable store of ProductImage records, readable all at once, by product id or
 * by image id.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface IProductImageRepository : IDisposable
    {
        IEnumerable<ProductImage> GetProductImages();
        IEnumerable<ProductImage> GetProductImagesByProductId(int productId);
        ProductImage GetProductImageByID(int productImageId);
        void InsertProductImage(ProductImage productImage);
        void DeleteProductImage(int productImageId);
        /// <summary>
        /// Removes a whole collection in one call, such as the list GetProductImagesByProductId
        /// returns.
        /// </summary>
        void DeleteProductImage(IEnumerable<ProductImage> productImages);
        void UpdateProductImage(ProductImage productImage);
        void Save();
    }
}
