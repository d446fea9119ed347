using System.Collections.Generic;
using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.InterFaces
{
    /// <summary>
    /// 线识别专用协议
    /// </summary>
    public interface IShapeRecognizeService : ICommonService
    {
        /// <summary>
        /// 创建数据库以及初始化
        /// </summary>
        bool CreateDataBaseAndInitTables(string dbFilePath);

        /// <summary>
        /// 获取识别数据
        /// </summary>
        List<ServiceRecognizeModel> GetRecognizeData(string dbFilePath);

        /// <summary>
        /// 根据id修改识别数据到数据库中
        /// </summary>
        void UpdateBackTestById(int id, bool backTestResults, string recognitionResults, string dbFilePath);

        /// <summary>
        /// 插入识别数据到数据库中
        /// </summary>
        void InsertRecognize(string dbFilePath, ServiceRecognizeModel recognizeModel);

        /// <summary>
        /// 批量插入识别数据到数据库中
        /// </summary>
        void InsertRecognizeList(string dbFilePath, List<ServiceRecognizeModel> lstRecognize);

        /// <summary>
        /// 根据识别记录更新识别数据到数据库中
        /// </summary>
        void UpdateRecognize(string dbFilePath, ServiceRecognizeModel recognize);

        /// <summary>
        /// 查询回测错误的数据
        /// </summary>
        List<ServiceRecognizeModel> GetBacktestErrorRecognizeData(string dbFilePath, string recognitionResults);
    }
}
