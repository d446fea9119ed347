// Stand-in for the configuration library: names the class to fill and the source that reads it.
using System;

namespace Dalvovik.Windows.IConfiguration
{
    /// <summary>
    /// 配置源构建信息
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConfigurationSourceBuilderAttribute : Attribute
    {
        /// <summary>
        /// 配置目标类型
        /// </summary>
        public Type ConfigTarget { get; set; }

        /// <summary>
        /// 配置源类型
        /// </summary>
        public Type ConfigurationSourceType { get; set; }
    }
}
