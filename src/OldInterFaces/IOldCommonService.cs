using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.OldInterFaces
{
    /// <summary>
    /// 通用操作协议
    /// </summary>
    public interface IOldCommonService
    {
        /// <summary>
        /// 获取当前链接的数据库是哪一张表
        /// </summary>
        ServiceDatabaseTypeEnum GetDbFileIsValid(string dbFilePath);
    }
}
