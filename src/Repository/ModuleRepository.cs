/*
 * Reads and changes Module rows through one context handed in at construction, which the
 * repository owns and disposes. Insert, Delete and Update stage work, and Save commits it with one
 * SaveChanges, so several staged changes go in together.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class ModuleRepository : IModuleRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public ModuleRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<Module> GetModules()
        {
            // Nothing is loaded here; each enumeration of the returned set runs a new query.
            return context.Modules;
        }

        public Module GetModuleByID(int moduleId)
        {
            return context.Modules.Find(moduleId);
        }

        public void InsertModule(Module module)
        {
            context.Modules.Add(module);
        }

        public void DeleteModule(int moduleId)
        {
            Module module = context.Modules.Find(moduleId);
            context.Modules.Remove(module);
        }

        public void UpdateModule(Module module)
        {
            context.Entry(module).State = System.Data.Entity.EntityState.Modified;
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

        /// <summary>
        /// Disposing closes the context and, through it, the SQLite connection that the context
        /// owns.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
