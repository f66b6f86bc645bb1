using Garretor.Dispenser.Entities.OperationLogs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Garretor.Dispenser.Managers.OperationLogs
{
    /// <summary>
    /// 操作日志管理器
    /// </summary>
    public interface IOperationLogManager
    {
        /// <summary>
        /// The rows of one 1-based page of the matches, and the number of all matches.
        /// </summary>
        Task<(List<OperationLogEntity>, int)> GetListAndCountAsync(Expression<Func<OperationLogEntity, bool>> predicate,
            Func<IQueryable<OperationLogEntity>, IOrderedQueryable<OperationLogEntity>> orderBy,
            int pageIndex, int pageSize);
    }
}
