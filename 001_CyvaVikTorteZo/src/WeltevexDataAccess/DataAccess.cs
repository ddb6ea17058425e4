// The maker's shared data access class that CyvaVik's jobs use, written from its callers in its
// plainest form over SqlClient: a connection string, scripts run on it, and one table read by
// name and filter into a view.
namespace WeltevexDataAccess
{
    using System;
    using System.Data;
    using System.Data.SqlClient;

    public class DataAccess
    {
        private string connectionString;
        private DataTable table;

        public bool IgnoreSQLChecks { get; set; }

        /// <summary>
        /// Command timeout in seconds; 0 waits without limit.
        /// </summary>
        public int SQLTimeout { get; set; }

        public string TableName { get; set; }

        public string TableFilter { get; set; }

        public DataView TableView { get; private set; }

        public void CreateConnection(string connection)
        {
            connectionString = connection;
        }

        /// <summary>
        /// Runs the script on a new connection. message is "" when it ran, else the error's text.
        /// </summary>
        public void RunSQLScript(string script, out string message)
        {
            message = "";
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlCommand cmd = new SqlCommand(script, conn))
                {
                    cmd.CommandTimeout = SQLTimeout;
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                message = e.Message;
            }
        }

        /// <summary>
        /// Makes a new, empty table named TableName for GetTable to fill.
        /// </summary>
        public bool CreateTable(ref string message)
        {
            if (string.IsNullOrEmpty(TableName))
            {
                message = "No table name.";
                return false;
            }
            table = new DataTable(TableName);
            TableView = table.DefaultView;
            return true;
        }

        /// <summary>
        /// Reads the rows of TableName that TableFilter selects (all rows when it is empty).
        /// </summary>
        public bool GetTable(ref string message)
        {
            if (table == null && !CreateTable(ref message))
                return false;
            string query = "SELECT * FROM " + TableName;
            if (!string.IsNullOrEmpty(TableFilter))
                query = query + " WHERE " + TableFilter;
            try
            {
                using (SqlConnection conn = new SqlConnection(connectionString))
                using (SqlDataAdapter adapter = new SqlDataAdapter(query, conn))
                {
                    adapter.SelectCommand.CommandTimeout = SQLTimeout;
                    table.Clear();
                    adapter.Fill(table);
                }
                return true;
            }
            catch (Exception e)
            {
                message = e.Message;
                return false;
            }
        }
    }
}
