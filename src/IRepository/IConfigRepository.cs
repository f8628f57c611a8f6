/*
 * Contract for a disposable store of Config records; besides the single-record methods,
 * UpdateConfig has an overload that takes a whole collection of configs at once.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface IConfigRepository : IDisposable
    {
        IEnumerable<Config> GetConfigs();
        Config GetConfigByID(int configId);
        void InsertConfig(Config config);
        void UpdateConfig(IEnumerable<Config> configs);
        void DeleteConfig(int configId);
        void UpdateConfig(Config config);
        void Save();
    }
}
