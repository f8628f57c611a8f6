/*
 * Contract for a disposable store of ExtensionDomain records; its method names match the
 * DomainWarehouse contract's, so one class implementing both needs explicit interface
 * implementation.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL;

namespace MireTec.DAL.IRepository
{
    public interface IExtensionDomainRepository : IDisposable
    {
        IEnumerable<ExtensionDomain> GetDomains();

        ExtensionDomain GetDomainByID(int domainId);

        void InsertDomain(ExtensionDomain domain);

        void DeleteDomain(int domainId);

        void UpdateDomain(ExtensionDomain domain);

        void Save();
    }
}
