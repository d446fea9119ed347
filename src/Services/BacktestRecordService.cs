/*
 * Keeps backtest summaries in the BacktestRecord table and answers queries filtered by the
 * recognition kind each row belongs to. Each call opens its own connection to the given file
 * through the base class. Inserts and updates reuse the base's column-driven SQL, and the lookups
 * add WHERE and ORDER BY clauses to the base Select. Dapper binds the enum argument as its
 * underlying integer, which matches the INTEGER column the base creates for the enum property.
 */
using System.Collections.Generic;
using System.Linq;
using Dalvovik.Windows.IService.InterFaces;
using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// 回测记录服务
    /// </summary>
    public class BacktestRecordService : SqliteRecordService<ServiceBacktestRecord>, IBacktestRecordService
    {
        /// <summary>
        /// 创建回测记录服务
        /// </summary>
        public BacktestRecordService() : base(TableNames.BacktestRecord)
        {
        }

        /// <summary>
        /// 获取识别回测数据
        /// </summary>
        public List<ServiceBacktestRecord> GetBacktestRecordData(string dbFilePath, ServiceDatabaseTypeEnum serviceDatabaseTypeEnum)
        {
            return Select(dbFilePath, "WHERE RecognizeDataBaseType = @serviceDatabaseTypeEnum ORDER BY id", new { serviceDatabaseTypeEnum });
        }

        /// <summary>
        /// 获取最新的回测数据
        /// </summary>
        public ServiceBacktestRecord GetNewBacktestRecordData(string dbFilePath, ServiceDatabaseTypeEnum serviceDatabaseTypeEnum)
        {
            // Latest means highest id; FirstOrDefault gives null when no row has that kind.
            return Select(dbFilePath, "WHERE RecognizeDataBaseType = @serviceDatabaseTypeEnum ORDER BY id DESC LIMIT 1", new { serviceDatabaseTypeEnum }).FirstOrDefault();
        }

        /// <summary>
        /// 插入回测数据到数据库中
        /// </summary>
        public void InsertBacktestRecord(string dbFilePath, ServiceBacktestRecord backtestRecord)
        {
            // The new row's id comes from the autoincrement key, because the insert column list
            // leaves id out.
            InsertRecognize(dbFilePath, backtestRecord);
        }

        /// <summary>
        /// 根据回测记录更新回测数据到数据库中
        /// </summary>
        public void UpdateBacktestRecord(string dbFilePath, ServiceBacktestRecord backtestRecord)
        {
            // The row is chosen by the record's id and every other column is overwritten, so the
            // record should be one read from the table.
            UpdateRecognize(dbFilePath, backtestRecord);
        }

        /// <summary>
        /// 根据回测类型查询数据
        /// </summary>
        public ServiceBacktestRecord GetBacktestRecordDataByRecordType(string dbFilePath, ServiceDatabaseTypeEnum serviceDatabaseTypeEnum, string recordType)
        {
            // Among rows matching both kind and RecordType the highest id wins; with rows 1
            // (Gesture, a) and 3 (Gesture, b), asking for Gesture and a gives row 1.
            return Select(dbFilePath, "WHERE RecognizeDataBaseType = @serviceDatabaseTypeEnum AND RecordType = @recordType ORDER BY id DESC LIMIT 1",
                new { serviceDatabaseTypeEnum, recordType }).FirstOrDefault();
        }

        /// <summary>
        /// 根据回测记录删除数据库中的所有数据
        /// </summary>
        public void DeleteAllBacktestRecordData(string dbFilePath)
        {
            // Removes every row but keeps the table, so the file still counts as a backtest record
            // table.
            Execute(dbFilePath, $"DELETE FROM {TableName}", null);
        }
    }
}
