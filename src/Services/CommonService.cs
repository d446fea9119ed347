/*
 * Tells what kind of record file a path is by probing for known table names with
 * SqliteFile.HasTable, which opens read-only and so does not create the file.
 */
using System.Linq;
using Dalvovik.Windows.IService.InterFaces;
using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// 通用操作：判断数据库文件中的记录表
    /// </summary>
    public class CommonService : ICommonService
    {
        private static readonly ServiceDatabaseTypeEnum[] RecordTables =
        {
            ServiceDatabaseTypeEnum.Recognize, ServiceDatabaseTypeEnum.GestureRecognize, ServiceDatabaseTypeEnum.ShapeRecognize
        };

        /// <summary>
        /// 获取当前链接的数据库是哪一张表
        /// </summary>
        public ServiceDatabaseTypeEnum GetDbFileIsValid(string dbFilePath)
        {
            // The first listed table present wins; with none present FirstOrDefault returns the
            // enum's default, which the tests expect to be None.
            return RecordTables.FirstOrDefault(t => SqliteFile.HasTable(dbFilePath, t.ToString()));
        }

        /// <summary>
        /// 判断是否是回测记录数据表
        /// </summary>
        public bool GetIsBacktestRecordTable(string dbFilePath)
        {
            return SqliteFile.HasTable(dbFilePath, TableNames.BacktestRecord);
        }
    }
}
