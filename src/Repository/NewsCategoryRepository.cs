/*
 * Stores and edits NewsCategory rows through one context owned by the repository. Reads return the
 * set or one row by key. Each write only changes what the context tracks until Save runs
 * SaveChanges, and Dispose then closes the context and its connection.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class NewsCategoryRepository : INewsCategoryRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public NewsCategoryRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<NewsCategory> GetNewsCategories()
        {
            return context.NewsCategories;
        }

        public NewsCategory GetNewsCategoryByID(int newsCategoryId)
        {
            // Find checks objects this context already tracks before querying, so an object
            // changed here but not yet saved is returned as changed.
            return context.NewsCategories.Find(newsCategoryId);
        }

        public void InsertNewsCategory(NewsCategory newsCategory)
        {
            context.NewsCategories.Add(newsCategory);
        }

        public void DeleteNewsCategory(int newsCategoryId)
        {
            NewsCategory newsCategory = context.NewsCategories.Find(newsCategoryId);
            context.NewsCategories.Remove(newsCategory);
        }

        public void UpdateNewsCategory(NewsCategory newsCategory)
        {
            // Save then writes all columns of the object, not only those that differ.
            context.Entry(newsCategory).State = System.Data.Entity.EntityState.Modified;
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
