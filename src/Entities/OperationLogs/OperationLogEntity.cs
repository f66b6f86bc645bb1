/*
 * One OperationLog table row as Dapper reads it, with the content in two languages and a creation
 * time that may be null.
 */
using System;

namespace Garretor.Dispenser.Entities.OperationLogs
{
    /// <summary>
    /// 操作日志表 OperationLog 的一行
    /// </summary>
    public class OperationLogEntity
    {
        public long Id { get; set; }
        public string Username { get; set; }
        public string ContentCN { get; set; }
        public string ContentEN { get; set; }
        public DateTime? CreationTime { get; set; }
    }
}
