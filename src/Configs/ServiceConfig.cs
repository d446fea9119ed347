using System.Xml.Serialization;
using Dalvovik.Windows.IConfiguration;
using Dalvovik.Windows.IConfiguration.Attributes;
using Dalvovik.Windows.XmlConfigration;

namespace Dalvovik.Windows.IService.Configs
{
    /// <summary>
    /// 识别配置类
    /// </summary>
    [XmlRoot("config")]
    [ConfigurationPath(Path = @"Configs\ServiceConfig.xml")]
    [ConfigurationSourceBuilder(ConfigTarget = typeof(ServiceConfig), ConfigurationSourceType = typeof(XmlConfigurationSource))]
    public class ServiceConfig
    {
        /// <summary>
        /// 数据库类型
        /// </summary>
        [XmlConfigurationNode(Path = "DbType")]
        public string DbType { get; set; }

        /// <summary>
        /// 数据库文件路径
        /// </summary>
        [XmlConfigurationNode(Path = "SqliteDbFilePath")]
        public string SqliteDbFilePath { get; set; }
    }
}
