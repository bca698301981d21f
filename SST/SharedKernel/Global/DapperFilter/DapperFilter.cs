/*
 * Page number, page size and named filter values for a query. ToString writes all three as JSON,
 * and Filters starts empty, so keys can be added directly.
 */
using System.Collections.Generic;
using System.Text.Json;

namespace SST.SharedKernel.Global.DapperFilter
{
    public class DapperFilter
    {
        public int PageNumber { get; set; }
        public int PageSize { get; set; }
        public Dictionary<string, object> Filters { get; set; } = new();

        public override string ToString() => JsonSerializer.Serialize(this);
    }
}
