using Dalvovik.Windows.IService.OldInterFaces;
using Dalvovik.Windows.IService.OldModels;

namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// 旧版线条记录服务
    /// </summary>
    public class OldShapeRecordService : OldRecordService<ServiceShapeRecordOldModel>, IOldShapeRecordService
    {
        /// <summary>
        /// 创建旧版线条记录服务
        /// </summary>
        public OldShapeRecordService() : base(TableNames.ShapeRecord)
        {
        }
    }
}
