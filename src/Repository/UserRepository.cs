/*
 * Keeps User rows through one owned context, with lookups by role, by username and by email
 * besides the full list and the key. Each lookup by a value runs as a database query. Inserts,
 * deletes and updates wait in the context until Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class UserRepository : IUserRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public UserRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<User> GetUsers()
        {
            return context.Users;
        }

        public IEnumerable<User> GetUsers(int roleId)
        {
            // This stays a query; a role with no users gives an empty sequence when enumerated.
            return context.Users.Where(a => a.RoleId == roleId);
        }

        /// <summary>
        /// Null when no user has that username; throws when more than one has.
        /// </summary>
        public User GetUserByUsername(string username)
        {
            // The comparison runs in the database, so how it treats letter case follows the
            // column's collation in SQLite.
            return context.Users.Where(a => a.Username == username).SingleOrDefault();
        }

        /// <summary>
        /// Null when no user has that email; throws when more than one has.
        /// </summary>
        public User GetUserByEmail(string email)
        {
            return context.Users.Where(a => a.Email == email).SingleOrDefault();
        }

        public User GetUserByID(int userId)
        {
            return context.Users.Find(userId);
        }

        public void InsertUser(User user)
        {
            context.Users.Add(user);
        }

        public void DeleteUser(int userId)
        {
            User user = context.Users.Find(userId);
            context.Users.Remove(user);
        }

        public void UpdateUser(User user)
        {
            // Save writes every column of the object, so fields left unset on a detached object
            // are written too.
            context.Entry(user).State = System.Data.Entity.EntityState.Modified;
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
