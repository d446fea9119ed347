using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.InterFaces
{
    /// <summary>
    /// 通用操作协议
    /// </summary>
    public interface ICommonService
    {
        /// <summary>
        /// 获取当前链接的数据库是哪一张表
        /// </summary>
        ServiceDatabaseTypeEnum GetDbFileIsValid(string dbFilePath);

        /// <summary>
        /// 判断是否是回测记录数据表
        /// </summary>
        bool GetIsBacktestRecordTable(string dbFilePath);
    }
}
