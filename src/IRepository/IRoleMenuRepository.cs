/*
 * Contract for a disposable store of RoleMenu records; rows are read and deleted one at a time or,
 * through the roleId overloads, for a whole role.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL;

namespace MireTec.DAL.IRepository
{
    public interface IRoleMenuRepository : IDisposable
    {
        IEnumerable<RoleMenu> GetRoleMenus();
        IEnumerable<RoleMenu> GetRoleMenus(int roleId);
        RoleMenu GetRoleMenuByID(int roleMenuId);

        void InsertRoleMenu(RoleMenu roleMenu);

        void DeleteRoleMenu(int roleMenuId);

        void DeleteRoleMenuByRole(int roleId);

        void UpdateRoleMenu(RoleMenu roleMenu);

        void Save();
    }
}
