using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.OldModels
{
    /// <summary>
    /// 线条识别记录类
    /// </summary>
    public class ServiceShapeRecordOldModel : ServiceBaseOldModel
    {
        /// <summary>
        /// 识别的数据库类型
        /// </summary>
        public ServiceDatabaseTypeEnum RecognizeDataBaseType { get; set; }

        /// <summary>
        /// 识别曲线类型
        /// </summary>
        public int IdentifyCurve { get; set; }

        /// <summary>
        /// 识别的曲线类型的文本
        /// </summary>
        public string IdentifyCurveText { get; set; }

        /// <summary>
        /// 期望曲线类型
        /// </summary>
        public int ExpectCurve { get; set; }

        /// <summary>
        /// 期望曲线类型的文本
        /// </summary>
        public string ExpectCurveText { get; set; }

        /// <summary>
        /// 正确性，1：正确，0：错误
        /// </summary>
        public int IsCorrect { get; set; }

        /// <summary>
        /// 折线点数
        /// </summary>
        public int PointSize { get; set; }

        /// <summary>
        /// 折线点
        /// </summary>
        public byte[] Points { get; set; }
    }
}
