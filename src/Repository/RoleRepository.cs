/*
 * Keeps Role rows through one owned context: list, find by key, insert, delete and update. Changes
 * collect in the context and are written together by Save, and Dispose closes the context.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class RoleRepository : IRoleRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public RoleRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<Role> GetRoles()
        {
            // Rows load only on enumeration, which must come before Dispose.
            return context.Roles;
        }

        public Role GetRoleByID(int roleId)
        {
            // Find returns an object already tracked by this context without a query; otherwise it
            // loads the row, or returns null when there is none.
            return context.Roles.Find(roleId);
        }

        public void InsertRole(Role role)
        {
            context.Roles.Add(role);
        }

        public void DeleteRole(int roleId)
        {
            Role role = context.Roles.Find(roleId);
            context.Roles.Remove(role);
        }

        public void UpdateRole(Role role)
        {
            // Save writes all columns of the attached object.
            context.Entry(role).State = System.Data.Entity.EntityState.Modified;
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
