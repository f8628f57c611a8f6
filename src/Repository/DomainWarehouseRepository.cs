/*
 * Keeps DomainWarehouse rows through one context it receives and owns. Reads come straight from
 * the set, while inserts, deletes and updates stay pending in the context until Save writes them
 * with one SaveChanges. Dispose closes that context, so the repository can't be used afterward.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class DomainWarehouseRepository : IDomainWarehouseRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public DomainWarehouseRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<DomainWarehouse> GetDomains()
        {
            // The set is returned unloaded; rows are read only when the caller enumerates, which
            // must happen before Dispose.
            return context.DomainWarehouses;
        }

        public DomainWarehouse GetDomainByID(int domainId)
        {
            return context.DomainWarehouses.Find(domainId);
        }

        public void InsertDomain(DomainWarehouse domain)
        {
            context.DomainWarehouses.Add(domain);
        }

        public void DeleteDomain(int domainId)
        {
            DomainWarehouse domain = context.DomainWarehouses.Find(domainId);
            context.DomainWarehouses.Remove(domain);
        }

        public void UpdateDomain(DomainWarehouse domain)
        {
            // Setting Modified attaches a detached object, so Save writes every column of it.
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
