/*
 * Contract for a disposable store of PriceRange records; reads return only the full list, while
 * deletion takes an integer id.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface IPriceRangeRepository : IDisposable
    {
        IEnumerable<PriceRange> GetPrices();
        void InsertPrice(PriceRange priceRange);
        void DeletePrice(int priceId);
        void UpdatePrice(PriceRange priceRange);
        void Save();
    }
}
