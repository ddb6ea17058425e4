using System;
using System.Data.SqlClient;

namespace ImageViewing.Events
{
    /// <summary>
    /// Standard viewing: the image of a voucher is the document path kept with its approval rows
    /// in the company's database (eDM_Combined_Approvals, or the approval history eDM30004 for a
    /// historic search). conn is the system database's connection; the company's database is the
    /// one named by comp on the same server.
    /// </summary>
    class getImageStd
    {
        public getImageStd()
        {
        }

        public string getURL(string id, string conn, string comp, bool hist, out string debugMessage)
        {
            string url = "";
            debugMessage = "";
            try
            {
                SqlConnectionStringBuilder company = new SqlConnectionStringBuilder(conn);
                company.InitialCatalog = comp.Trim();
                string table = hist ? "eDM30004" : "eDM_Combined_Approvals";
                using (SqlConnection myConn = new SqlConnection(company.ConnectionString))
                using (SqlCommand sqlComm = new SqlCommand("select eDM_Document_Path from " + table
                    + " where VCHRNMBR = @id and eDM_Document_Path <> ''", myConn))
                {
                    sqlComm.Parameters.Add("@id", System.Data.SqlDbType.Char, 21).Value = id.Trim();
                    myConn.Open();
                    object path = sqlComm.ExecuteScalar();
                    if (path != null)
                    {
                        url = path.ToString().Trim();
                    }
                    else
                    {
                        debugMessage = "No document path for voucher " + id.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                debugMessage = ex.Message;
            }
            return url;
        }
    }
}
