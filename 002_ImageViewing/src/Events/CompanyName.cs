using System;
using System.Data.SqlClient;

namespace ImageViewing.Events
{
    /// <summary>
    /// Reads a company of the system database's company list (eDMCompanies) by its id (INTERID).
    /// </summary>
    class CompanyName
    {
        public CompanyName()
        {
        }

        /// <summary>
        /// kind 0 gives the company's number (CMPANYID), kind 1 its name (CMPNYNAM, as stored:
        /// padded to the column's width). A company that is not there gives "" and a message.
        /// </summary>
        public string getName(string conn, string comp, int kind, out string debugMessage)
        {
            string name = "";
            debugMessage = "";
            try
            {
                using (SqlConnection myConn = new SqlConnection(conn))
                using (SqlCommand sqlComm = new SqlCommand("select CMPANYID, CMPNYNAM from eDMCompanies where INTERID = @comp", myConn))
                {
                    sqlComm.Parameters.Add("@comp", System.Data.SqlDbType.Char, 5).Value = comp.Trim();
                    myConn.Open();
                    using (SqlDataReader myReader = sqlComm.ExecuteReader())
                    {
                        if (myReader.Read())
                        {
                            name = kind == 0 ? myReader.GetInt16(0).ToString() : myReader.GetString(1);
                        }
                        else
                        {
                            debugMessage = "Company not found: " + comp.Trim();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                debugMessage = ex.Message;
            }
            return name;
        }
    }
}
