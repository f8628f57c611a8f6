/*
 * Gives Menu rows get, insert, delete and update over one context it owns. Changes build up in
 * that context and reach the database together when Save runs, and disposing the repository
 * disposes the context.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class MenuRepository : IMenuRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public MenuRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<Menu> GetMenus()
        {
            return context.Menus;
        }

        public Menu GetMenuByID(int menuId)
        {
            // Find returns null when no Menu has that key.
            return context.Menus.Find(menuId);
        }

        public void InsertMenu(Menu menu)
        {
            context.Menus.Add(menu);
        }

        public void DeleteMenu(int menuId)
        {
            Menu menu = context.Menus.Find(menuId);
            context.Menus.Remove(menu);
        }

        public void UpdateMenu(Menu menu)
        {
            // The object need not have been loaded by this context; marking it Modified attaches
            // it, and Save then updates all its columns.
            context.Entry(menu).State = System.Data.Entity.EntityState.Modified;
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
