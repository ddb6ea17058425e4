/*
 * Builds the JSON column settings for the requisition approvals grid from header display rows
 * fetched through the unit of work. There are three outcomes. When no rows come back, the client
 * gets fixed all-visible flags. When the session flag "showLang" is "false", the culture is en-GB,
 * or the KeepColNames setting is true, the client gets per-column visibility with the database
 * display labels. Otherwise it gets the same visibility with captions from the
 * RequisitionApprovalsStrings resources. Any exception in building the reply produces an object
 * holding only errMsg, which is empty on every success path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using System.Configuration;
using System.Globalization;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionApprovalsController : BaseController
    {
        /// <summary>
        /// Answers POST only, yet passes AllowGet to Json. Clients can tell the outcome by key
        /// names: "bJSON_" keys mean defaults, "jsonShow" keys mean database rows, and a lone
        /// errMsg means failure.
        /// </summary>
        [HttpPost]
        public ActionResult GetColumnsToShow()
        {
            // The argument 20 is passed to getHdrDisplay as is. This call runs before either try
            // block, so a repository exception here is not caught by this method's handlers.
            List<QueryColumn_ForHdrDisplay> lstShowCols = _unitOfWork.RequisitionSetupRepositoryHdr.getHdrDisplay(20).ToList();
            // Stays empty on every success path. Only the final catch fills it, so a non-empty
            // errMsg on the client means the reply carries no column data.
            string strErrMsg = "";            
            // Read once from the current thread's culture, so the label choice follows the culture
            // set for this request. The name is compared exactly against "en-GB"; for example,
            // "en-US" takes the resource-label path.
            string cultureName = CultureInfo.CurrentCulture.Name;
            // Defaults to false so that a missing or bad KeepColNames setting falls back to the
            // culture and session test further down.
            bool bKeepColNames = false;
            // Kept separate from the main try so a broken setting only logs and does not stop the
            // grid settings from being returned.
            try
            {
                // If the key is absent, Get returns null and Trim throws. A value other than
                // "true" or "false" (in any case) makes Convert.ToBoolean throw. Either way the
                // catch below logs it and bKeepColNames stays false.
                bKeepColNames = Convert.ToBoolean(ConfigurationManager.AppSettings.Get("KeepColNames").Trim());
            }
            catch (Exception ex)
            {
                // Logs only; execution carries on with bKeepColNames false.
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG29, ex);
            }

            // Covers the session read and every lookup below. A null Session["showLang"] or a row
            // with a null ColumnName throws here and ends in the errMsg-only reply.
            try
            { 
                // Never changes, so the default branch always reports every column as visible.
                bool bShowCol = true;

                //assign defaults
                if ((lstShowCols == null) || (lstShowCols.Count == 0))
                {
                    // Sends eleven flags under "bJSON_" names, all true, with no labels.
                    // CompanyID, GLCode, DecPlacesCurr, AttachmentURL, Approve, Reject and
                    // CommentCnt have no entry here, so the client must handle their absence in
                    // this shape.
                    var js = new
                    {
                        errMsg = strErrMsg,
                        bJSON_ReqNoJSView = bShowCol,
                        bJSON_RequestorJSView = bShowCol,
                        bJSON_DateReqJSView = bShowCol,
                        bJSON_CurrencyJSView = bShowCol,
                        bJSON_CompanyNameJSView = bShowCol,
                        bJSON_TotalCostJSView = bShowCol,
                        bJSON_CreditorIDJSView = bShowCol,
                        bJSON_CreditorNameJSView = bShowCol,
                        bJSON_ItemNumberJSView = bShowCol,
                        bJSON_ItemDescriptionJSView = bShowCol,
                        bJSON_GLDescriptionJSView = bShowCol
                    };
                    // Returns before the session is read, so an empty repository result never
                    // depends on "showLang" being set.
                    return Json(js, JsonRequestBehavior.AllowGet);
                }

                // Any one of the three conditions keeps the database labels. The session test is
                // case-sensitive on the trimmed text, so "False" does not match and goes on to the
                // resource labels.
                if ((Session["showLang"].ToString().Trim() == "false") || (cultureName.Trim() == "en-GB") || (bKeepColNames == true))
                {
                    // Each property scans the whole list for the first row whose trimmed
                    // ColumnName matches exactly. For duplicates, list order decides. A column
                    // with no row gets the default of Visible's or DisplayLabel's type. For
                    // example, if no "GLCode" row exists, jsonShowGLCodeColumn and
                    // jsonShowGLCodeCol both take defaults.
                    var js = new
                    {
                        errMsg = strErrMsg,
                        jsonShowReqNoColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "RequisitionNo").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowRequestorColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "Requestor").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowDateReqColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "DateReq").Select(col => col.Visible).FirstOrDefault(),                        
                        jsonShowCurrencyColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "Currency").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowCompanyNameColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CompanyName").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowTotalCostColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "TotalCost").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowCreditorIDColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CreditorID").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowCreditorNameColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CreditorName").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowItemNumberColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "ItemNumber").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowItemDescriptionColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "ItemDescription").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowGLDescriptionColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "GLDescription").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowCompanyIDColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CompanyID").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowGLCodeColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "GLCode").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowDecPlacesCurrColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "DecPlacesCurr").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowAttachmentURLColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "AttachmentURL").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowApproveColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "Approve").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowRejectColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "Reject").Select(col => col.Visible).FirstOrDefault(),
                        jsonShowCmntCntColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CommentCnt").Select(col => col.Visible).FirstOrDefault(),
                        
                        jsonShowReqNoCol = lstShowCols.Where(col => col.ColumnName.Trim() == "RequisitionNo").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowRequestorCol = lstShowCols.Where(col => col.ColumnName.Trim() == "Requestor").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowDateReqCol = lstShowCols.Where(col => col.ColumnName.Trim() == "DateReq").Select(col => col.DisplayLabel).FirstOrDefault(),                        
                        jsonShowCurrencyCol = lstShowCols.Where(col => col.ColumnName.Trim() == "Currency").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowCompanyNameCol = lstShowCols.Where(col => col.ColumnName.Trim() == "CompanyName").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowTotalCostCol = lstShowCols.Where(col => col.ColumnName.Trim() == "TotalCost").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowCreditorIDCol = lstShowCols.Where(col => col.ColumnName.Trim() == "CreditorID").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowCreditorNameCol = lstShowCols.Where(col => col.ColumnName.Trim() == "CreditorName").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowItemNumberCol = lstShowCols.Where(col => col.ColumnName.Trim() == "ItemNumber").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowItemDescriptionCol = lstShowCols.Where(col => col.ColumnName.Trim() == "ItemDescription").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowGLDescriptionCol = lstShowCols.Where(col => col.ColumnName.Trim() == "GLDescription").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowCompanyIDCol = lstShowCols.Where(col => col.ColumnName.Trim() == "CompanyID").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowGLCodeCol = lstShowCols.Where(col => col.ColumnName.Trim() == "GLCode").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowDecPlacesCurrCol = lstShowCols.Where(col => col.ColumnName.Trim() == "DecPlacesCurr").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowAttachmentURLCol = lstShowCols.Where(col => col.ColumnName.Trim() == "AttachmentURL").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowApproveCol = lstShowCols.Where(col => col.ColumnName.Trim() == "Approve").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowRejectCol = lstShowCols.Where(col => col.ColumnName.Trim() == "Reject").Select(col => col.DisplayLabel).FirstOrDefault(),
                        jsonShowCmntCntCol = lstShowCols.Where(col => col.ColumnName.Trim() == "CommentCnt").Select(col => col.DisplayLabel).FirstOrDefault()
                    };
                    // The key names here match those in jsResLang, so the client reads both shapes
                    // the same way and only the label source differs.
                    return Json(js, JsonRequestBehavior.AllowGet);
                }

                // Visibility still comes from the database rows, with the same matching rules as
                // above. Only the eighteen "Col" captions switch to the
                // RequisitionApprovalsStrings resource properties, ignoring DisplayLabel.
                var jsResLang = new
                {
                    errMsg = strErrMsg,
                    jsonShowReqNoColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "RequisitionNo").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowRequestorColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "Requestor").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowDateReqColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "DateReq").Select(col => col.Visible).FirstOrDefault(),                        
                    jsonShowCurrencyColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "Currency").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowCompanyNameColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CompanyName").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowTotalCostColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "TotalCost").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowCreditorIDColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CreditorID").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowCreditorNameColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CreditorName").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowItemNumberColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "ItemNumber").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowItemDescriptionColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "ItemDescription").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowGLDescriptionColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "GLDescription").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowCompanyIDColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CompanyID").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowGLCodeColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "GLCode").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowDecPlacesCurrColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "DecPlacesCurr").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowAttachmentURLColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "AttachmentURL").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowApproveColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "Approve").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowRejectColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "Reject").Select(col => col.Visible).FirstOrDefault(),
                    jsonShowCmntCntColumn = lstShowCols.Where(col => col.ColumnName.Trim() == "CommentCnt").Select(col => col.Visible).FirstOrDefault(),

                    jsonShowReqNoCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.RequisitionNo,
                    jsonShowRequestorCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.Requestor,
                    jsonShowDateReqCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.DateReq,
                    jsonShowCurrencyCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.Currency,
                    jsonShowCompanyNameCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.CompanyName,
                    jsonShowTotalCostCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.TotalCost,
                    jsonShowCreditorIDCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.CreditorID,
                    jsonShowCreditorNameCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.CreditorName,
                    jsonShowItemNumberCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.ItemNumber,
                    jsonShowItemDescriptionCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.ItemDescription,
                    jsonShowGLDescriptionCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.GLDescription,
                    jsonShowCompanyIDCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.CompanyID,
                    jsonShowGLCodeCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.GLCode,
                    jsonShowDecPlacesCurrCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.DecPlacesCurr,
                    jsonShowAttachmentURLCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.AttachmentURL,
                    jsonShowApproveCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.Approve,
                    jsonShowRejectCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.Reject,
                    jsonShowCmntCntCol = RequisitionsManagement.Resources.Views.RequisitionApprovalsStrings.CommentCnt
                };
                // Reached only when none of the three conditions chose database labels.
                return Json(jsResLang, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                // Only the exception message reaches the client; the full exception goes to the
                // log on the next line.
                strErrMsg = ex.Message;
                // Logged after the message is captured, so the reply built below carries the same
                // text that triggered this entry.
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG23, ex);
            }

            // Reached only through the catch, because every path inside the try returns. The reply
            // therefore holds nothing but the error text.
            var js1 = new { errMsg = strErrMsg };
            // Still an HTTP success response, so clients detect failure by checking errMsg rather
            // than the status code.
            return Json(js1, JsonRequestBehavior.AllowGet);           
        }
    }
}
