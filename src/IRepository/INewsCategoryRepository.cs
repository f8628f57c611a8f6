/*
 * Contract for a disposable store of NewsCategory records keyed by integer id, offering list,
 * lookup, insert, update, delete and a separate Save call.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface INewsCategoryRepository : IDisposable
    {
        IEnumerable<NewsCategory> GetNewsCategories();

        NewsCategory GetNewsCategoryByID(int newsCategoryId);

        void InsertNewsCategory(NewsCategory newsCategory);

        void DeleteNewsCategory(int newsCategoryId);

        void UpdateNewsCategory(NewsCategory newsCategory);

        void Save();
    }
}
