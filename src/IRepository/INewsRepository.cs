/*
 * Contract for a disposable store of News records; GetNews is overloaded to return every item or a
 * set selected by a news category id.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface INewsRepository : IDisposable
    {
        IEnumerable<News> GetNews();

        IEnumerable<News> GetNews(int newsCategoryId);

        News GetNewsByID(int newsId);

        void InsertNews(News news);

        void DeleteNews(int newsId);

        void UpdateNews(News news);

        void Save();
    }
}
