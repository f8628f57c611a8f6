/*
 * Handles OrderDomainList rows in the context it receives, reading them all, by key or by product.
 * Inserts, deletes and updates are staged until Save calls SaveChanges. Dispose disposes the
 * context too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class OrderDomainListRepository : IOrderDomainListRepository, IDisposable
    {
        MireTecEntities context;
        private bool disposed = false;

        public OrderDomainListRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<OrderDomainList> GetOrderDomainLists()
        {
            return context.OrderDomainLists;
        }

        /// <summary>
        /// Filters on ProductId and returns a deferred query; a product with no rows yields an
        /// empty sequence, not null.
        /// </summary>
        public IEnumerable<OrderDomainList> GetOderDomainListByProductID(int ProductId)
        {
            return context.OrderDomainLists.Where(a => a.ProductId == ProductId);
        }

        public OrderDomainList GetOrderDomainListByID(int OrderDomainListId)
        {
            return context.OrderDomainLists.Find(OrderDomainListId);
        }

        public void InsertOrderDomainList(OrderDomainList OrderDomainList)
        {
            context.OrderDomainLists.Add(OrderDomainList);
        }

        public void DeleteOrderDomainList(int OrderDomainListId)
        {
            OrderDomainList OrderDomainList = context.OrderDomainLists.Find(OrderDomainListId);
            context.OrderDomainLists.Remove(OrderDomainList);
        }

        public void UpdateOrderDomainList(OrderDomainList OrderDomainList)
        {
            // Marks every property modified so Save rewrites the whole row, attaching the object
            // if the context isn't tracking it.
            context.Entry(OrderDomainList).State = System.Data.Entity.EntityState.Modified;
        }

        public void Save()
        {
            context.SaveChanges();
        }

        /// <summary>
        /// The disposed flag makes repeat calls harmless. The context is only disposed on the
        /// explicit Dispose path, and SuppressFinalize then skips finalization.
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
