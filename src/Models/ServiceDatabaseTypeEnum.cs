/*
 * Recognition database kinds; None (zero) is the default unset value.
 */
namespace Dalvovik.Windows.IService.Models
{
    /// <summary>
    /// 识别数据库类型
    /// </summary>
    public enum ServiceDatabaseTypeEnum
    {
        None = 0,
        Recognize = 1,
        GestureRecognize = 2,
        ShapeRecognize = 3
    }
}
