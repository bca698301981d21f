/*
 * Calls the database function Wf.GetMyBackEmployeesIds for the employee id given at construction
 * and returns its scalar string result, using Dapper on the context's connection.
 */
using DAL.Workflow.ApplicationContext;
using Dapper;
using Microsoft.EntityFrameworkCore;

namespace DAL.Workflow
{
    public class EmployeesInformationsSetAppService(WorkflowContext context, int employeeId)
    {
        public string GetMyBackEmployeesIds_fn() => context.Database.GetDbConnection().ExecuteScalar<string>("SELECT Wf.GetMyBackEmployeesIds(@EmployeeId)", new { EmployeeId = employeeId });
    }
}
