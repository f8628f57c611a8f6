using System;
using System.IO;

namespace MireTec.DAL.Tests
{
    internal static class TestDatabase
    {
        /// <summary>
        /// Makes a fresh SQLite file under the temp folder, creates the tables from
        /// MyDomain_V1DB.sql and gives its connection string.
        /// </summary>
        public static string Create()
        {
            string connectionString = "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            using (MireTecEntities context = new MireTecEntities(connectionString))
            {
                context.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "MyDomain_V1DB.sql")));
            }
            return connectionString;
        }
    }
}
