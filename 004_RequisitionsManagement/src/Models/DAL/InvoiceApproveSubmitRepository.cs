/*
 * Wraps stored procedures on the company detail data context for submitting, approving and
 * rejecting invoices. Most methods call one procedure and turn the outcome into a bool: true when
 * the call returns, false after logging any exception. UpdateApprovalCheck instead throws when the
 * procedure reports an error ID. checkDuplicateApprovers and checkViewed read values the
 * procedures hand back, and updateRejections turns the rows returned for a rejection into email
 * details.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared;

namespace RequisitionsManagement.Models.DAL {
    public class InvoiceApproveSubmitRepository : GenericCompanyDetailRepository<eDM_Update_ApprovalsCheckResult>,
                                                  IInvoiceApproveSubmitRepository {
        public InvoiceApproveSubmitRepository(CompanyDetailDataModelDataContext context, ValriTix.Shared.Interfaces.ILoggingService logger)
        :base(context, logger)
        {
            // Keeps the context in the context field, which the methods below call their
            // procedures through.
            this.context = context;
        }
              
        public void UpdateApprovalCheck(string id, short doctype, short series, string user, short apptype, short checktype) {
            var appResults = context.eDM_Update_ApprovalsCheck(id, doctype, series, user, apptype, checktype);
            string message = string.Empty;
            // Only the first result row is looked at; an ErrorID above zero counts as failure, so
            // zero or a negative value returns normally, while 5 throws with 5 as the exception
            // argument.
            int errId = appResults.FirstOrDefault().ErrorID;
            if (errId > 0) {
                throw new ValriTixException("Error ID", new object[] { errId });
            }
        }

        public int checkDuplicateApprovers(string id, int series, int order) {
            short? dup=0;
            
            // The value returned is the Flag of the first result row; dup is only passed by
            // reference and never read afterwards.
            return context.eDM_Check_Next_Approver_Duplicate(id, series, order,ref dup).FirstOrDefault().Flag.Value;
        }

        public bool changeStatusOfSubmitted(string id, short series, string list_id, int order, string user) {
            int? status = 0;
            try {
                // The status written back through the ref parameter isn't read; whether the call
                // throws is all that decides the result.
                context.eDM_Change_Status(id, series, list_id, order, 1, user, ref status);
                return true;
            }
            catch (Exception e) {
                Logger.Error("Returning defualt",e);
            }
            return false;
        }

        public bool addNoteToApproval(string user, int noteidx, string comment) {
            try {
                // Builds the trimmed user, the current local short date and short time, a dash,
                // then the trimmed comment, so the date and time format follows the current
                // culture; a null user or comment throws here and ends in false.
                var newNote = user.Trim() + " " + DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + " - " + comment.Trim();
                context.eDM_Update_Note(noteidx, newNote);
                return true;
            }
            catch (Exception e) {
                Logger.Error("Returning defualt",e);
            }
            return false;
        }

        
        public bool updateSmartlists(string id, int series) {
            try {
                context.eDM_Update_Explorer(id, series);
                return true;
            }
            catch (Exception e) {
                Logger.Error("Returning defualt",e);
            }
            return false;
        }

        public bool checkHolidays(string user, string id, int series) {
            try {
                // Passes two empty strings and a fixed 1 beside the caller's values; success only
                // means the procedure did not throw.
                context.eDM_Check_Holiday_Before_Send(user, "", "", id, series, 1);
                return true;
            }
            catch (Exception e){
                Logger.Error("Returning defualt",e);
            }
            return false;
        }

        public bool updateSmartlistNotification(string id, int series) {
            try {
                context.eDM_Update_Explorer_Note(id, series);
                return true;
            }
            catch (Exception e) {
                Logger.Error("Returning defualt",e);
            }
            return false;
        }

        public IEnumerable<EmailDetail> updateRejections(string id, string user, short series, int order, string vendid, string amt, string rejtype, string interid) {
            List<EmailDetail> returnValue = new List<EmailDetail>();
            try {
                // Rows are fetched as the loop enumerates them, so if an exception occurs partway,
                // the entries already added are still returned.
                var rejembails = context.eDM_Combined_Approvals_Reject(id, user, series, order);
                foreach (var rej in rejembails) {
                    returnValue.Add(new EmailDetail() {  
                        Voucher=id
                        , Email=rej.mailname
                        , ListType=Convert.ToInt32((object)rej.mailtype)
                        , VendorId=vendid
                        , Amount=amt
                        , RejType=rejtype
                        , InterId=interid});
                }
                
            }
            catch (Exception e) {
                Logger.Error("Continuing",e);
            }
            return returnValue;
        }

        public bool readyToSubmit(string id, short status, string user, int order, short series) {

            try {
                context.eDM_Combined_Approvals_ReadytoSubmit(id, status, user, order, series);
                return true;
            }
            catch (Exception e) {
                Logger.Error("Returning defualt",e);
            }
            return false;
        }

        public bool restoreRejection(string id, string user, short series, int order) {
            try {
                context.eDM_Combined_Approvals_Restore(id, user, series, order);
                return true;
            }
            catch (Exception e) {
                Logger.Error("Returning defualt",e);
            }
            return false;
        }

        public bool checkViewed(string id, short docType, short series, string user) {
            try {
                byte? viewed = 0;
                context.eDM_CheckViewed(id, docType, series, user, ref viewed);
                // A null viewed value, or any value other than 1, falls through to false, just as
                // an exception does.
                if (viewed==1)
                return true;
            }
            catch (Exception e) {
                Logger.Error("Returning defualt",e);
            }
            return false;
        }

        public bool clearApprovalStatus(string user, short series) {
            try {
                // Clears status by user and series alone, with no document ID, unlike the other
                // procedures here.
                context.eDM_Combined_Approvals_ClearStatus(user, series);
                return true;
            }
            catch (Exception e) {
                Logger.Error("Returning defualt",e);
            }
            return false;
        }
    }
}
