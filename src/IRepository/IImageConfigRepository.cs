/*
 * Contract for a disposable store of ImageConfig records, each addressed by integer id, with list,
 * lookup, insert, update and delete plus a separate Save.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface IImageConfigRepository : IDisposable
    {
        IEnumerable<ImageConfig> GetImageConfigs();

        ImageConfig GetImageConfigByID(int imageConfigId);

        void InsertImageConfig(ImageConfig imageConfig);

        void DeleteImageConfig(int imageConfigId);

        void UpdateImageConfig(ImageConfig imageConfig);

        void Save();
    }
}
