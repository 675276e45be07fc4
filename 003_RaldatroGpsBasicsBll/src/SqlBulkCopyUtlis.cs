/*
 * Copies the rows of a DataTable into a SQL Server table with SqlBulkCopy. The connection string
 * is read from application configuration when the class is constructed. Each method opens its own
 * connection, sets batch size, timeout and destination, and adds optional same-name column
 * mappings. It then writes the whole table in one call and closes the connection. The methods
 * differ in how destination and mappings are chosen: an explicit name array, names taken from the
 * DataTable's columns, or the DataTable's own TableName.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace Raldatro.GpsBasicsBll
{
    public class SqlBulkCopyUtlis
    {
        /// <summary>
        /// This is read once per instance; if the named entry is absent from the configuration
        /// file, the indexer yields null and construction throws.
        /// </summary>
        string connString = ConfigurationManager.ConnectionStrings["DBAccess.Properties.Settings.RaldatroVMSConnectionString"].ConnectionString;

        /// <summary>
        /// 干预批量插入方法
        /// </summary>
        /// <param name="dt">DataTable数据</param>
        /// <param name="title">数据库对应字段名</param>
        /// <param name="listName">数据库表名</param>
        public void intervene(DataTable dt, String[] title, String listName)
        {
            // The connection is closed and disposed in the finally block below, even when
            // WriteToServer throws.
            SqlConnection sqlConn = new SqlConnection(connString);
            sqlConn.Open();
            try
            {
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(sqlConn))
                {
                    // Rows go to the server in batches of 100, and the operation times out after
                    // 60 seconds.
                    bulkCopy.BatchSize = 100;
                    bulkCopy.BulkCopyTimeout = 60;
                    bulkCopy.NotifyAfter = 1000;
                    bulkCopy.DestinationTableName = listName;
                    for (int i = 0, len = title.Length; i < len; i++)
                    {
                        // Each name must exist both as a DataTable column and as a destination
                        // column, since the same string is used on both sides.
                        bulkCopy.ColumnMappings.Add(title[i], title[i]);
                    }
                    bulkCopy.WriteToServer(dt);
                }
            }
            finally
            {
                sqlConn.Close();
                sqlConn.Dispose();
            }
        }


        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="dt">DataTable数据</param>
        /// <param name="tbname">数据库对应表名(tb)</param>
        /// <param name="title">对应列名数组</param>
        public void BulkCopy(DataTable dt, string tbname, String[] title = null)
        {
            SqlConnection sqlConn = new SqlConnection(connString);
            sqlConn.Open();
            try
            {
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(sqlConn))
                {
                    bulkCopy.BatchSize = 1000;
                    bulkCopy.BulkCopyTimeout = 120;
                    bulkCopy.NotifyAfter = 100;
                    bulkCopy.DestinationTableName = tbname;
                    int i = 0;
                    if (title == null)
                    {
                        //如果没提供Title
                        int temp = dt.Columns.Count;
                        // Builds the name list from the DataTable's own columns, in column order.
                        title = new string[temp];
                        for (int j = 0; j < temp; j++)
                        {
                            title[j] = dt.Columns[j].ColumnName;
                        }
                        // Starting at 1 leaves the first column out of the mappings, and once any
                        // mapping exists SqlBulkCopy copies only mapped columns; for example, with
                        // columns Id, Name and Time, only Name and Time are sent.
                        i = 1;
                    }
                    for (int len = title.Length; i < len; i++)
                    {
                        bulkCopy.ColumnMappings.Add(title[i], title[i]);
                    }
                    bulkCopy.WriteToServer(dt);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sqlConn.Close();
                sqlConn.Dispose();
            }
        }

        /// <summary>
        /// 拷贝
        /// </summary>
        /// <param name="dt">DataTable数据</param>
        /// <param name="columnNames">对应列名集合</param>
        public void BulkCopys(DataTable dt, List<String> columnNames = null)
        {
            SqlConnection sqlConn = new SqlConnection(connString);
            sqlConn.Open();
            try
            {
                using (SqlBulkCopy bulkCopy = new SqlBulkCopy(sqlConn))
                {
                    bulkCopy.BatchSize = 1000;
                    bulkCopy.BulkCopyTimeout = 120;
                    bulkCopy.NotifyAfter = 100;
                    // The destination is the DataTable's TableName, so the caller must set it to
                    // the target table before calling.
                    bulkCopy.DestinationTableName = dt.TableName;
                    // With no list, no mappings are added, and SqlBulkCopy matches source and
                    // destination columns by ordinal position.
                    if (columnNames != null)
                    {
                        foreach (var columnName in columnNames)
                        {
                            bulkCopy.ColumnMappings.Add(columnName, columnName);
                        }
                    }
                    bulkCopy.WriteToServer(dt);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                sqlConn.Close();
                sqlConn.Dispose();
            }
        }
    }
}
