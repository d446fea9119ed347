using Dalvovik.Windows.IService.OldInterFaces;
using Dalvovik.Windows.IService.OldModels;

namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// 旧版笔势记录服务
    /// </summary>
    public class OldGestureRecordService : OldRecordService<ServiceGestureRecordOldModel>, IOldGestureRecordService
    {
        /// <summary>
        /// 创建旧版笔势记录服务
        /// </summary>
        public OldGestureRecordService() : base(TableNames.GestureRecord)
        {
        }
    }
}
