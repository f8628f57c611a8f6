/*
 * Exposes the Categories set of the given context through get, insert, delete and update methods
 * that only change the context's tracked state. Save writes all pending changes at once. Dispose
 * disposes the context, which affects anything else that holds it.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL;
using MireTec.DAL.IRepository;


namespace MireTec.DAL.Repository
{
    public class CategoryRepository : ICategoryRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public CategoryRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<Category> GetCategories()
        {
            // Returns the set itself, unfiltered and unordered, as a query that runs each time it
            // is enumerated.
            return context.Categories;
        }

        public Category GetCategoryByID(int categoryId)
        {
            return context.Categories.Find(categoryId);
        }

        public void InsertCategory(Category category)
        {
            context.Categories.Add(category);
        }

        public void DeleteCategory(int categoryId)
        {
            // Find looks at tracked entities before it queries the database for this key.
            Category category = context.Categories.Find(categoryId);
            context.Categories.Remove(category);
        }

        public void UpdateCategory(Category category)
        {
            context.Entry(category).State = System.Data.Entity.EntityState.Modified;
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
