/*
 * Checks that loading ServiceConfig reads the settings file found under the test's base directory,
 * expecting the Sqlite type and a relative Recognize.db path.
 */
using Dalvovik.Windows.IService.Configs;
using Dalvovik.Windows.XmlConfigration;
using Xunit;

namespace Dalvovik.Windows.IService.Tests
{
    public class ConfigTests
    {
        [Fact]
        public void ServiceConfigIsFilledFromTheShippedFile()
        {
            var config = new XmlConfigurationSource().Load<ServiceConfig>();

            Assert.Equal("Sqlite", config.DbType);
            Assert.Equal("Recognize.db", config.SqliteDbFilePath);
        }
    }
}
