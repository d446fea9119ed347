using Dalvovik.Windows.IService.InterFaces;
using Dalvovik.Windows.IService.OldInterFaces;

namespace Dalvovik.Windows.IService
{
    /// <summary>
    /// Single access point for all data services. The first group works on current-format
    /// databases; the legacy group reads old gesture and shape files so they can be imported. Every
    /// service method takes the database file path explicitly rather than reading it from this
    /// wrapper.
    /// </summary>
    public interface IServiceWrap
    {
        #region 识别服务

        /// <summary>
        /// 通用接口服务
        /// </summary>
        ICommonService CommonService { get; }

        /// <summary>
        /// 识别接口服务
        /// </summary>
        IRecognizeService RecognizeService { get; }

        /// <summary>
        /// 笔势识别记录服务
        /// </summary>
        IGestureRecognizeService GestureRecognizeService { get; }

        /// <summary>
        /// 线条识别记录服务
        /// </summary>
        IShapeRecognizeService ShapeRecognizeService { get; }

        /// <summary>
        /// 回测记录服务
        /// </summary>
        IBacktestRecordService BacktestRecordService { get; }

        #endregion 识别服务
        #region 旧版服务

        /// <summary>
        /// 通用操作协议
        /// </summary>
        IOldCommonService OldCommonService { get; }

        /// <summary>
        /// 笔势记录服务
        /// </summary>
        IOldGestureRecordService OldGestureRecordService { get; }

        /// <summary>
        /// 线段记录服务
        /// </summary>
        IOldShapeRecordService OldShapeRecordService { get; }

        #endregion 旧版服务
    }
}
