/*
 * Contract for a disposable store of Customer records, found either by integer id or by a string
 * identifier, with insert, update, delete and a separate Save.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface ICustomerRepository : IDisposable
    {
        IEnumerable<Customer> GetCustomers();
        Customer GetCustomerByID(int CustomerId);
        Customer GetCustomerByGuiId(string GuiId);
        void InsertCustomer(Customer Customer);
        void DeleteCustomer(int CustomerId);
        void UpdateCustomer(Customer Customer);
        void Save();
    }
}
