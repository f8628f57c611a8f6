/*
 * Lists and stages changes to ExtensionDomain rows in the context passed in, returning the list
 * newest first. Inserts, deletes and updates wait for Save, and Dispose disposes the context too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class ExtensionDomainRepository : IExtensionDomainRepository, IDisposable
    {
        MireTecEntities context;
        private bool disposed = false;

        public ExtensionDomainRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<ExtensionDomain> GetDomains()
        {
            // Sorts by DateUpdate descending and breaks ties by DateCreate descending. For
            // example, of two domains updated on the same date, the one created later comes first.
            // The ordering is applied when the query is enumerated.
            return context.ExtensionDomains.OrderByDescending(p => p.DateUpdate).ThenByDescending(p => p.DateCreate);
        }

        public ExtensionDomain GetDomainByID(int domainId)
        {
            return context.ExtensionDomains.Find(domainId);
        }

        public void InsertDomain(ExtensionDomain domain)
        {
            context.ExtensionDomains.Add(domain);
        }

        /// <summary>
        /// Find checks tracked entities first and queries the database only if the key isn't
        /// already loaded.
        /// </summary>
        public void DeleteDomain(int domainId)
        {
            ExtensionDomain domain = context.ExtensionDomains.Find(domainId);
            context.ExtensionDomains.Remove(domain);
        }

        public void UpdateDomain(ExtensionDomain domain)
        {
            context.Entry(domain).State = System.Data.Entity.EntityState.Modified;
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
