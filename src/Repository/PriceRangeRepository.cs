/*
 * Handles PriceRange rows over one owned context: a full list, insert, delete and update, with no
 * lookup by key. Changes sit in the context until Save. GetProducts in ProductRepository reads the
 * bounds of these rows when it filters by price.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class PriceRangeRepository : IPriceRangeRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public PriceRangeRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<PriceRange> GetPrices()
        {
            return context.PriceRanges;
        }

        public void InsertPrice(PriceRange priceRange)
        {
            // The generated Id is set on the object only after Save; Program reads range.Id after
            // that point.
            context.PriceRanges.Add(priceRange);
        }

        public void DeletePrice(int priceId)
        {
            PriceRange priceRange = context.PriceRanges.Find(priceId);
            context.PriceRanges.Remove(priceRange);
        }

        public void UpdatePrice(PriceRange priceRange)
        {
            context.Entry(priceRange).State = System.Data.Entity.EntityState.Modified;
        }

        public void Save()
        {
            // One SaveChanges writes every staged change of this context.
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
