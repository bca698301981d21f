/*
 * Builds the overtime repository and the employee-information service once per instance, over one
 * shared WorkflowContext, and passes the employee id to the latter; both are get-only and fixed at
 * construction.
 */
using DAL.Workflow._IRepositories;
using DAL.Workflow.ApplicationContext;

namespace DAL.Workflow
{
    public class WFUnitOfWork(WorkflowContext context, int employeeId)
    {
        public IOverTimeRequestRepository OverTimeRequestRepository { get; } = new OverTimeRequestRepository(context);

        public EmployeesInformationsSetAppService EmployeesInformationsSetAppService { get; } = new EmployeesInformationsSetAppService(context, employeeId);
    }
}
