namespace Dorvania.Infrastructure.DataAccess
{
    using System.Threading.Tasks;

    /// <summary>
    /// Provides connection strings by name.
    /// </summary>
    public interface IConnectionStringProvider
    {
        /// <summary>
        /// Asynchronous, so implementations may resolve the name from an outside source.
        /// </summary>
        Task<string> GetConnectionString(string connectionStringName);
    }
}
