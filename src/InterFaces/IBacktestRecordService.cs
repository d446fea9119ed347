using System.Collections.Generic;
using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.InterFaces
{
    /// <summary>
    /// 回测服务协议
    /// </summary>
    public interface IBacktestRecordService
    {
        /// <summary>
        /// 创建数据库以及初始化
        /// </summary>
        bool CreateDataBaseAndInitTables(string dbFilePath);

        /// <summary>
        /// 获取识别回测数据
        /// </summary>
        List<ServiceBacktestRecord> GetBacktestRecordData(string dbFilePath, ServiceDatabaseTypeEnum serviceDatabaseTypeEnum);

        /// <summary>
        /// 获取最新的回测数据
        /// </summary>
        ServiceBacktestRecord GetNewBacktestRecordData(string dbFilePath, ServiceDatabaseTypeEnum serviceDatabaseTypeEnum);

        /// <summary>
        /// 插入回测数据到数据库中
        /// </summary>
        void InsertBacktestRecord(string dbFilePath, ServiceBacktestRecord backtestRecord);

        /// <summary>
        /// 根据回测记录更新回测数据到数据库中
        /// </summary>
        void UpdateBacktestRecord(string dbFilePath, ServiceBacktestRecord backtestRecord);

        /// <summary>
        /// 根据回测类型查询数据
        /// </summary>
        ServiceBacktestRecord GetBacktestRecordDataByRecordType(string dbFilePath, ServiceDatabaseTypeEnum serviceDatabaseTypeEnum, string recordType);

        /// <summary>
        /// 根据回测记录删除数据库中的所有数据
        /// </summary>
        void DeleteAllBacktestRecordData(string dbFilePath);
    }
}
