/*
 * One row of the log table: a row number, the user, a time that cannot be null, and one content
 * string in place of the two-language pair.
 */
using System;

namespace Garretor.Dispenser.Entities.OperationLogs
{
    /// <summary>
    /// 操作日志表格的一行
    /// </summary>
    public class OperationLogModel
    {
        public int RowNum { get; set; }
        public string Username { get; set; }
        public DateTime CreationTime { get; set; }
        public string Content { get; set; }
    }
}
