/*
 * Keeps RoleMenu rows through one owned context, with reads of all rows, of one role's rows or of
 * one row by key, and with writes that stay pending until Save. A role's rows can be removed
 * together, using the role filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class RoleMenuRepository : IRoleMenuRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public RoleMenuRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<RoleMenu> GetRoleMenus()
        {
            return context.RoleMenus;
        }

        public IEnumerable<RoleMenu> GetRoleMenus(int roleId)
        {
            // The result is returned as a query that runs on enumeration, so an unknown role gives
            // an empty sequence.
            return context.RoleMenus.Where(a => a.RoleId == roleId);
        }

        public RoleMenu GetRoleMenuByID(int roleMenuId)
        {
            return context.RoleMenus.Find(roleMenuId);
        }

        public void InsertRoleMenu(RoleMenu roleMenu)
        {
            context.RoleMenus.Add(roleMenu);
        }

        public void DeleteRoleMenu(int roleMenuId)
        {
            RoleMenu roleMenu = context.RoleMenus.Find(roleMenuId);
            context.RoleMenus.Remove(roleMenu);
        }

        public void DeleteRoleMenuByRole(int roleId)
        {
            // RemoveRange enumerates the role query, which loads that role's rows and marks each
            // one deleted; the rows leave the database only at Save.
            context.RoleMenus.RemoveRange(this.GetRoleMenus(roleId));
        }

        public void UpdateRoleMenu(RoleMenu roleMenu)
        {
            context.Entry(roleMenu).State = System.Data.Entity.EntityState.Modified;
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
