using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    /// <summary>
    /// Contract for a disposable store of Product records with three GetProducts overloads: all
    /// products, by category id, or by a set of nullable filters.
    /// </summary>
    public interface IProductRepository : IDisposable
    {
        IEnumerable<Product> GetProducts();

        IEnumerable<Product> GetProducts(int cateId);

        IEnumerable<Product> GetProducts(bool? isHot, int? cateId, int? priceId, int? type);

        Product GetProductByID(int productId);

        void InsertProduct(Product product);

        void DeleteProduct(int productId);

        void UpdateProduct(Product product);

        void Save();
    }
}
