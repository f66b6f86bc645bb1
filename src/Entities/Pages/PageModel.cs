using System;

namespace Garretor.Dispenser.Entities.Pages
{
    /// <summary>
    /// 分页信息
    /// </summary>
    public class PageModel
    {
        /// <summary>
        /// 1-based page index.
        /// </summary>
        public int PageIndex { get; set; } = 1;
        public int PageSize { get; set; } = 20;
        public int DataTotalCount { get; set; }

        /// <summary>
        /// The rows on the pages before this one.
        /// </summary>
        public int PreviousCount => (PageIndex - 1) * PageSize;

        /// <summary>
        /// At least 1, so an empty result still shows page 1 of 1.
        /// </summary>
        public int PageCount => Math.Max(1, (DataTotalCount + PageSize - 1) / PageSize);
    }
}
