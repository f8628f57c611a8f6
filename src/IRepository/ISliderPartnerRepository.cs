/*
 * Contract for a disposable store of SliderPartner records, each addressed by integer id, with
 * list, lookup, insert, update and delete and a separate Save.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface ISliderPartnerRepository : IDisposable
    {
        IEnumerable<SliderPartner> GetSliderPartners();
        SliderPartner GetSliderPartnerByID(int SliderPartnerId);
        void InsertSliderPartner(SliderPartner SliderPartner);
        void DeleteSliderPartner(int SliderPartnerId);
        void UpdateSliderPartner(SliderPartner SliderPartner);
        void Save();
    }
}
