/*
 * Fixed names for the backtest table and the two legacy record tables; the file-kind checks look
 * for these same strings.
 */
namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// 表名；识别记录表以 ServiceDatabaseTypeEnum 的值命名
    /// </summary>
    internal static class TableNames
    {
        internal const string BacktestRecord = "BacktestRecord";
        internal const string GestureRecord = "GestureRecord";
        internal const string ShapeRecord = "ShapeRecord";
    }
}
