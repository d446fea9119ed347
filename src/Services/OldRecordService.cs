/*
 * Base for the legacy record services: table handling comes from SqliteRecordService. File-kind
 * checks go to a private OldCommonService, so the answer does not depend on which table this
 * instance was built for.
 */
using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// 旧版记录服务：旧版笔势、线条记录表共用
    /// </summary>
    public abstract class OldRecordService<T> : SqliteRecordService<T>
    {
        private readonly OldCommonService oldCommonService = new OldCommonService();

        /// <summary>
        /// 以表名创建
        /// </summary>
        protected OldRecordService(string tableName) : base(tableName)
        {
        }

        /// <summary>
        /// 获取当前链接的数据库是哪一张表
        /// </summary>
        public ServiceDatabaseTypeEnum GetDbFileIsValid(string dbFilePath)
        {
            return oldCommonService.GetDbFileIsValid(dbFilePath);
        }
    }
}
