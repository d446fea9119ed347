/*
 * One class serves the Recognize, GestureRecognize and ShapeRecognize tables. The constructor
 * turns the enum value into the table name, so each instance works on its own table with the same
 * row shape. Kind checks go to a private CommonService. The backtest methods read and write the
 * BackTestResults and RecognitionResults columns of this instance's table.
 */
using System.Collections.Generic;
using Dalvovik.Windows.IService.InterFaces;
using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// 识别记录服务：识别、笔势识别、线条识别记录表共用，表名为数据库类型
    /// </summary>
    public class RecognizeService : SqliteRecordService<ServiceRecognizeModel>, IRecognizeService, IGestureRecognizeService, IShapeRecognizeService
    {
        private readonly CommonService commonService = new CommonService();

        /// <summary>
        /// 以数据库类型创建
        /// </summary>
        public RecognizeService(ServiceDatabaseTypeEnum databaseType) : base(databaseType.ToString())
        {
        }

        /// <summary>
        /// 获取当前链接的数据库是哪一张表
        /// </summary>
        public ServiceDatabaseTypeEnum GetDbFileIsValid(string dbFilePath)
        {
            return commonService.GetDbFileIsValid(dbFilePath);
        }

        /// <summary>
        /// 判断是否是回测记录数据表
        /// </summary>
        public bool GetIsBacktestRecordTable(string dbFilePath)
        {
            return commonService.GetIsBacktestRecordTable(dbFilePath);
        }

        /// <summary>
        /// 根据id修改识别数据到数据库中
        /// </summary>
        public void UpdateBackTestById(int id, bool backTestResults, string recognitionResults, string dbFilePath)
        {
            // The bool is written as 1 or 0 to match the integer column and the BackTestResults =
            // 0 filter below; an id with no row changes nothing.
            Execute(dbFilePath, $"UPDATE {TableName} SET BackTestResults = @result, RecognitionResults = @recognitionResults WHERE id = @id",
                new { id, result = backTestResults ? 1 : 0, recognitionResults });
        }

        /// <summary>
        /// 查询回测错误的数据
        /// </summary>
        public List<ServiceRecognizeModel> GetBacktestErrorRecognizeData(string dbFilePath, string recognitionResults)
        {
            // Only rows stored as 0 match; rows never backtested hold NULL, which does not equal
            // 0, so they are not returned.
            return Select(dbFilePath, "WHERE BackTestResults = 0 AND RecognitionResults = @recognitionResults ORDER BY id", new { recognitionResults });
        }
    }
}
