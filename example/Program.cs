/*
 * Runs the gesture record service from ServiceWrap against the SQLite path read from the XML
 * settings. It makes sure the table exists, adds a batch of rows and marks one of them as a failed
 * backtest. It then reads the file back through the same service and the common kind check.
 */
using System;
using System.Collections.Generic;
using Dalvovik.Windows.IService;
using Dalvovik.Windows.IService.Configs;
using Dalvovik.Windows.IService.Models;
using Dalvovik.Windows.XmlConfigration;

// Writes two gesture records to the file that Configs/ServiceConfig.xml names, fails one backtest, and prints what the file holds.
var config = new XmlConfigurationSource().Load<ServiceConfig>();
var wrap = new ServiceWrap();
var service = wrap.GestureRecognizeService;
var path = config.SqliteDbFilePath;

// The GestureRecognize table is created only when missing, so rows from earlier runs stay in the
// file.
service.CreateDataBaseAndInitTables(path);
service.InsertRecognizeList(path, new List<ServiceRecognizeModel>
{
    new ServiceRecognizeModel { RecognizeDataBaseType = ServiceDatabaseTypeEnum.GestureRecognize, ExpectedResults = "circle", Points = "0,0;5,5;0,10" },
    new ServiceRecognizeModel { RecognizeDataBaseType = ServiceDatabaseTypeEnum.GestureRecognize, ExpectedResults = "tick", Points = "0,5;3,8;9,0" }
});
var records = service.GetRecognizeData(path);
// Rows come back ordered by id and the two new rows get the highest ids, so Count - 2 is the
// "circle" row even when the file already held rows.
service.UpdateBackTestById(records[records.Count - 2].id, false, "cross", path);

// The kind is the first of Recognize, GestureRecognize and ShapeRecognize whose table exists in
// the file.
Console.WriteLine($"DbType: {config.DbType}, file: {path}, kind: {wrap.CommonService.GetDbFileIsValid(path)}");
Console.WriteLine("Records:");
foreach (var record in service.GetRecognizeData(path))
{
    Console.WriteLine($"  {record.id}: expected {record.ExpectedResults}, points {record.Points}, backtest {record.BackTestResults?.ToString() ?? "none"}, recognized {record.RecognitionResults ?? "none"}");
}
Console.WriteLine("Failed backtests recognized as cross:");
// Lists rows stored with BackTestResults 0 and result "cross", which includes such rows left by
// earlier runs.
foreach (var record in service.GetBacktestErrorRecognizeData(path, "cross"))
{
    Console.WriteLine($"  {record.id}: expected {record.ExpectedResults}");
}
