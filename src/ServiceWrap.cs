using Dalvovik.Windows.IService.InterFaces;
using Dalvovik.Windows.IService.Models;
using Dalvovik.Windows.IService.OldInterFaces;
using Dalvovik.Windows.IService.Services;

namespace Dalvovik.Windows.IService
{
    /// <summary>
    /// 数据服务的统一入口，每个服务各创建一个
    /// </summary>
    public class ServiceWrap : IServiceWrap
    {
        /// <summary>
        /// 通用接口服务
        /// </summary>
        public ICommonService CommonService { get; } = new CommonService();

        /// <summary>
        /// 识别接口服务
        /// </summary>
        public IRecognizeService RecognizeService { get; } = new RecognizeService(ServiceDatabaseTypeEnum.Recognize);

        /// <summary>
        /// 笔势识别记录服务
        /// </summary>
        public IGestureRecognizeService GestureRecognizeService { get; } = new RecognizeService(ServiceDatabaseTypeEnum.GestureRecognize);

        /// <summary>
        /// 线条识别记录服务
        /// </summary>
        public IShapeRecognizeService ShapeRecognizeService { get; } = new RecognizeService(ServiceDatabaseTypeEnum.ShapeRecognize);

        /// <summary>
        /// 回测记录服务
        /// </summary>
        public IBacktestRecordService BacktestRecordService { get; } = new BacktestRecordService();

        /// <summary>
        /// 通用操作协议
        /// </summary>
        public IOldCommonService OldCommonService { get; } = new OldCommonService();

        /// <summary>
        /// 笔势记录服务
        /// </summary>
        public IOldGestureRecordService OldGestureRecordService { get; } = new OldGestureRecordService();

        /// <summary>
        /// 线段记录服务
        /// </summary>
        public IOldShapeRecordService OldShapeRecordService { get; } = new OldShapeRecordService();
    }
}
