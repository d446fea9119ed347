/*
 * Base class supplying the integer id property for old-format record models.
 */
namespace Dalvovik.Windows.IService.OldModels
{
    /// <summary>
    /// 基类，所有参数都是属性
    /// </summary>
    public class ServiceBaseOldModel
    {
        public int id { get; set; }
    }
}
