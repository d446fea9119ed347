// Stand-in for the configuration library: names the settings file of a class.
using System;

namespace Dalvovik.Windows.IConfiguration.Attributes
{
    /// <summary>
    /// 配置文件路径，相对于程序目录
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationPathAttribute : Attribute
    {
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public string Path { get; set; }
    }
}
