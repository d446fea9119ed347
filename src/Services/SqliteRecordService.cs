/*
 * Generic table access for one model type T. The column list is read once from T's public
 * properties by reflection, and the CREATE, INSERT and UPDATE statements are built from it. Reads
 * map rows back to T through Dapper by column name. Each operation opens a fresh connection to the
 * path it is given and closes it before returning, so only the table name is kept between calls.
 * Subclasses add filtered queries through Select and other statements through Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Dapper;
using Microsoft.Data.Sqlite;

namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// 一个记录表的通用操作：列由模型 T 的属性而来（id 为自增主键）
    /// </summary>
    public abstract class SqliteRecordService<T>
    {
        /// <summary>
        /// Static per closed generic type, so each model type has its own list; id is left out
        /// because the table declares it as the autoincrement key.
        /// </summary>
        private static readonly PropertyInfo[] Columns = typeof(T).GetProperties().Where(p => p.Name != "id").ToArray();

        /// <summary>
        /// 表名
        /// </summary>
        protected string TableName { get; }

        /// <summary>
        /// 以表名创建
        /// </summary>
        protected SqliteRecordService(string tableName)
        {
            TableName = tableName;
        }

        /// <summary>
        /// 创建数据库以及初始化
        /// </summary>
        public bool CreateDataBaseAndInitTables(string dbFilePath)
        {
            var columns = Columns.Select(p => p.Name + " " + ColumnType(p.PropertyType));
            try
            {
                // IF NOT EXISTS makes repeat calls harmless, but a table already present keeps its
                // old columns; a string Points property becomes "Points TEXT", an int Difficulty
                // "Difficulty INTEGER".
                Execute(dbFilePath, $"CREATE TABLE IF NOT EXISTS {TableName} (id INTEGER PRIMARY KEY AUTOINCREMENT, {string.Join(", ", columns)})", null);
            }
            catch (SqliteException)
            {
                // A path whose folder does not exist makes Open throw, and that is reported as
                // false.
                return false;
            }
            // Success is confirmed by probing the file again for the table.
            return SqliteFile.HasTable(dbFilePath, TableName);
        }

        /// <summary>
        /// 获取识别数据
        /// </summary>
        public List<T> GetRecognizeData(string dbFilePath)
        {
            return Select(dbFilePath, "ORDER BY id", null);
        }

        /// <summary>
        /// 插入识别数据到数据库中
        /// </summary>
        public void InsertRecognize(string dbFilePath, T recognizeModel)
        {
            Execute(dbFilePath, InsertSql, recognizeModel);
        }

        /// <summary>
        /// 批量插入识别数据到数据库中
        /// </summary>
        public void InsertRecognizeList(string dbFilePath, List<T> lstRecognize)
        {
            // All rows go in one transaction, so a failure partway keeps none of them; Dapper runs
            // the INSERT once per list element.
            using (var connection = SqliteFile.Open(dbFilePath))
            using (var transaction = connection.BeginTransaction())
            {
                connection.Execute(InsertSql, lstRecognize, transaction);
                transaction.Commit();
            }
        }

        /// <summary>
        /// 根据识别记录更新识别数据到数据库中
        /// </summary>
        public void UpdateRecognize(string dbFilePath, T recognize)
        {
            // Each non-id column is overwritten from the model, so fields left null or default are
            // written as such; the row is picked by the model's id.
            var assignments = Columns.Select(p => $"{p.Name} = @{p.Name}");
            Execute(dbFilePath, $"UPDATE {TableName} SET {string.Join(", ", assignments)} WHERE id = @id", recognize);
        }

        /// <summary>
        /// 查询表中的行，clause 为 WHERE/ORDER BY 部分
        /// </summary>
        protected List<T> Select(string dbFilePath, string clause, object param)
        {
            using (var connection = SqliteFile.Open(dbFilePath))
            {
                // Mapping is by column name, so property names must match the created columns;
                // clause becomes part of the SQL text while values go through param.
                return connection.Query<T>($"SELECT * FROM {TableName} {clause}", param).ToList();
            }
        }

        /// <summary>
        /// 执行一条语句
        /// </summary>
        protected static void Execute(string dbFilePath, string sql, object param)
        {
            using (var connection = SqliteFile.Open(dbFilePath))
            {
                connection.Execute(sql, param);
            }
        }

        private string InsertSql =>
            $"INSERT INTO {TableName} ({string.Join(", ", Columns.Select(p => p.Name))}) VALUES ({string.Join(", ", Columns.Select(p => "@" + p.Name))})";

        private static string ColumnType(Type type)
        {
            // Nullable types map like their underlying type; anything not string, byte[], float or
            // double, such as int, long, bool or an enum, becomes INTEGER.
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string)) return "TEXT";
            if (type == typeof(byte[])) return "BLOB";
            if (type == typeof(float) || type == typeof(double)) return "REAL";
            return "INTEGER";
        }
    }
}
