/*
 * One page of rows in TData, plus RowsCount, which is the total before paging.
 */
using System.Collections.Generic;

namespace SST.ExtensionMethods.Paging
{
    public class PagingResult<T>
    {
        public decimal RowsCount { get; set; }
        public IEnumerable<T> TData { get; set; }
    }
}
