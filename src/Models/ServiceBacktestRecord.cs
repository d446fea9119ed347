namespace Dalvovik.Windows.IService.Models
{
    /// <summary>
    /// 回测记录类
    /// </summary>
    public class ServiceBacktestRecord : ServiceBaseModel
    {
        /// <summary>
        /// 识别数据库类型
        /// </summary>
        public ServiceDatabaseTypeEnum RecognizeDataBaseType { get; set; }

        /// <summary>
        /// 数据库文件路径
        /// </summary>
        public string FileFullPath { get; set; }

        /// <summary>
        /// 回测类型，1：手动回测，2：采集回测
        /// </summary>
        public string BacktestType { get; set; }

        /// <summary>
        /// 本次文件采集的识别类型
        /// </summary>
        public string RecordType { get; set; }

        /// <summary>
        /// 一个类型记录总数（一轮种的某一类的数量）
        /// </summary>
        public int? OneTypeRecordsTotal { get; set; }

        /// <summary>
        /// 单个类型已完成采集数量
        /// </summary>
        public int? OneTypeCompletedRecordCount { get; set; }

        /// <summary>
        /// 回测正确数量
        /// </summary>
        public int? BacktestTrueCount { get; set; }

        /// <summary>
        /// 回测正确率(%)
        /// </summary>
        public float? BacktestAccuracy { get; set; }

        /// <summary>
        /// 引擎类型
        /// </summary>
        public string EngineType { get; set; }

        /// <summary>
        /// 引擎版本
        /// </summary>
        public string EngineVersion { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime { get; set; }
    }
}
