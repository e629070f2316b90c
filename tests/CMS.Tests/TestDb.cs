using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using CMS.DBCreate.Classes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CMS.Tests
{
    /// <summary>
    /// The test database: the SQL Server stand-in that tests/run.sh starts on a fresh data folder,
    /// reached through the DBX setting. Ready() gives it the program's schema and default data
    /// once per run, the way Update Backend does.
    /// </summary>
    static class TestDb
    {
        private static bool ready;

        public static void Ready()
        {
            if (ready)
                return;
            ClsFunctions.CreateDatabaseTables();
            ClsFunctions.AddDefaultData();
            ClsFunctions.RemoveNullFromTables();
            ready = true;
        }

        public static string ConStr
        {
            get { return ConfigurationManager.ConnectionStrings["DBX"].ConnectionString; }
        }

        public static int Execute(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection Conn = new SqlConnection(ConStr))
            using (SqlCommand Cmd = new SqlCommand(sql, Conn))
            {
                Cmd.Parameters.AddRange(parameters);
                Conn.Open();
                return Cmd.ExecuteNonQuery();
            }
        }

        public static object Scalar(string sql, params SqlParameter[] parameters)
        {
            return Functions.Scalar(sql, parameters);
        }

        public static DataTable Table(string sql, params SqlParameter[] parameters)
        {
            DataTable table = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, ConStr))
            {
                adapter.SelectCommand.Parameters.AddRange(parameters);
                adapter.Fill(table);
            }
            return table;
        }

        // Inserts a row under a new ID made the program's way and returns the ID.
        public static int Add(string table, string key, params object[] columnsAndValues)
        {
            int id = Functions.GetNewIDWithWhere(table, key, "");
            List<SqlParameter> parameters = new List<SqlParameter> { new SqlParameter("@K", id) };
            string columns = "[" + key + "]", values = "@K";
            for (int i = 0; i < columnsAndValues.Length; i += 2)
            {
                columns += ",[" + columnsAndValues[i] + "]";
                values += ",@P" + i;
                parameters.Add(new SqlParameter("@P" + i, columnsAndValues[i + 1]));
            }
            Execute("INSERT INTO [" + table + "] (" + columns + ") VALUES (" + values + ")", parameters.ToArray());
            return id;
        }
    }
}
