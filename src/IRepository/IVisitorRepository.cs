/*
 * Contract for a disposable store of Visitor records; reads return only the full list, and
 * deletion takes an integer id.
 */
using System;
using System.Collections.Generic;

namespace MireTec.DAL.IRepository
{
    public interface IVisitorRepository : IDisposable
    {
        IEnumerable<Visitor> GetVisitors();
        void InsertVisitor(Visitor visitor);
        void DeleteVisitor(int visitorId);
        void UpdateVisitor(Visitor visitor);
        void Save();
    }
}
