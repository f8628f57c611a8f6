/*
 * Contract for a disposable store of Menu records keyed by integer id, with the usual read and
 * write methods and Save.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL;

namespace MireTec.DAL.IRepository
{
    public interface IMenuRepository : IDisposable
    {
        IEnumerable<Menu> GetMenus();

        Menu GetMenuByID(int menuId);

        void InsertMenu(Menu menu);

        void DeleteMenu(int menuId);

        void UpdateMenu(Menu menu);

        void Save();
    }
}
