/*
 * Declares two overtime request queries: a filtered, paged grid of requests with a total row
 * count, and the detail tree of a single request looked up by its id.
 */
using Models.Workflow.AdministrativeRequests.Dto;
using SST.ExtensionMethods.Paging;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace BLL.Workflow._IAppServices.AdministrativeRequests
{
    public interface IOverTimeRequestAppService
    {
        Task<PagingResult<OverTimeRequestGridDto>> GetAllOverTimeRequestWithPagingAsync(PagingRequest pagingParameters);

        Task<IEnumerable<object>> GetOverTimeRequestDetailsTreeAsync(int overTimeRequestId);
    }
}
