// Stand-in for the framework's data-layer settings: the connection string to MariaDB.
using SelveMex.Common.Shared.DI;

namespace SelveMex.Common.DAL
{
    public interface IDALConfig
    {
        string ConnectionString { get; }
    }

    public class DALConfig : IDALConfig
    {
        public DALConfig([ConnectionString] string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; }
    }
}
