/*
 * Holds the WFUnitOfWork that workflow request code uses to reach the database.
 */
using DAL.Workflow;

namespace BLL.Workflow
{
    public class WFCommonRequestFunctions
    {
        public WFUnitOfWork WFUnitOfWork { get; set; }
    }
}
