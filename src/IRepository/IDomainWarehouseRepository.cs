/*
 * Contract for a disposable store of DomainWarehouse records keyed by integer id, with list,
 * lookup, insert, update, delete and a separate Save.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL;

namespace MireTec.DAL.IRepository
{
    public interface IDomainWarehouseRepository : IDisposable
    {
        IEnumerable<DomainWarehouse> GetDomains();

        DomainWarehouse GetDomainByID(int domainId);

        void InsertDomain(DomainWarehouse domain);

        void DeleteDomain(int domainId);

        void UpdateDomain(DomainWarehouse domain);

        void Save();
    }
}
