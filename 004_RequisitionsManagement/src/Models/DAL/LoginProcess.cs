/*
 * Authenticates requisition users against the eDM0001 user table. One path compares a typed
 * password, encoded by Encript, byte by byte with the stored value. The other path applies when
 * the setup row enables Windows authentication and maps the current Windows identity to an
 * approver row. Each check exists twice: one version queries SQL Server directly with ADO.NET, and
 * the Link version goes through LoginRepository on the unit of work. The USERID found is passed
 * back through a ref parameter. validPasswordLink also records each outcome through
 * updateLoggingTable.
 */
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using System.Web;

namespace RequisitionsManagement.Models.DAL
{
    public class LoginProcess
    {
        // SQL connection objects
        private static SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ToString());
        /// <summary>
        /// validPassword and checkAuthentication declare local connections with these same names,
        /// which hide the fields inside those methods.
        /// </summary>
        private static SqlConnection conn1 = new SqlConnection(ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ToString());
        private static SqlConnection conn2 = new SqlConnection(ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ToString());

        public static bool validPassword(string username, string password, ref string caseSensName)
        {
           
            bool iPassword = false;
            string sqlSelect = "SELECT * FROM eDM0001 WHERE USERID = @username ";
            using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ToString()))
            {
            SqlCommand commsql = new SqlCommand(sqlSelect, conn);
            // USERID is matched through a parameter; a null username is sent as an empty string.
            commsql.Parameters.AddWithValue("@username", (object)username ?? string.Empty);
            conn.Open();
            SqlDataReader rs = commsql.ExecuteReader();

            // Only the first matching row is read; with no row the method returns false and leaves
            // caseSensName unchanged.
            if (rs.Read())
            {
                ASCIIEncoding encoding = new ASCIIEncoding();

                byte[] passwordByteArray = new byte[32];
                String encriptedPassword = Encript(password.Trim());

                // A blank password is represented by a fixed 32-byte pattern, a zero byte followed
                // by 31 spaces, because its encoded form would be empty.
                if (password.Trim() == "")
                {
                    passwordByteArray[0] = 0;
                    for (int i = 1; i <= 31; i++)
                    {
                        passwordByteArray[i] = 32;
                    }
                }
                else
                    passwordByteArray = encoding.GetBytes(encriptedPassword.Trim());

                byte[] passwordfromDB = new byte[32];
               
                 passwordfromDB = (byte[])rs["eDM_Password"];


                // The comparison runs only when the supplied bytes are no longer than the stored
                // ones, or longer than 32, in which case only the first 32 are compared.
                if (passwordByteArray.Length <= passwordfromDB.Length || passwordByteArray.Length > 32)
                {
                    int i = 0, j = passwordByteArray.Length;
                    if (j > 32)
                        j = 32;

                    while (i < j && passwordByteArray[i] == passwordfromDB[i])
                    {
                        i += 1;
                    }

                    // A match needs all j bytes to be equal and the stored value to end there or
                    // continue with a zero byte; e.g. 'ab' encodes to 4 hex characters, so 4 bytes
                    // must match and stored byte 4 must be 0 or past the end.
                    if (i == j && (i == passwordfromDB.Length || passwordfromDB[i] == 0))
                    {
                        iPassword = true;
                    }
                }

                // caseSensName is set whenever the user row exists, even when the password did not
                // match.
                caseSensName = rs["USERID"].ToString().Trim();
            }
            conn.Close();
            }


            return iPassword;
        }


        public static bool validPasswordLink(string username, string password, ref string caseSensName, IInvoiceUnitOfWork invoiceUnitOfWork)
        {
            
            bool iPassword = false;

            // Takes the user from the first row of LoginRepository.windowsUser(username, true)
            // instead of a direct query; the byte comparison below is the same as in
            // validPassword.
            IEnumerable<eDM0001> resultLogin = invoiceUnitOfWork.LoginRepository.windowsUser(username, true);

            if (resultLogin.Count() > 0)
            {
                ASCIIEncoding encoding = new ASCIIEncoding();

                byte[] passwordByteArray = new byte[32];
                String encriptedPassword = Encript(password.Trim());

                if (password.Trim() == "")
                {
                    passwordByteArray[0] = 0;
                    for (int i = 1; i <= 31; i++)
                    {
                        passwordByteArray[i] = 32;
                    }
                }
                else
                    passwordByteArray = encoding.GetBytes(encriptedPassword.Trim());

                byte[] passwordfromDB = new byte[32];
                passwordfromDB = resultLogin.FirstOrDefault().eDM_Password.ToArray();

                if (passwordByteArray.Length <= passwordfromDB.Length || passwordByteArray.Length > 32)
                {
                    int i = 0, j = passwordByteArray.Length;
                    if (j > 32)
                        j = 32;

                    while (i < j && passwordByteArray[i] == passwordfromDB[i])
                    {
                        i += 1;
                    }

                    if (i == j && (i == passwordfromDB.Length || passwordfromDB[i] == 0))
                    {
                        iPassword = true;
                    }
                }

                caseSensName = resultLogin.FirstOrDefault().USERID.ToString().Trim();
            }
            conn.Close();


            // Every call records an outcome for the username as typed, 1 on a match and 0
            // otherwise, including when no user row was found.
            if (iPassword)
                invoiceUnitOfWork.LoginRepository.updateLoggingTable(username, 1);
            else
                invoiceUnitOfWork.LoginRepository.updateLoggingTable(username, 0);

            return iPassword;
        }

        
        public static string Encript(string password)
        {
            string returnVal = "";
            int i = 0;
            string encpass = "";
            int passvalue = 0;
            string Hexa = "";
            int intXor = 0;
            int Emod = 0;
            string sKey = "AZDCEFRDSXHY1234567890";
            string pass = password;

            // Each character's ASCII byte is XORed with the sKey byte at index (i % sKey.Length) +
            // 1 and written as uppercase hex, so an n-character password becomes a 2n-character
            // string.
            for (i = 0; i <= pass.Length - 1; i++)
            {
                intXor = System.Text.Encoding.ASCII.GetBytes(pass.Substring(i, 1))[0];
                Emod = Convert.ToInt32(i % sKey.Length) + 1;
                passvalue = System.Text.Encoding.ASCII.GetBytes(sKey.Substring(Emod, 1))[0];
                intXor = intXor ^ passvalue;
                Hexa = intXor.ToString("X");

                // Values below 16 produce a single hex digit, so a leading zero keeps every
                // character at exactly two digits, which the byte comparison in validPassword
                // depends on.
                if (Hexa.Length == 1)
                    Hexa = '0' + Hexa;

                encpass += Hexa;
            }

            returnVal = encpass;

            return returnVal;
        }

        public static bool checkAuthentication(ref string user, IInvoiceUnitOfWork invoiceUnitOfWork)
        {
            bool val = false;
            string usr = "";

            // Only the first row of eDM00201 is read; its eDM_Windows_Auth value must equal 1 for
            // Windows sign-in to proceed, otherwise the method returns false.
            string sqlSelect = string.Format("SELECT * FROM eDM00201");
            using (SqlConnection conn1 = new SqlConnection(ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ToString()))
            using (SqlConnection conn2 = new SqlConnection(ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ToString()))
            {
            SqlCommand commsql = new SqlCommand(sqlSelect, conn1);
            conn1.Open();
            try
            {
            SqlDataReader rs = commsql.ExecuteReader();

            if (rs.Read())
            {
                
                if (Convert.ToInt32(rs["eDM_Windows_Auth"]) == 1)
                {
                    try
                    {
                       
                        var user1 = HttpContext.Current.User;
                        string[] split = {"\\"};
                        // An identity such as DOMAIN\name splits into two parts; ocurrence[1] must
                        // exist, so a name without a backslash throws and the catch below returns
                        // false.
                        string[] ocurrence = user1.Identity.Name.Split(split,StringSplitOptions.RemoveEmptyEntries);

                        string domain = ocurrence[1].Trim();
                        string usrA=user1.Identity.Name;
                        usr = usrA;

                        // The full identity name, domain part included, is compared with
                        // eDM_Approver, and the matching row's USERID, untrimmed in this method,
                        // becomes the ref user.
                        string sqlSelect2 = "SELECT * FROM eDM0001 WHERE eDM_Approver = @approver ";
                        SqlCommand commsql2 = new SqlCommand(sqlSelect2, conn2);
                        commsql2.Parameters.AddWithValue("@approver", (object)usr ?? string.Empty);
                        conn2.Open();
                        SqlDataReader rs1 = commsql2.ExecuteReader();

                        if (rs1.Read())
                        {
                            val = true;
                            try
                            {
                                user = rs1["USERID"].ToString();                               
                            }
                            catch
                            {
                                val = false;
                            }
                        }
                        else
                        {
                            val = false;
                        }

                    }
                    catch {
                        val = false;
                    }
                    
                }
                else
                    val = false;
               
            }
            else
                val = false;
            }
            finally
            {
            // Both connections are closed in finally, so they are released even when the reader or
            // the lookup throws; closing conn2 when it was never opened has no effect.
            conn1.Close();
            conn2.Close();
            }
            }

            return val;
        }


        public static bool checkAuthenticationLink(ref string user, IInvoiceUnitOfWork invoiceUnitOfWork, IHttpContextWrapper httpContext)
        {
            bool val = false;
            string usr = "";

            IEnumerable<setupAdditions> resultSetupAdditions = invoiceUnitOfWork.LoginRepository.getSetupAdditions();

            // The first setupAdditions row from the repository decides this, as the direct
            // eDM00201 read does in checkAuthentication.
            if (resultSetupAdditions.FirstOrDefault().eDM_Windows_Auth == 1)
            {

                try
                {

                    var user1 = httpContext.User;
                    string[] split = { "\\" };
                    // Same split as in checkAuthentication: a name with no backslash throws inside
                    // the try and the method returns false.
                    string[] ocurrence = user1.Identity.Name.Split(split, StringSplitOptions.RemoveEmptyEntries);

                    string domain = ocurrence[1].Trim();
                    string usrA = user1.Identity.Name;
                    usr = usrA;

                    // windowsUser is called with false here, whereas validPasswordLink passes
                    // true; the first row's trimmed USERID becomes the ref user.
                    IEnumerable<eDM0001> resultapprover = invoiceUnitOfWork.LoginRepository.windowsUser(usr, false);

                    if (resultapprover.Count() > 0)
                    {
                        val = true;
                        user = resultapprover.FirstOrDefault().USERID.Trim();
                    }
                    else
                    {
                        val = false;
                    }



                }
                catch
                {
                    val = false;
                }

            }
            else
                val = false;

            return val;
        }

        public static bool validateLoginAttempts(string username, IInvoiceUnitOfWork invoiceUnitOfWork)
        {
            // Returns the result of LoginRepository.checkAttempts for the username; the attempt
            // rule itself is applied there.
            return invoiceUnitOfWork.LoginRepository.checkAttempts(username);

        }

    }
}
