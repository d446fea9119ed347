// Stand-in for the configuration library: reads a settings class from its XML file.
using System;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using System.Xml.XPath;
using Dalvovik.Windows.IConfiguration.Attributes;

namespace Dalvovik.Windows.XmlConfigration
{
    /// <summary>
    /// XML 配置源
    /// </summary>
    public class XmlConfigurationSource
    {
        /// <summary>
        /// 读取 T 的 [ConfigurationPath] 文件，按 [XmlConfigurationNode] 填充属性
        /// </summary>
        public T Load<T>() where T : new()
        {
            var relative = typeof(T).GetCustomAttribute<ConfigurationPathAttribute>().Path
                .Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
            var root = XDocument.Load(Path.Combine(AppContext.BaseDirectory, relative)).Root;
            var config = new T();
            foreach (var property in typeof(T).GetProperties())
            {
                var node = property.GetCustomAttribute<XmlConfigurationNodeAttribute>();
                var element = node == null ? null : root.XPathSelectElement(node.Path);
                if (element != null)
                {
                    property.SetValue(config, Convert.ChangeType(element.Value, property.PropertyType));
                }
            }
            return config;
        }
    }
}
