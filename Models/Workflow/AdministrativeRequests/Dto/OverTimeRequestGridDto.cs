/*
 * One row of the overtime request grid: the employee, the request date, the hours asked for and a
 * numeric status.
 */
using System;

namespace Models.Workflow.AdministrativeRequests.Dto
{
    public class OverTimeRequestGridDto
    {
        public int Id { get; set; }
        public int EmployeeId { get; set; }
        public DateTime RequestDate { get; set; }
        public decimal Hours { get; set; }
        public int Status { get; set; }
    }
}
