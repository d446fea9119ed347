using System.Collections.Generic;
using Dalvovik.Windows.IService.OldModels;

namespace Dalvovik.Windows.IService.OldInterFaces
{
    /// <summary>
    /// 通用识别协议
    /// </summary>
    public interface IOldShapeRecordService : IOldCommonService
    {
        /// <summary>
        /// 创建数据库以及初始化
        /// </summary>
        bool CreateDataBaseAndInitTables(string dbFilePath);

        /// <summary>
        /// 获取识别数据
        /// </summary>
        List<ServiceShapeRecordOldModel> GetRecognizeData(string dbFilePath);

        /// <summary>
        /// 批量插入识别数据到数据库中
        /// </summary>
        void InsertRecognizeList(string dbFilePath, List<ServiceShapeRecordOldModel> lstRecognize);
    }
}
