/*
 * Contract for a disposable store of Role records keyed by integer id, with list, lookup, insert,
 * update, delete and Save.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL;

namespace MireTec.DAL.IRepository
{
    public interface IRoleRepository : IDisposable
    {
        IEnumerable<Role> GetRoles();
        Role GetRoleByID(int roleId);

        void InsertRole(Role role);

        void DeleteRole(int roleId);

        void UpdateRole(Role role);

        void Save();
    }
}
