/*
 * Reads a named saved look-up list through plain ADO.NET into a DataTable that takes the list's
 * name. A single static instance serves all callers and holds no state, and each call opens its
 * own connection, which the using blocks dispose.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace RequisitionsManagement.Models.QueriesAndQueues
{
    /// <summary>
    /// The saved lists of the look-ups (eDM_SavedQueryResults): the rows (id, description) of the
    /// list of a name, in id order.
    /// </summary>
    public class MHSysQueryResultHandler
    {
        private static readonly MHSysQueryResultHandler Instance = new MHSysQueryResultHandler();

        public static MHSysQueryResultHandler GetInstance()
        {
            return Instance;
        }

        public DataTable GetListSavedQueryResults(string queryName)
        {
            var table = new DataTable(queryName);
            using (var connection = new SqlConnection(ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString))
            using (var command = new SqlCommand("SELECT RTRIM([ID]) AS [ID], RTRIM([DSCRIPTN]) AS [DSCRIPTN] FROM [dbo].[eDM_SavedQueryResults] WHERE [QueryName] = @QueryName ORDER BY [ID]", connection))
            {
                // The name is passed as a parameter, so it is matched literally and never becomes
                // part of the SQL text.
                command.Parameters.AddWithValue("@QueryName", queryName);
                // Fill opens and closes the connection itself, and a name with no saved rows gives
                // a table with no rows.
                new SqlDataAdapter(command).Fill(table);
            }
            return table;
        }
    }
}
