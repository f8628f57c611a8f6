/*
 * Contract for a disposable store of Category records keyed by integer id, with list, lookup,
 * insert, update, delete and a separate Save call.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface ICategoryRepository : IDisposable
    {
        IEnumerable<Category> GetCategories();

        Category GetCategoryByID(int categoryId);

        void InsertCategory(Category category);

        void DeleteCategory(int categoryId);

        void UpdateCategory(Category category);

        void Save();
    }
}
