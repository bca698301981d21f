/*
 * Carries the page number, page size and filters for a paged query.
 */
using SST.SharedKernel.Global.DapperFilter;

namespace SST.ExtensionMethods.Paging
{
    public class PagingRequest
    {
        public DapperFilter DapperFilter { get; set; }
    }
}
