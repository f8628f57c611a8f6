/*
 * Holds News rows behind one owned context, with one extra read that narrows them to a news
 * category. Writes are staged in the context and sent by Save, and Dispose closes the context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class NewsRepository : INewsRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public NewsRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<News> GetNews()
        {
            return context.News;
        }

        public IEnumerable<News> GetNews(int newsCategoryId)
        {
            // The filter stays a query and runs in the database when enumerated; an id with no
            // news gives an empty sequence.
            return context.News.Where(a => a.IdNewsCategory == newsCategoryId);
        }

        public News GetNewsByID(int newsId)
        {
            return context.News.Find(newsId);
        }

        public void InsertNews(News news)
        {
            context.News.Add(news);
        }

        public void DeleteNews(int newsId)
        {
            News news = context.News.Find(newsId);
            context.News.Remove(news);
        }

        public void UpdateNews(News news)
        {
            // Attaches the object if needed; Save then writes all its columns.
            context.Entry(news).State = System.Data.Entity.EntityState.Modified;
        }

        public void Save()
        {
            context.SaveChanges();
        }

        protected virtual void Dispose(bool disposing)
        {
            // After the first call the flag makes later calls leave the context alone.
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
