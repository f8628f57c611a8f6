/*
 * Contract for a disposable store of Module records: list, find by integer id, insert, update,
 * delete, and a separate Save.
 */
using System;
using System.Collections.Generic;
using MireTec.DAL;

namespace MireTec.DAL.IRepository
{
    public interface IModuleRepository : IDisposable
    {
        IEnumerable<Module> GetModules();

        Module GetModuleByID(int moduleId);

        void InsertModule(Module module);

        void DeleteModule(int moduleId);

        void UpdateModule(Module module);

        void Save();
    }
}
