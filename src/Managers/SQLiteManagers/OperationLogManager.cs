/*
 * Serves paged operation-log queries from one SQLite file through Dapper. The constructor opens a
 * connection once to create the table if it is missing. Each query opens its own connection, reads
 * every row, and then filters, orders and pages them in memory with LINQ, so the predicate and the
 * ordering run as compiled delegates over objects, not as SQL.
 */
using Dapper;
using Garretor.Dispenser.Entities.OperationLogs;
using Garretor.Dispenser.Managers.OperationLogs;
using Microsoft.Data.Sqlite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace Garretor.Dispenser.Managers.SQLiteManagers
{
    /// <summary>
    /// 操作日志管理器（SQLite）
    /// </summary>
    public class OperationLogManager : IOperationLogManager
    {
        const string CreateTableSql = @"CREATE TABLE IF NOT EXISTS OperationLog (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Username TEXT NOT NULL,
    ContentCN TEXT NOT NULL,
    ContentEN TEXT NOT NULL,
    CreationTime DATETIME NOT NULL)";

        readonly string _connectionString;

        /// <summary>
        /// Creates the OperationLog table when the database lacks it.
        /// </summary>
        public OperationLogManager(string connectionString)
        {
            _connectionString = connectionString;
            using (var connection = new SqliteConnection(_connectionString))
            {
                // Dapper opens the closed connection for this call, so the table exists before any
                // query runs.
                connection.Execute(CreateTableSql);
            }
        }

        public async Task<(List<OperationLogEntity>, int)> GetListAndCountAsync(Expression<Func<OperationLogEntity, bool>> predicate,
            Func<IQueryable<OperationLogEntity>, IOrderedQueryable<OperationLogEntity>> orderBy,
            int pageIndex, int pageSize)
        {
            using (var connection = new SqliteConnection(_connectionString))
            {
                var rows = await connection.QueryAsync<OperationLogEntity>(
                    "SELECT Id, Username, ContentCN, ContentEN, CreationTime FROM OperationLog");
                // AsQueryable over the loaded list makes Where compile the expression tree, and
                // the filter runs again for the count below.
                var matches = rows.AsQueryable().Where(predicate);
                // A page index below 1 skips nothing, so page 0 gives the first page.
                var page = orderBy(matches).Skip((pageIndex - 1) * pageSize).Take(pageSize).ToList();
                // The count covers every match, not just the page: with 13 matches and page size
                // 5, page 3 skips 10 and returns 3 rows while the count stays 13.
                return (page, matches.Count());
            }
        }
    }
}
