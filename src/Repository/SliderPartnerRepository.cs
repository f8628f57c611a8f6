/*
 * Keeps SliderPartner rows through one owned context. Reads return the set or one row by key, and
 * writes wait in the context until Save sends them. Dispose closes the context, so rows must be
 * read before it.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class SliderPartnerRepository : ISliderPartnerRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public SliderPartnerRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<SliderPartner> GetSliderPartners()
        {
            // The set itself is returned; each enumeration queries again, and extra filters added
            // by the caller run in memory.
            return context.SliderPartners;
        }

        public SliderPartner GetSliderPartnerByID(int SliderPartnerId)
        {
            return context.SliderPartners.Find(SliderPartnerId);
        }

        public void InsertSliderPartner(SliderPartner SliderPartner)
        {
            context.SliderPartners.Add(SliderPartner);
        }

        public void DeleteSliderPartner(int SliderPartnerId)
        {
            SliderPartner SliderPartner = context.SliderPartners.Find(SliderPartnerId);
            context.SliderPartners.Remove(SliderPartner);
        }

        public void UpdateSliderPartner(SliderPartner SliderPartner)
        {
            // Marking Modified attaches SliderPartner if it came from another context, and Save
            // then updates every column.
            context.Entry(SliderPartner).State = System.Data.Entity.EntityState.Modified;
        }

        public void Save()
        {
            context.SaveChanges();
        }

        protected virtual void Dispose(bool disposing)
        {
            // disposed keeps a second Dispose from touching the context.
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
