/*
 * Contract for a disposable store of User records, which can be found by integer id, username or
 * email, or listed in full or by role id.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface IUserRepository : IDisposable
    {
        IEnumerable<User> GetUsers();
        IEnumerable<User> GetUsers(int roleId);
        User GetUserByID(int userId);
        User GetUserByUsername(string username);
        User GetUserByEmail(string email);
        void InsertUser(User user);
        void DeleteUser(int userId);
        void UpdateUser(User user);
        void Save();
    }
}
