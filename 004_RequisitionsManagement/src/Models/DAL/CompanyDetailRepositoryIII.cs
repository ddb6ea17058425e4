/*
 * Serves approval-list, currency, holiday-replacement and address lookups from the shared data
 * context, and wraps several stored procedures. Queries return filtered sequences or small lists
 * of tuples. Stored-procedure calls report success as a bool and log any exception. The eDM40004
 * table is read by three methods: it filters the approver list, decides holidayStatus and supplies
 * the replacement in getReplacement.
 */
using System;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace RequisitionsManagement.Models.DAL
{
    public class CompanyDetailRepositoryIII : GenericCompanyDetailRepository<eDM0002>, ICompanyDetailRepositoryIII
    {
        public CompanyDetailRepositoryIII(CompanyDetailDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<eDM0002> getfromListID(string list)
        {
            return context.eDM0002s.Where(app => app.eDM_List_ID.Trim() == list.Trim());
        }

        public IEnumerable<eDM0003> getfromListIDHDR(string list)
        {
            return context.eDM0003s.Where(app => app.eDM_List_ID.Trim() == list.Trim());
        }

        public IEnumerable<eDM40002> getCurrency()
        {
            // Returns every eDM40002 row unfiltered.
            return context.eDM40002s.Select(dcur => dcur);
        }

        public IEnumerable<System.Tuple<string>> GetApproversList(String user)
        {
            var approvers = new List<System.Tuple<string>>();
            var users = new List<String>();
            //Get all the users with USERID not currently on holidays from table, ie are Approvers_List function to return only those approvers not on holiday.
            var results = context.eDM_Approvers_List(user).Where(app => !context.eDM40004s.Select(c1 => c1.USERID.Trim()).Contains(app.USERID.Trim()));
            foreach (var result in results)
            {
                var approver = new System.Tuple<string>(result.NAMEID.Trim());

                // Duplicates are judged by USERID while the tuple holds NAMEID, so two distinct
                // user IDs that share a name both appear.
                if (!users.Contains(result.USERID.Trim()))
                {
                    approvers.Add(approver);
                    users.Add(result.USERID.Trim()); //to ensure that user hasn't been added before
                }
            }
            return approvers;
        }

        public string holidayStatus(string user)
        {
            var notInOffice = "";
            var holTable = context.eDM40004s.Where(holtable => holtable.USERID.Trim() == user.Trim());
            // Any matching row counts; the row's contents are not inspected.
            if (holTable.Count() > 0)
            {
                var cultureName = CultureInfo.CurrentCulture.Name.Trim();
                // Only the culture name en-US yields "Out of Office"; every other culture yields
                // "On Holiday".
                if (cultureName != "en-US")
                    notInOffice = "On Holiday";
                else
                    notInOffice = "Out of Office";
            }
            else
                notInOffice = "At Work";
            return notInOffice;
        }

        public bool placeOnHoliday(string user, string replacement, int status)
        {
            try
            {
                context.eDM_Place_Approver_On_Holiday(user, replacement, status);
                // True only means the procedure call returned without throwing.
                return true;
            }
            catch (Exception d)
            {
                // A failure is logged and reported to the caller as false.
                Logger.Error("Continuing", d);
                return false;
            }
        }

        public string getReplacement(string user)
        {
            var eDM_ApproversHoliday = context.eDM40004s.Where(holtable => holtable.USERID.Trim() == user.Trim());

            // Takes the first holiday row for the user. A user with no row leaves FirstOrDefault
            // null, so callers need a row to exist, such as when holidayStatus returns something
            // other than "At Work".
            return eDM_ApproversHoliday.FirstOrDefault().eDM_Approver.Trim();
        }

       

        public IEnumerable<System.Tuple<string, string, string>> getVendorEmailAdress(string id, String address)
        {
            var allAdress = new List<System.Tuple<string, string, string>>();
            var email = context.SY01200s.Where(v => v.Master_Type.Trim() == "VEN" && v.Master_ID.Trim() == id.Trim() && v.ADRSCODE.Trim() == address.Trim());
            // Each FirstOrDefault reruns the query, and a vendor with no matching address row
            // would leave it null, so a match is required. The list always holds exactly this one
            // tuple of To, Cc and Bcc addresses.
            var allEmails = new System.Tuple<string,string,string>(email.FirstOrDefault().EmailToAddress.Trim(),email.FirstOrDefault().EmailCcAddress.Trim(), email.FirstOrDefault().EmailBccAddress.Trim());
            
            allAdress.Add(allEmails);
            return allAdress;
        }

        public IEnumerable<SY01200> getInternetAddresses(string masterType, string id)
        {
            // Only the column side of Master_Type is trimmed, so masterType must be passed without
            // padding, for example "VEN".
            return context.SY01200s.Where(v => v.Master_Type.Trim() == masterType && v.Master_ID.Trim() == id.Trim());
        }

        public bool saveStoredEmail(string user, string eDMuser, string emailAddress, string header, string body)
        {
            try
            {
                // Returns true once the procedure call completes without an exception.
                context.eDM_Update_TimedEmailStore(user, eDMuser, emailAddress, header, body);
                return true;
            }
            catch (Exception d)
            {
                // Failures are logged and reported to the caller as false.
                Logger.Error("Failed to store timed e-mail", d);
                return false;
            }
        }
        
    }
}
