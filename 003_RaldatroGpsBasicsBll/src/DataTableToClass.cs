/*
 * Copies data between DataTable rows and objects of T by matching column names to public property
 * names through reflection. FillModel reads rows into new objects, and FillDataTable and
 * FillDataSet write a list of objects into a table whose columns come from T's properties. A
 * filter list set beforehand only affects the object-to-table direction. Empty or null input gives
 * null rather than an empty result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;

namespace Raldatro.GpsBasicsBll
{
    public class DataTableToClass<T> where T : new()
    {
        /// <summary>
        /// Property names whose values FillDataTable skips. CreateData still makes columns for
        /// them, so those cells stay DBNull. While this is null, nothing is skipped.
        /// </summary>
        private string[] FilterPropertyInfo { get; set; }
        public void SetFilterPropertyInfo(string[] columns)
        {
            this.FilterPropertyInfo = columns;
        }

        /// <summary>
        /// 对象集合 填充
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public List<T> FillModel(DataSet ds)
        {
            // A missing, empty or row-less first table gives null, not an empty list, so callers
            // must check for null.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }
            return FillModel(ds.Tables[0]);
        }
        /// <summary>
        /// 对象集合 填充
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public List<T> FillModel(DataSet ds, int index)
        {
            // Tables.Count <= index catches an index past the end; for example, index 2 with two
            // tables returns null.
            if (ds == null || ds.Tables.Count <= index || ds.Tables[index].Rows.Count == 0)
            {
                return null;
            }
            return FillModel(ds.Tables[index]);
        }
        /// <summary>
        /// 对象集合 填充
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public List<T> FillModel(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }

            List<T> modelList = new List<T>();
            // Each row produces one new T, added in row order.
            foreach (DataRow dr in dt.Rows)
            {
                T t = new T();

                // A column is copied only when a public property has exactly its name. GetProperty
                // is case-sensitive here, so a column "name" does not fill a property "Name".
                // Unmatched columns are ignored, and DBNull cells leave the property at its
                // default.
                for (int i = 0; i < dr.Table.Columns.Count; i++)
                {

                    PropertyInfo propertyInfo = t.GetType().GetProperty(dr.Table.Columns[i].ColumnName);
                    // SetValue does no type conversion. An Int64 cell set into an int property
                    // throws ArgumentException, so column types must match the property types.
                    if (propertyInfo != null && dr[i] != DBNull.Value)
                        propertyInfo.SetValue(t, dr[i], null);
                }
                modelList.Add(t);
            }
            return modelList;
        }
        /// <summary>
        /// 单个对象 填充
        /// </summary>
        /// <param name="dr"></param>
        /// <returns></returns>
        public T FillModel(DataRow dr)
        {
            // A null row gives default(T), which is null when T is a class.
            if (dr == null)
            {
                return default(T);
            }

            T t = new T();

            // Same name-matching rules as the list overload above.
            for (int i = 0; i < dr.Table.Columns.Count; i++)
            {
                PropertyInfo propertyInfo = t.GetType().GetProperty(dr.Table.Columns[i].ColumnName);
                if (propertyInfo != null && dr[i] != DBNull.Value)
                    propertyInfo.SetValue(t, dr[i], null);
            }
            return t;
        }
        /// <summary>
        /// List<Model>转成 DataSet
        /// </summary>
        /// <param name="modelList">Model列表</param>
        /// <returns></returns>
        public DataSet FillDataSet(List<T> modelList)
        {
            // Null or empty input gives null, not a DataSet with an empty table.
            if (modelList == null || modelList.Count == 0)
            {
                return null;
            }
            else
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(FillDataTable(modelList));
                return ds;
            }
        }

        /// <summary>
        /// List<Model>转成 DataTable
        /// </summary>
        /// <param name="modelList">Model列表</param>
        /// <returns></returns>
        public DataTable FillDataTable(List<T> modelList)
        {
            if (modelList == null || modelList.Count == 0)
            {
                return null;
            }
            // The schema comes from typeof(T). The first item is passed in but only its type
            // matters, so a list of derived objects still gets T's columns only.
            DataTable dt = CreateData(modelList[0]);
            foreach (T model in modelList)
            {
                DataRow dataRow = dt.NewRow();
                foreach (PropertyInfo propertyInfo in typeof(T).GetProperties())
                {
                    // Filtered properties are skipped before their getter is called.
                    if (FilterPropertyInfo != null)
                    {
                        if (FilterPropertyInfo.Contains(propertyInfo.Name))
                        {
                            continue;
                        }
                    }

                    var obj = propertyInfo.GetValue(model, null);
                    // A null value is skipped, leaving DBNull in the cell, since assigning null
                    // directly to a DataRow cell fails.
                    if (obj == null)
                    {
                        continue;
                    }
                    dataRow[propertyInfo.Name] = propertyInfo.GetValue(model, null);
                }
                dt.Rows.Add(dataRow);
            }
            return dt;
        }
        /// <summary>
        /// 根据实体创建datatable
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        private DataTable CreateData(T model)
        {
            // The table is named after T, for example "GpsUser" for a type GpsUser.
            DataTable dataTable = new DataTable(typeof(T).Name);
            foreach (PropertyInfo propertyInfo in typeof(T).GetProperties())
            {
                Type type = propertyInfo.PropertyType;
                // DataColumn does not accept Nullable<T>, so an int? property becomes an int
                // column. A missing value is then held as DBNull.
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(System.Nullable<>))
                {
                    type = type.GetGenericArguments()[0];
                }
                dataTable.Columns.Add(new DataColumn(propertyInfo.Name, type));
            }
            return dataTable;
        }


        /// <summary>
        /// SqlBulkCopy批量插入DataTable的时候，会有以下几种情况，
        /// 如果源DataTable列名和目标表的列名相同，会自动把DataTable的数据插入到目标表，不会管源DataTable列的顺序,
        /// 必须是完全相同不能多一个少一个；
        /// 如果源DataTable列名和目标表的列名不同，这种情况会报一个异常"未为行 0 的系列 'dt' 映射任何列"
        /// 这个时候就必须使用ColumnMappings,手动指定映射的对应关系, ColumnMappings是按顺序从源DataTable逐个映射到目的表里，
        /// 所以这种情况，要求源DataTable列的顺序要和目标列的顺序保持一致，否则可能该数据会放到一个错误的列上。
        /// </summary>
        /// <returns></returns>
        public List<string> GetColumnsNames<TEntity>() where TEntity : new()
        {
            // Returns TEntity's public property names, which need not be T. Per the summary above,
            // when these feed ColumnMappings their order must match the target table's columns.
            List<string> list = new List<string>();
            foreach (PropertyInfo propertyInfo in typeof(TEntity).GetProperties())
            {
                list.Add(propertyInfo.Name);
            }
            return list;
        }
    }
}
