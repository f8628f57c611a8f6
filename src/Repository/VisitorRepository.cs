/*
 * Keeps Visitor rows through one owned context: a full list, insert, delete and update, with no
 * read by key. Writes stay in the context until Save sends them, and Dispose then closes the
 * context.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class VisitorRepository : IVisitorRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public VisitorRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<Visitor> GetVisitors()
        {
            // Rows load only when enumerated, so do that before Dispose.
            return context.Visitors;
        }

        public void InsertVisitor(Visitor visitor)
        {
            context.Visitors.Add(visitor);
        }

        public void DeleteVisitor(int visitorId)
        {
            Visitor visitor = context.Visitors.Find(visitorId);
            context.Visitors.Remove(visitor);
        }

        public void UpdateVisitor(Visitor visitor)
        {
            // Attaches the object if it is detached; Save then updates all its columns.
            context.Entry(visitor).State = System.Data.Entity.EntityState.Modified;
        }

        public void Save()
        {
            // All pending changes go in one SaveChanges call.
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
