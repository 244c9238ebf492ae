using System;
using System.Data;
using System.Data.Common;

namespace QuareNor.Database.Common.Complex
{
    public class DbHelper
    {
        /// <summary>
        /// 查询为数据表
        /// </summary>
        public static DataTable TabQuery(DbInfo dbInfo, string sql)
        {
            // Every call opens and disposes its own connection, so no transaction spans two calls.
            using (DbConnection conn = dbInfo.CreateConnection())
            {
                DbCommand cmd = CreateCommand(conn, sql);
                DataTable table = new DataTable();
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    // The table is filled before the reader and connection close, so the returned
                    // DataTable remains usable.
                    table.Load(reader);
                }
                return table;
            }
        }

        /// <summary>
        /// 执行SQL语句，返回影响行数
        /// </summary>
        public static int ExecuteSql(DbInfo dbInfo, string sql)
        {
            using (DbConnection conn = dbInfo.CreateConnection())
            {
                return CreateCommand(conn, sql).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 查询是否有记录
        /// </summary>
        public static bool Exists(DbInfo dbInfo, string sql)
        {
            // A first column holding NULL counts as no record, because GetSingle maps DBNull to
            // null.
            return GetSingle(dbInfo, sql) != null;
        }

        /// <summary>
        /// 查询第一行第一列，无记录时返回null
        /// </summary>
        public static object GetSingle(DbInfo dbInfo, string sql)
        {
            using (DbConnection conn = dbInfo.CreateConnection())
            {
                object obj = CreateCommand(conn, sql).ExecuteScalar();
                return (obj == null || obj == DBNull.Value) ? null : obj;
            }
        }

        private static DbCommand CreateCommand(DbConnection conn, string sql)
        {
            // The connection is opened here, so callers must pass it unopened.
            conn.Open();
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            return cmd;
        }
    }
}
