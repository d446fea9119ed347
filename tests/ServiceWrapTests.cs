/*
 * Exercises each service in ServiceWrap against throwaway SQLite files in a temp folder that
 * belongs to one test class instance. xUnit creates a new instance for every test, and Dispose
 * removes the folder. The tests cover file-kind detection, record round trips with ids and typed
 * columns, backtest updates and failed-backtest queries, and byte arrays in the legacy tables.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Dalvovik.Windows.IService.Models;
using Dalvovik.Windows.IService.OldModels;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Dalvovik.Windows.IService.Tests
{
    public class ServiceWrapTests : IDisposable
    {
        private readonly ServiceWrap wrap = new ServiceWrap();
        /// <summary>
        /// Made per instance, so tests never share files even when they use the same file name.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose()
        {
            // Pooled connections can keep the database files open and block deleting them, so the
            // pools are cleared first.
            SqliteConnection.ClearAllPools();
            Directory.Delete(folder, true);
        }

        private string FilePath(string name) => Path.Combine(folder, name);

        [Fact]
        public void FileCheckTellsEachKindOfFile()
        {
            // Each file gets exactly one table, so each kind check has a single right answer.
            wrap.RecognizeService.CreateDataBaseAndInitTables(FilePath("r.db"));
            wrap.GestureRecognizeService.CreateDataBaseAndInitTables(FilePath("g.db"));
            wrap.ShapeRecognizeService.CreateDataBaseAndInitTables(FilePath("s.db"));
            wrap.BacktestRecordService.CreateDataBaseAndInitTables(FilePath("b.db"));
            wrap.OldGestureRecordService.CreateDataBaseAndInitTables(FilePath("old.db"));
            // A text file is not a database and an empty file opens as a database with no tables;
            // both must read as None.
            File.WriteAllText(FilePath("text.db"), "not a database");
            File.WriteAllText(FilePath("empty.db"), "");

            Assert.Equal(ServiceDatabaseTypeEnum.Recognize, wrap.CommonService.GetDbFileIsValid(FilePath("r.db")));
            // The recognize services all pass the check to CommonService, so which one asks does
            // not change the answer.
            Assert.Equal(ServiceDatabaseTypeEnum.GestureRecognize, wrap.ShapeRecognizeService.GetDbFileIsValid(FilePath("g.db")));
            Assert.Equal(ServiceDatabaseTypeEnum.ShapeRecognize, wrap.RecognizeService.GetDbFileIsValid(FilePath("s.db")));
            // b.db and old.db hold real tables but none of the three recognize tables, so they
            // read as None too.
            foreach (var other in new[] { "b.db", "old.db", "text.db", "empty.db", "missing.db" })
            {
                Assert.Equal(ServiceDatabaseTypeEnum.None, wrap.GestureRecognizeService.GetDbFileIsValid(FilePath(other)));
            }
            Assert.True(wrap.CommonService.GetIsBacktestRecordTable(FilePath("b.db")));
            Assert.False(wrap.CommonService.GetIsBacktestRecordTable(FilePath("r.db")));
            // The read-only probes must not have created the missing file.
            Assert.False(File.Exists(FilePath("missing.db")));
        }

        [Fact]
        public void RecognizeRecordsRoundTrip()
        {
            var service = wrap.RecognizeService;
            var path = FilePath("r.db");
            // The folder does not exist, so creation reports false instead of throwing.
            Assert.False(service.CreateDataBaseAndInitTables(FilePath("no/such/folder.db")));
            Assert.True(service.CreateDataBaseAndInitTables(path));

            // The RecognitionTime value lies beyond the int range, checking that the INTEGER
            // column keeps it whole.
            service.InsertRecognize(path, new ServiceRecognizeModel { Points = "1,2", Difficulty = 2, RecognitionTime = 5000000000 });
            service.InsertRecognizeList(path, new List<ServiceRecognizeModel> { new ServiceRecognizeModel { ExpectedResults = "b" }, new ServiceRecognizeModel { ExpectedResults = "c" } });
            // The first row has id 1 and a NULL BackTestResults, since nothing set it on insert.
            var first = service.GetRecognizeData(path)[0];
            Assert.Null(first.BackTestResults);
            first.ExpectedResults = "a";
            first.BackTestResults = 1;
            first.RecognizeDataBaseType = ServiceDatabaseTypeEnum.Recognize;
            // The update writes every column from first, so both changed and untouched fields must
            // come back.
            service.UpdateRecognize(path, first);

            var rows = service.GetRecognizeData(path);
            Assert.Equal(new[] { "a", "b", "c" }, rows.Select(r => r.ExpectedResults));
            // Ids start at 1 and follow insert order across the single insert and the batch.
            Assert.Equal(new[] { 1, 2, 3 }, rows.Select(r => r.id));
            Assert.Equal(("1,2", 2, 5000000000L, 1), (rows[0].Points, rows[0].Difficulty, rows[0].RecognitionTime, rows[0].BackTestResults));
            Assert.Equal(ServiceDatabaseTypeEnum.Recognize, rows[0].RecognizeDataBaseType);
        }

        [Theory]
        [InlineData(ServiceDatabaseTypeEnum.GestureRecognize)]
        [InlineData(ServiceDatabaseTypeEnum.ShapeRecognize)]
        public void BacktestByIdAndFailedBacktestQuery(ServiceDatabaseTypeEnum kind)
        {
            // dynamic lets one test call the same methods through either interface; both are
            // RecognizeService instances over different tables.
            dynamic service = kind == ServiceDatabaseTypeEnum.GestureRecognize ? wrap.GestureRecognizeService : wrap.ShapeRecognizeService;
            var path = FilePath("file.db");
            Assert.True(service.CreateDataBaseAndInitTables(path));
            service.InsertRecognize(path, new ServiceRecognizeModel { ExpectedResults = "a" });
            service.InsertRecognizeList(path, new List<ServiceRecognizeModel> { new ServiceRecognizeModel { ExpectedResults = "b" }, new ServiceRecognizeModel { ExpectedResults = "c" } });

            // Row 1 fails with x, row 2 passes with x and row 3 fails with y, so only row 1 (a)
            // matches the query below.
            service.UpdateBackTestById(1, false, "x", path);
            service.UpdateBackTestById(2, true, "x", path);
            service.UpdateBackTestById(3, false, "y", path);

            List<ServiceRecognizeModel> failed = service.GetBacktestErrorRecognizeData(path, "x");
            Assert.Equal("a", Assert.Single(failed).ExpectedResults);
            List<ServiceRecognizeModel> rows = service.GetRecognizeData(path);
            // The bools are stored as 0 and 1, read back as 0, 1, 0 for rows a, b and c.
            Assert.Equal(new int?[] { 0, 1, 0 }, rows.Select(r => r.BackTestResults));
            // Only this kind's table exists in the file, so the kind check names it.
            Assert.Equal(kind, wrap.CommonService.GetDbFileIsValid(path));
        }

        [Fact]
        public void BacktestRecordsQueriesAndDelete()
        {
            var service = wrap.BacktestRecordService;
            var path = FilePath("b.db");
            Assert.True(service.CreateDataBaseAndInitTables(path));
            service.InsertBacktestRecord(path, new ServiceBacktestRecord { RecognizeDataBaseType = ServiceDatabaseTypeEnum.GestureRecognize, RecordType = "a" });
            service.InsertBacktestRecord(path, new ServiceBacktestRecord { RecognizeDataBaseType = ServiceDatabaseTypeEnum.ShapeRecognize, RecordType = "a" });
            service.InsertBacktestRecord(path, new ServiceBacktestRecord { RecognizeDataBaseType = ServiceDatabaseTypeEnum.GestureRecognize, RecordType = "b" });
            // Of rows 1 (Gesture, a), 2 (Shape, a) and 3 (Gesture, b), only row 1 matches Gesture
            // and a.
            var record = service.GetBacktestRecordDataByRecordType(path, ServiceDatabaseTypeEnum.GestureRecognize, "a");
            record.BacktestAccuracy = 87.5f;
            service.UpdateBacktestRecord(path, record);

            Assert.Equal(new[] { 1, 3 }, service.GetBacktestRecordData(path, ServiceDatabaseTypeEnum.GestureRecognize).Select(r => r.id));
            // The latest Gesture row is 3, the highest id of that kind.
            Assert.Equal(3, service.GetNewBacktestRecordData(path, ServiceDatabaseTypeEnum.GestureRecognize).id);
            Assert.Equal(87.5f, service.GetBacktestRecordDataByRecordType(path, ServiceDatabaseTypeEnum.GestureRecognize, "a").BacktestAccuracy);
            // No row has kind Recognize and no Shape row has type b, so both lookups return null.
            Assert.Null(service.GetNewBacktestRecordData(path, ServiceDatabaseTypeEnum.Recognize));
            Assert.Null(service.GetBacktestRecordDataByRecordType(path, ServiceDatabaseTypeEnum.ShapeRecognize, "b"));

            // Deleting rows leaves the table, so the file still counts as a backtest record file.
            service.DeleteAllBacktestRecordData(path);
            Assert.Empty(service.GetBacktestRecordData(path, ServiceDatabaseTypeEnum.GestureRecognize));
            Assert.True(wrap.CommonService.GetIsBacktestRecordTable(path));
        }

        [Fact]
        public void LegacyGestureRecordsRoundTrip()
        {
            var service = wrap.OldGestureRecordService;
            var path = FilePath("old.db");
            Assert.True(service.CreateDataBaseAndInitTables(path));
            // The first record's bytes include 0 and 255 to check that the BLOB column returns
            // them unchanged; the second leaves Points unset.
            service.InsertRecognizeList(path, new List<ServiceGestureRecordOldModel>
            {
                new ServiceGestureRecordOldModel { ExpectGestureText = "up", Points = new byte[] { 1, 0, 255 } },
                new ServiceGestureRecordOldModel { ExpectGestureText = "down" }
            });

            var rows = service.GetRecognizeData(path);
            Assert.Equal(new[] { "up", "down" }, rows.Select(r => r.ExpectGestureText));
            Assert.Equal(new byte[] { 1, 0, 255 }, rows[0].Points);
            // A legacy gesture table maps to the GestureRecognize kind.
            Assert.Equal(ServiceDatabaseTypeEnum.GestureRecognize, wrap.OldCommonService.GetDbFileIsValid(path));
        }

        [Fact]
        public void LegacyShapeRecordsRoundTrip()
        {
            var service = wrap.OldShapeRecordService;
            var path = FilePath("old.db");
            Assert.True(service.CreateDataBaseAndInitTables(path));
            service.InsertRecognizeList(path, new List<ServiceShapeRecordOldModel>
            {
                new ServiceShapeRecordOldModel { ExpectCurveText = "arc" },
                new ServiceShapeRecordOldModel { ExpectCurveText = "line", Points = new byte[] { 9, 8 } }
            });

            var rows = service.GetRecognizeData(path);
            Assert.Equal(new[] { "arc", "line" }, rows.Select(r => r.ExpectCurveText));
            Assert.Equal(new byte[] { 9, 8 }, rows[1].Points);
            // The file holds only the legacy shape table, so the gesture probe fails and
            // ShapeRecognize follows.
            Assert.Equal(ServiceDatabaseTypeEnum.ShapeRecognize, service.GetDbFileIsValid(path));
            wrap.RecognizeService.CreateDataBaseAndInitTables(FilePath("r.db"));
            // A Recognize file holds neither legacy table, so the legacy check gives None.
            Assert.Equal(ServiceDatabaseTypeEnum.None, wrap.OldCommonService.GetDbFileIsValid(FilePath("r.db")));
        }
    }
}
