/*
 * EF Core context whose provider and connection come from caller-built options, such as MySQL.
 */
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow.ApplicationContext
{
    public class WorkflowContext : DbContext
    {
        public WorkflowContext(DbContextOptions<WorkflowContext> options) : base(options) { }
    }
}
