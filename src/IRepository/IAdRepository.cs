/*
 * Contract for a disposable store of Ad records: reads, inserts, updates and deletes by integer
 * id, plus a separate Save.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface IAdRepository : IDisposable
    {
        IEnumerable<Ad> GetAds();
        Ad GetAdByID(int AdId);
        void InsertAd(Ad Ad);
        void DeleteAd(int AdId);
        void UpdateAd(Ad Ad);
        void Save();
    }
}
