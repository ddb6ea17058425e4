namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// The data context of the look-ups that read a whole list with no company or user: a new one
    /// each time, on the program's connection.
    /// </summary>
    public static class DBUtil
    {
        public static Models.DAL.eDM_eConnect db
        {
            get { return new Models.DAL.eDM_eConnect(); }
        }
    }
}
