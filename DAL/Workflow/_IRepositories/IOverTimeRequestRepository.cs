/*
 * Contract for overtime data access that offers only a database connection to run queries on.
 */
using System.Data.Common;

namespace DAL.Workflow._IRepositories
{
    public interface IOverTimeRequestRepository
    {
        DbConnection DbConnection { get; }
    }
}
