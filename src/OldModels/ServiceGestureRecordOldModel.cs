using Dalvovik.Windows.IService.Models;

namespace Dalvovik.Windows.IService.OldModels
{
    /// <summary>
    /// 笔势记录类
    /// </summary>
    public class ServiceGestureRecordOldModel : ServiceBaseOldModel
    {
        /// <summary>
        /// 识别的数据库类型
        /// </summary>
        public ServiceDatabaseTypeEnum RecognizeDataBaseType { get; set; }

        /// <summary>
        /// 识别笔势类型
        /// </summary>
        public int IdentifyGestureType { get; set; }

        /// <summary>
        /// 识别笔势类型的文本
        /// </summary>
        public string IdentifyGestureText { get; set; }

        /// <summary>
        /// 期望笔势类型
        /// </summary>
        public int ExpectGestureType { get; set; }

        /// <summary>
        /// 期望笔势类型文本
        /// </summary>
        public string ExpectGestureText { get; set; }

        /// <summary>
        /// 正确性，1：正确，0：错误
        /// </summary>
        public int Accurate { get; set; }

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
