using System.Data;
using System.Data.SqlClient;

namespace ImageViewing.Events
{
    /// <summary>
    /// Records that a user has viewed the image of a voucher, which the approval later asks for
    /// (eDM_CheckViewed) when the ImageViewCheck setting is on.
    /// </summary>
    class ImageViewCheck
    {
        string conn;

        public ImageViewCheck(string conn)
        {
            this.conn = conn;
        }

        /// <summary>
        /// Stores the viewed flag of voucher id of a series for the user through dbo.eDM_SetViewed.
        /// </summary>
        public void setChecked(string id, short series, string user, byte viewed)
        {
            using (SqlConnection myConn = new SqlConnection(conn))
            using (SqlCommand sqlComm = new SqlCommand("dbo.eDM_SetViewed", myConn))
            {
                sqlComm.CommandType = CommandType.StoredProcedure;
                sqlComm.Parameters.Add("@I_voucher", SqlDbType.Char, 20).Value = id.Trim();
                sqlComm.Parameters.Add("@I_series", SqlDbType.SmallInt).Value = series;
                sqlComm.Parameters.Add("@I_user", SqlDbType.Char, 15).Value = user.Trim();
                sqlComm.Parameters.Add("@I_checked", SqlDbType.TinyInt).Value = viewed;
                myConn.Open();
                sqlComm.ExecuteNonQuery();
            }
        }
    }
}
