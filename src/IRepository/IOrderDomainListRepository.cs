/*
 * Contract for a disposable store of OrderDomainList records; besides lookup by its own id, it
 * returns a list selected by a product id, so one product can match many entries.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface IOrderDomainListRepository : IDisposable
    {
        IEnumerable<OrderDomainList> GetOrderDomainLists();
        IEnumerable<OrderDomainList> GetOderDomainListByProductID(int ProductId);
        OrderDomainList GetOrderDomainListByID(int OrderDomainListId);

        void InsertOrderDomainList(OrderDomainList OrderDomainList);

        void DeleteOrderDomainList(int OrderDomainListId);

        void UpdateOrderDomainList(OrderDomainList OrderDomainList);

        void Save();
    }
}
