using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Controllers
{
    public partial class ExpenseController : BaseController
    {
        #region Action Result Methods

        [HttpPost]
        public ActionResult ValidateAccount()
        {
            String user_id = (String)Session["user"];
            String sExpNum = Request.Params.Get("slctExpnumber");
            String sCompany = Request.Params.Get("slctCompany");
            String sExpTypeID = Request.Params.Get("slctExptypeID");
            String lineID = Request.Params.Get("id") != "" ? Request.Params.Get("id").Trim() : "1"; //Line id - will be zero if the row has been added
            int accIndex;
            object oValidateAccountResult = null;

            //Return the current user's expense type defaults
            eDM_sp_GetExpTypeUserDefaultsResult expTypeDefaults = _expenseUnitOfWork.ExpenseTypesRepository.GetExpTypeUser(sCompany, user_id, sExpTypeID).FirstOrDefault();

            //Get the gl account index for the GL code
            String sActNo = Request.Params.Get("slctAcct"); //passed as this is recalculated on expense number screen on validate of the item detail
            eDM_sp_GetGLAccountsResult oAccDetails = _unitOfWork.GLAccountRepository.GetAccountDetailsfromStr(sCompany, sActNo, "", 1);
            // A resolved account is always AA-validated, whatever the user's expense type defaults
            // say.
            if (oAccDetails != null)
            {
                accIndex = oAccDetails.ACTINDX;

                //Check if this AA account is valid
                bool bValidateAccount = false;
                try
                {
                    // Any exception here, including a non-numeric line id, is logged and leaves
                    // the result as not valid rather than failing the request.
                    bValidateAccount = _invoiceUnitOfWork.AARepository.validateAAAcount(sCompany, sExpNum, (short)AAApplies.Expenses, accIndex, Convert.ToInt32(lineID));
                }
                catch (Exception Ex)
                {
                    Logger.Error(Resources.Views.Logger.LoggerStrings.MSG7, Ex);
                }
                oValidateAccountResult = new { accountsValid = bValidateAccount, AAInstalled = true };
            }
            else if (expTypeDefaults != null && expTypeDefaults.eDM_Mandetory == 0 && String.IsNullOrEmpty(sActNo))
            {
                // When the defaults give eDM_Mandetory as 0 and no account was posted, the account
                // is reported as not valid.
                oValidateAccountResult = new { accountsValid = false, AAInstalled = true };
            }
            else
            {
                // Any other case reports valid with AAInstalled false.
                oValidateAccountResult = new { accountsValid = true, AAInstalled = false };
            }
            return Json(oValidateAccountResult);
        }

        [HttpPost]
        public ActionResult DeleteAAAccount()
        {
            String sExpNum = Request.Params.Get("slctExpnumber");
            String sCompany = Request.Params.Get("scompany");
            String sExpNo = Request.Params.Get("slctExpnumber");
            String sInterID = Request.Params.Get("slctCompany");
            String lineID = Request.Params.Get("id") != "" ? Request.Params.Get("id").Trim() : "1"; //Line id - will be zero if the row has been added

            //Get the gl account index for the GL code
            String sActNo = Request.Params.Get("slctAcct"); //passed as this is recalculated on expense number screen on validate of the item detail
            // Both the lookup and the delete use the slctCompany value as the company.
            eDM_sp_GetGLAccountsResult oAccDetails = _unitOfWork.GLAccountRepository.GetAccountDetailsfromStr(sInterID, sActNo, "", 1);
            if (oAccDetails == null)
            {
                // An unknown account is never passed to the delete.
                return Json(new { Success = false });
            }

            int accIndex = oAccDetails.ACTINDX;

            //Delete the AA code associated with the deleted account
            bool success = false;
            try
            {
                // Errors are logged and reported as Success false.
                success = _invoiceUnitOfWork.AARepository.DeleteAttachedAA(sInterID, sExpNum, (short)AAApplies.Expenses, accIndex, Convert.ToInt32(lineID));
            }
            catch (Exception Ex)
            {
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG7a, Ex);
            }
            var result = new { Success = success };
            return Json(result);
        }

        #endregion
    }
}
