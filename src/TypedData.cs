using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Reflection;

namespace CMS
{
    /// <summary>
    /// Base of the program's typed data sets: the constructor adds every table that the data set
    /// declares as a property, so that binding sources find each table by its name.
    /// </summary>
    public class TypedDataSet : DataSet
    {
        public TypedDataSet()
        {
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (typeof(DataTable).IsAssignableFrom(property.PropertyType))
                    Tables.Add((DataTable)Activator.CreateInstance(property.PropertyType));
        }

        protected T Table<T>() where T : DataTable
        {
            foreach (DataTable table in Tables)
                if (table is T)
                    return (T)table;
            return null;
        }
    }

    /// <summary>
    /// A table whose columns are declared up front, each as "name" (text) or "name:type" with
    /// type int, decimal, bool, date or bytes, so that grids and combo boxes can bind to them
    /// before the first fill.
    /// </summary>
    public class TypedDataTable : DataTable
    {
        public TypedDataTable(string tableName, params string[] columns) : base(tableName)
        {
            foreach (string column in columns)
            {
                string[] parts = column.Split(':');
                Type type = typeof(string);
                if (parts.Length > 1)
                    type = parts[1] == "int" ? typeof(int) : parts[1] == "decimal" ? typeof(decimal) : parts[1] == "bool" ? typeof(bool)
                        : parts[1] == "date" ? typeof(DateTime) : typeof(byte[]);
                Columns.Add(parts[0], type);
            }
        }
    }

    /// <summary>
    /// Base of the table adapters: Fill runs the adapter's SELECT with its parameters on the DBX
    /// database and loads the rows into the table.
    /// </summary>
    public class TypedTableAdapter : System.ComponentModel.Component
    {
        public bool ClearBeforeFill { get; set; } = true;

        protected int Fill(DataTable dataTable, string sql, params SqlParameter[] parameters)
        {
            if (ClearBeforeFill)
                dataTable.Clear();
            using (SqlConnection Conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DBX"].ConnectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, Conn))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                return adapter.Fill(dataTable);
            }
        }
    }
}
