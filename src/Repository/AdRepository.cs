/*
 * Gives access to the Ads set of the context passed in. Insert, delete and update only stage
 * changes in that context, and nothing reaches the database until Save calls SaveChanges.
 * Disposing the repository also disposes the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class AdRepository : IAdRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public AdRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<Ad> GetAds()
        {
            // Keeps only ads whose Active is true, leaving out both false and null. The query runs
            // when it is enumerated, so the context must still be open at that point.
            return context.Ads.Where(p => p.Active == true);
        }

        public Ad GetAdByID(int AdId)
        {
            return context.Ads.Find(AdId);
        }

        public void InsertAd(Ad Ad)
        {
            context.Ads.Add(Ad);
        }

        public void DeleteAd(int AdId)
        {
            Ad Ad = context.Ads.Find(AdId);
            context.Ads.Remove(Ad);
        }

        public void UpdateAd(Ad Ad)
        {
            // Marks the whole entity modified, attaching it if it is untracked, so Save writes
            // every column.
            context.Entry(Ad).State = System.Data.Entity.EntityState.Modified;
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
