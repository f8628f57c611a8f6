/*
 * Reads and stages changes to Customer rows in the context it is given, looking them up by numeric
 * key or by the string IdCustomer value. Changes take effect only when Save calls SaveChanges, and
 * Dispose disposes the context as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MireTec.DAL.IRepository;

namespace MireTec.DAL.Repository
{
    public class CustomerRepository : ICustomerRepository, IDisposable
    {
        MireTecEntities context;
        private bool disposed = false;

        public CustomerRepository(MireTecEntities context)
        {
            this.context = context;
        }

        public IEnumerable<Customer> GetCustomers()
        {
            return context.Customers;
        }

        public Customer GetCustomerByID(int CustomerId)
        {
            return context.Customers.Find(CustomerId);
        }

        public Customer GetCustomerByGuiId(string GuiId)
        {
            // Compares the string IdCustomer column, not the int key. SingleOrDefault gives null
            // when no row matches and throws InvalidOperationException when two or more do.
            return context.Customers.Where(a => a.IdCustomer == GuiId).SingleOrDefault();
        }

        public void InsertCustomer(Customer Customer)
        {
            context.Customers.Add(Customer);
        }

        public void DeleteCustomer(int CustomerId)
        {
            Customer Customer = context.Customers.Find(CustomerId);
            context.Customers.Remove(Customer);
        }

        public void UpdateCustomer(Customer Customer)
        {
            // Setting Modified attaches an untracked customer and flags every property for writing
            // on Save.
            context.Entry(Customer).State = System.Data.Entity.EntityState.Modified;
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
