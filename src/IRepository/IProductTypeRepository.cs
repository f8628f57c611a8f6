using System;
using System.Collections.Generic;
using MireTec.DAL;

namespace MireTec.DAL.IRepository
{
    /// <summary>
    /// Product type store; note its lookup is spelled GetProductTypeById, unlike the ByID pattern
    /// elsewhere.
    /// </summary>
    public interface IProductTypeRepository : IDisposable
    {
        IEnumerable<ProductType> GetProductTypes();
        ProductType GetProductTypeById(int productTypeId);
        void InsertProductType(ProductType productType);
        void DeleteProductType(int productTypeId);
        void UpdateProductType(ProductType productType);
        void Save();
    }
}
