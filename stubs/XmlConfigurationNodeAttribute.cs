// Stand-in for the configuration library: the XML node that fills a property.
using System;

namespace Dalvovik.Windows.XmlConfigration
{
    /// <summary>
    /// XML 节点路径，相对于根元素
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class XmlConfigurationNodeAttribute : Attribute
    {
        /// <summary>
        /// 节点路径
        /// </summary>
        public string Path { get; set; }
    }
}
