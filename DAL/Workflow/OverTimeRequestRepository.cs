/*
 * Exposes the workflow context's underlying database connection so callers can run Dapper queries
 * and stored procedures on it.
 */
using DAL.Workflow._IRepositories;
using DAL.Workflow.ApplicationContext;
using Microsoft.EntityFrameworkCore;
using System.Data.Common;

namespace DAL.Workflow
{
    public class OverTimeRequestRepository(WorkflowContext context) : IOverTimeRequestRepository
    {
        public DbConnection DbConnection => context.Database.GetDbConnection();
    }
}
