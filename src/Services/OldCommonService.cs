/*
 * Maps a file holding a legacy record table to the recognition kind it corresponds to, using
 * read-only table probes.
 */
using Dalvovik.Windows.IService.Models;
using Dalvovik.Windows.IService.OldInterFaces;

namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// 旧版通用操作：判断旧版数据库文件中的记录表
    /// </summary>
    public class OldCommonService : IOldCommonService
    {
        /// <summary>
        /// 获取当前链接的数据库是哪一张表
        /// </summary>
        public ServiceDatabaseTypeEnum GetDbFileIsValid(string dbFilePath)
        {
            // The gesture table is checked first, so a file holding both legacy tables reports
            // GestureRecognize.
            if (SqliteFile.HasTable(dbFilePath, TableNames.GestureRecord)) return ServiceDatabaseTypeEnum.GestureRecognize;
            if (SqliteFile.HasTable(dbFilePath, TableNames.ShapeRecord)) return ServiceDatabaseTypeEnum.ShapeRecognize;
            return ServiceDatabaseTypeEnum.None;
        }
    }
}
