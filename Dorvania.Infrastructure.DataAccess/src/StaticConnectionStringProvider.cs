/*
 * Returns the connection string given at construction as a completed task, whatever name is
 * requested.
 */
namespace Dorvania.Infrastructure.DataAccess
{
    using System.Threading.Tasks;

    public class StaticConnectionStringProvider : IConnectionStringProvider
    {
        private readonly string _connectionString;

        public StaticConnectionStringProvider(string connectionString)
        {
            _connectionString = connectionString;
        }

        public Task<string> GetConnectionString(string _)
        {
            return Task.FromResult(_connectionString);
        }
    }
}
