/*
 * Wraps ImageConfig rows in one context that it takes at construction and disposes along with
 * itself. Get calls query the database, and Find first looks among objects the context already
 * tracks. Insert, Delete and Update only mark the change, which Save then sends.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class ImageConfigRepository : IImageConfigRepository, IDisposable
    {
        private MireTecEntities context;
        private bool disposed = false;

        public ImageConfigRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<ImageConfig> GetImageConfigs()
        {
            // The set belongs to this repository's context, so enumerate it before Dispose, and
            // copy it first when the rows must outlive the repository.
            return context.ImageConfigs;
        }

        public ImageConfig GetImageConfigByID(int imageConfigId)
        {
            return context.ImageConfigs.Find(imageConfigId);
        }

        public void InsertImageConfig(ImageConfig imageConfig)
        {
            context.ImageConfigs.Add(imageConfig);
        }

        public void DeleteImageConfig(int imageConfigId)
        {
            ImageConfig imageConfig = context.ImageConfigs.Find(imageConfigId);
            context.ImageConfigs.Remove(imageConfig);
        }

        public void UpdateImageConfig(ImageConfig imageConfig)
        {
            context.Entry(imageConfig).State = System.Data.Entity.EntityState.Modified;
        }

        public void Save()
        {
            context.SaveChanges();
        }

        /// <summary>
        /// The disposed flag stops a second Dispose call from disposing the context again.
        /// </summary>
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
