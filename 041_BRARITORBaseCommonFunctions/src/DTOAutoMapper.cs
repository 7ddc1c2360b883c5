/*
 * Copies data by reflection between ADO.NET rows or tables and objects of T, and between T and
 * WinForms DataGridView rows, pairing each column with the public property of exactly the same
 * name. The FillModel overloads walk the columns, convert each non-null cell by the property's
 * type and return null for empty input; the DataSet overloads pick one table and defer to the
 * DataTable overload. FillDataTable and FillDataSet go the other way, building a schema from T's
 * properties through CreateData and adding one row per object. The grid methods accept an optional
 * DataGridFormatHander that receives a name and a raw value and returns the value to use. No
 * instance state is kept.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;

namespace BRARITOR.Base.CommonFunctions
{
    /// <summary>
    /// T needs a public parameterless constructor because every row builds a fresh instance with
    /// new T().
    /// </summary>
    public class DTOAutoMapper<T>
        where T : new()
    {
        /// <summary>
        /// 使用的TM或DVR的一行，强制将DVR的指转化为T的转特型时使用
        /// </summary>
        public delegate Object DataGridFormatHander(string ColumnName, Object Value);

        /// <summary>
        /// 将DataSet填充到一个指定类型的类中
        /// </summary>
        public List<T> FillModel(DataSet ds)
        {
            // Only the first table is read. A missing DataSet, no tables, or a first table with no
            // rows all give null rather than an empty list.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
            {
                return null;
            }

            return this.FillModel(ds.Tables[0]);
        }

        public List<T> FillModel(DataSet ds, int index)
        {
            // An index past the last table gives null, but a negative index reaches Tables[index]
            // and throws.
            if (ds == null || ds.Tables.Count <= index || ds.Tables[index].Rows.Count == 0)
            {
                return null;
            }

            return this.FillModel(ds.Tables[index]);
        }


        /// <summary>
        /// 将DataTable用填充到一个指定类型的类中
        /// </summary>
        public List<T> FillModel(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }

            List<T> modelList = new List<T>();
            foreach (DataRow dr in dt.Rows)
            {
                T model = new T();
                for (int i = 0; i < dr.Table.Columns.Count; i++)
                {
                    // GetProperty matches the column name case-sensitively to a public property. A
                    // column with no such property, or a DBNull cell, is skipped, and the property
                    // keeps its default value.
                    PropertyInfo propertyInfo = model.GetType().GetProperty(dr.Table.Columns[i].ColumnName);
                    if (propertyInfo != null &&!(dr[i]==DBNull.Value) )
                    {
                        // The test is a substring of the type's full name, so "Int" matches Int16,
                        // Int64, UInt32 and Nullable<Int32>, and each is converted to its own
                        // (underlying) type.
                        if (propertyInfo.PropertyType.FullName.Contains("Int"))
                        {
                            // Convert.ChangeType rounds to the nearest even integer, so a decimal
                            // cell of 2.5 gives 2 and 3.5 gives 4 for an Int32 property; a value
                            // outside the target range throws OverflowException.
                            propertyInfo.SetValue(model, Convert.ChangeType(dr[i], Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType), null);
                        }
                        else if (propertyInfo.PropertyType.FullName.Contains("Decimal"))
                        {
                            propertyInfo.SetValue(model, Convert.ToDecimal(dr[i]), null);
                        }
                        else if (propertyInfo.PropertyType.FullName.Contains("Double"))
                        {
                            propertyInfo.SetValue(model, Convert.ToDouble(dr[i]), null);
                        }
                        else if (propertyInfo.PropertyType.FullName.Contains("Boolean"))
                        {
                            // The text "是" or "否" is written back into the DataTable cell as true
                            // or false before conversion, so the caller's table is changed. Any
                            // other value must be something Convert.ToBoolean accepts, such as
                            // "True" or 1.
                            if (dr[i].ToString() == "是")
                            {
                                dr[i] = true;
                            }
                            else if(dr[i].ToString() == "否"){
                                dr[i] = false;
                            }
                            propertyInfo.SetValue(model, Convert.ToBoolean(dr[i]), null);
                        }
                        else
                        {
                            // Any other type receives the cell object unchanged, so the column
                            // type must be assignable to the property or SetValue throws
                            // ArgumentException. For example, an Int32 column does not fill a
                            // string property here, unlike the DataRow overload.
                            propertyInfo.SetValue(model, dr[i], null);
                        }
                    }
                }

                modelList.Add(model);
            }
            return modelList;
        }

        /// <summary>
        /// 将DataTable的一行填充到一个指定类型的类中
        /// </summary>
        public T FillModel(DataRow dr)
        {
            if (dr == null)
            {
                // For a class T this is null; for a struct T it is a zeroed value.
                return default(T);
            }

            T model = new T();
            for (int i = 0; i < dr.Table.Columns.Count; i++)
            {
                PropertyInfo propertyInfo = model.GetType().GetProperty(dr.Table.Columns[i].ColumnName);
                if (propertyInfo != null && !(dr[i]==DBNull.Value))
                {
                    // As in the DataTable overload, the text values "是" and "否" give true and
                    // false (the row is left as it is); a string property receives the cell's text.
                    if (propertyInfo.PropertyType.FullName.Contains("Int"))
                    {
                        propertyInfo.SetValue(model, Convert.ChangeType(dr[i], Nullable.GetUnderlyingType(propertyInfo.PropertyType) ?? propertyInfo.PropertyType), null);
                    }
                    else if (propertyInfo.PropertyType.FullName.Contains("Decimal"))
                    {
                        propertyInfo.SetValue(model, Convert.ToDecimal(dr[i]), null);
                    }
                    else if (propertyInfo.PropertyType.FullName.Contains("Double"))
                    {
                        propertyInfo.SetValue(model, Convert.ToDouble(dr[i]), null);
                    }
                    else if (propertyInfo.PropertyType.FullName.Contains("Boolean"))
                    {
                        propertyInfo.SetValue(model, dr[i].ToString() == "是" || (dr[i].ToString() != "否" && Convert.ToBoolean(dr[i])), null);
                    }
                    else
                    {
                       propertyInfo.SetValue(model, propertyInfo.PropertyType == typeof(string) ? dr[i].ToString() : dr[i], null);
                    }
                }
            }

            return model;
        }

        /// <summary>
        /// Wraps FillDataTable's single table in a new DataSet; a null or empty list gives null.
        /// </summary>
        public DataSet FillDataSet(List<T> modelList)
        {
            if (modelList == null || modelList.Count == 0)
            {
                return null;
            }
            else
            {
                DataSet ds = new DataSet();
                ds.Tables.Add(this.FillDataTable(modelList));
                return ds;
            }
        }

        public DataTable FillDataTable(T model)
        {
            // The new row's values go to columns of the same names, and a null property value is
            // stored as DBNull.Value.
            DataTable dt = CreateData(model);
            DataRow dr = dt.NewRow();

            foreach (PropertyInfo pi in typeof(T).GetProperties())
            {
                dr[pi.Name] = pi.GetValue(model, null)==null?DBNull.Value:pi.GetValue(model, null);
            }

            dt.Rows.Add(dr);

            return dt;
        }

        public DataTable FillDataTable(List<T> modelList)
        {
            if (modelList == null || modelList.Count == 0)
            {
                return null;
            }

            // The schema comes from T's properties, not from the first object's values; a null
            // entry in the list makes GetValue throw.
            DataTable dt = CreateData(modelList[0]);
            foreach (T model in modelList)
            {
                DataRow dataRow = dt.NewRow();

                foreach (PropertyInfo propertyInfo in typeof(T).GetProperties())
                {
                    dataRow[propertyInfo.Name] = propertyInfo.GetValue(model, null) ?? DBNull.Value;
                }

                dt.Rows.Add(dataRow);
            }

            return dt;
        }


        /// <summary>
        /// 根据实体类得到表结构
        /// </summary>
        private DataTable CreateData(T model)
        {
            // The table is named after T.
            DataTable dataTable = new DataTable(typeof(T).Name);

            foreach (PropertyInfo propertyInfo in typeof(T).GetProperties())
            {

                Type colType = propertyInfo.PropertyType;
                // A DataColumn cannot take a Nullable<> type, so Nullable<Int32> becomes an Int32
                // column that holds DBNull for missing values. Other types, string included, are
                // used as declared.
                if (colType.IsGenericType && colType.GetGenericTypeDefinition() == typeof(Nullable<>))
                {
                    colType = colType.GetGenericArguments()[0];
                }
                dataTable.Columns.Add(new DataColumn(propertyInfo.Name, colType));
            }

            return dataTable;
        }


        /// <summary>
        /// 将一个DataGridViewRow转化为特定的类
        /// 
        /// </summary>
        /// <param name="dvr">要转的类</param>
        /// <param name="dataGridFormatMethod">自定义的格式转换</param>
        public T DataGridViewRow2Model(DataGridViewRow dvr,DataGridFormatHander dataGridFormatMethod = null)
        {
            if (dvr == null)
            {
                return default(T);
            }

            T model = new T();
            foreach (PropertyInfo info in model.GetType().GetProperties())
            {
                // A property is filled only when the grid has a column of that name and the cell
                // is not DBNull, and the property named ExtensionData is always skipped. The row
                // must belong to a grid, since dvr.DataGridView is read.
                if (info.Name != "ExtensionData" && dvr.DataGridView.Columns.Contains(info.Name) && dvr.Cells[info.Name].Value != DBNull.Value)
                {
                    System.Diagnostics.Debug.WriteLine(info.Name);
                    // A null cell, or one whose text is empty, sets the property to null.
                    if (dvr.Cells[info.Name].Value != null && !String.IsNullOrEmpty(dvr.Cells[info.Name].Value.ToString()))
                    {
                        if (dataGridFormatMethod != null)
                        {
                            // For Int32, decimal and DateTime properties, plain or nullable, the
                            // handler's result is turned to text and parsed by the current
                            // culture's rules. Text that does not parse throws FormatException.
                            var val = dataGridFormatMethod(info.Name, dvr.Cells[info.Name].Value);
                            if (info.PropertyType == typeof(Int32) || info.PropertyType == typeof(Nullable<Int32>))
                                info.SetValue(model, int.Parse(val.ToString()), null);
                            else if (info.PropertyType == typeof(decimal) || info.PropertyType == typeof(Nullable<decimal>))
                                info.SetValue(model, decimal.Parse(val.ToString()), null);
                            else if (info.PropertyType == typeof(DateTime) || info.PropertyType == typeof(Nullable<DateTime>))
                                info.SetValue(model, DateTime.Parse(val.ToString()), null);
                            else
                                info.SetValue(model, val, null);
                        }
                        else
                        {
                            // Without a handler the cell's own text is parsed the same way. Other
                            // property types take the cell object as it is, so its type must match
                            // the property.
                            if (info.PropertyType == typeof(Int32) || info.PropertyType == typeof(Nullable<Int32>))
                                info.SetValue(model, int.Parse(dvr.Cells[info.Name].Value.ToString()), null);
                            else if (info.PropertyType == typeof(decimal) || info.PropertyType == typeof(Nullable<decimal>))
                                info.SetValue(model, decimal.Parse(dvr.Cells[info.Name].Value.ToString()), null);
                            else if (info.PropertyType == typeof(DateTime) || info.PropertyType == typeof(Nullable<DateTime>))
                                info.SetValue(model, DateTime.Parse(dvr.Cells[info.Name].Value.ToString()), null);
                            else
                                info.SetValue(model, dvr.Cells[info.Name].Value, null);
                        }
                    }
                    else
                    {
                        info.SetValue(model, null, null);
                    }
                }
                else
                {
                    // When the grid has no RowID column, or its cell is DBNull, RowID is set to
                    // null instead of keeping whatever the constructor gave it.
                    if (info.Name == "RowID")
                    {
                        info.SetValue(model, null, null);
                    }
                }

            }

            return model;
        }
        /// <summary>
        /// Writes each property that has a same-named grid column into the row, after the optional
        /// handler, and stores a null result as DBNull.Value. Properties without a column are
        /// ignored, and columns without a property keep their values.
        /// </summary>
        public void Model2DataGridViewRow(DataGridViewRow dvr, T Model, DataGridFormatHander formatMethod = null)
        {

            foreach (PropertyInfo cur in typeof(T).GetProperties())
            {
                if (dvr.DataGridView.Columns.Contains(cur.Name))
                {
                    if (formatMethod != null)
                    {
                        var val = formatMethod(cur.Name, cur.GetValue(Model, null));
                        dvr.Cells[cur.Name].Value = val==null?DBNull.Value:val ;
                    }
                    else
                    {
                        dvr.Cells[cur.Name].Value = cur.GetValue(Model, null) == null ? DBNull.Value : cur.GetValue(Model, null);
                    }
                }
            }
        }
    }
}
