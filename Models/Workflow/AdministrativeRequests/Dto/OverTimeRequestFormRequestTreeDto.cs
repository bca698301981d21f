/*
 * One node of a request's detail tree, where a null ParentId marks a root.
 */
namespace Models.Workflow.AdministrativeRequests.Dto
{
    public class OverTimeRequestFormRequestTreeDto
    {
        public int Id { get; set; }
        public int? ParentId { get; set; }
        public string Name { get; set; }
    }
}
