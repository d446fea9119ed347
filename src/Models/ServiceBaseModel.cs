/*
 * Base class supplying the integer id property for record models.
 */
namespace Dalvovik.Windows.IService.Models
{
    /// <summary>
    /// 基类，所有参数都是属性
    /// </summary>
    public class ServiceBaseModel
    {
        public int id { get; set; }
    }
}
