/*
 * Manages Config rows through the context it receives, staging inserts, deletes and updates until
 * Save calls SaveChanges. The second UpdateConfig overload marks a batch of edited configs at
 * once, so one Save writes them together. Dispose also disposes the context.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class ConfigRepository:IConfigRepository,IDisposable
    {
        MireTecEntities context;
        private bool disposed = false;

        public ConfigRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<Config> GetConfigs()
        {
            // Unfiltered: every config row, fetched when the query is enumerated.
            return context.Configs;
        }

        public Config GetConfigByID(int configId)
        {
            return context.Configs.Find(configId);
        }

        public void InsertConfig(Config config)
        {
            context.Configs.Add(config);
        }

        public void DeleteConfig(int configId)
        {
            Config config = context.Configs.Find(configId);
            context.Configs.Remove(config);
        }

        public void UpdateConfig(Config config)
        {
            // Marks all properties modified, so every column is written on Save.
            context.Entry(config).State = System.Data.Entity.EntityState.Modified;
        }

        /// <summary>
        /// Each item is marked modified in turn, and an empty sequence changes nothing. The items
        /// are only written when Save runs, all in one SaveChanges call.
        /// </summary>
        public void UpdateConfig(IEnumerable<Config> configs)
        {
            foreach (Config item in configs)
            {
                context.Entry(item).State = System.Data.Entity.EntityState.Modified;
            }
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
