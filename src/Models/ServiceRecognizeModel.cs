namespace Dalvovik.Windows.IService.Models
{
    /// <summary>
    /// 识别记录类
    /// </summary>
    public class ServiceRecognizeModel : ServiceBaseModel
    {
        /// <summary>
        /// 识别的数据库类型
        /// </summary>
        public ServiceDatabaseTypeEnum RecognizeDataBaseType { get; set; }

        /// <summary>
        /// 折线点
        /// </summary>
        public string Points { get; set; }

        /// <summary>
        /// 图片，自己添加的图片
        /// </summary>
        public string Picture { get; set; }

        /// <summary>
        /// 期望识别结果
        /// </summary>
        public string ExpectedResults { get; set; }

        /// <summary>
        /// 识别难度，难度等级，1：容易，2：一般，3：困难
        /// </summary>
        public int Difficulty { get; set; }

        /// <summary>
        /// 回测结果，null：未回测，0：回测失败，1：回测成功
        /// </summary>
        public int? BackTestResults { get; set; }

        /// <summary>
        /// 识别结果
        /// </summary>
        public string RecognitionResults { get; set; }

        /// <summary>
        /// 识别模型
        /// </summary>
        public int Model { get; set; }

        /// <summary>
        /// 识别语言
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// 回测时间
        /// </summary>
        public string BackTestTime { get; set; }

        /// <summary>
        /// 识别耗时
        /// </summary>
        public long RecognitionTime { get; set; }

        /// <summary>
        /// 笔迹版本
        /// </summary>
        public int HandwritingVersion { get; set; }

        /// <summary>
        /// 引擎版本
        /// </summary>
        public string EngineVersion { get; set; }

        /// <summary>
        /// 设备名称
        /// </summary>
        public string DeviceName { get; set; }

        /// <summary>
        /// 设备系统
        /// </summary>
        public string DeviceSystem { get; set; }

        /// <summary>
        /// 分辨率
        /// </summary>
        public string ResolvingPower { get; set; }

        /// <summary>
        /// DPI
        /// </summary>
        public int Dpi { get; set; }

        /// <summary>
        /// 记录状态，判断数据是否可用，0:未标记，1待标记，2：已标记
        /// </summary>
        public int Status { get; set; }

        /// <summary>
        /// 采集数据状态改变时间
        /// </summary>
        public string MarkTime { get; set; }
    }
}
