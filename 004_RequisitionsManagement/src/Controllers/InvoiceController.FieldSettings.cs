/*
 * Builds anonymous settings objects that tell invoice views which columns to show and how to label
 * them, for invoice headers, invoice lines and GL distribution lines. Header settings come from
 * the InvoiceSetup record returned by the invoice unit of work. When there is no record, each
 * visibility flag and label falls back to a hard-coded default. Labels come either from that
 * record or from the InvoiceAdminStrings and InvoiceStrings resources, chosen by the session's
 * showLang value and, in the status overload, by the current culture and the KeepColNames app
 * setting. Line settings depend on arguments and the current user's first approver ALS record.
 * GetReqNo finds the requisition linked to a purchase order for a given INTERID. The methods do
 * not call one another; they share only the unit-of-work fields, Session and ViewBag.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Globalization;
using System.Web.Mvc;

using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;



#endregion Using Directives

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        #region Helpers

        /// <summary>
        /// Header settings for views that can also show a status column, the original amount and a
        /// GL reference; any nonzero status sets displayStatus, so only 0 hides it. Besides the
        /// fields of the parameterless overload, it adds OrigDocAmnt, Status and DistRef labels and
        /// the showGLRef flag.
        /// </summary>
        protected object GetFieldSettings(int status)
        {
            // The setup may be null, so every property below tests it separately. With no record,
            // DocAmnt, DocNo, Vendor_Name and VendorSuffix default to visible and all other
            // columns to hidden.
            InvoiceSetup invSetup = _invoiceUnitOfWork.InvoiceSetupRepository.Get();
            // Only the culture name is compared later, trimmed and case-sensitive, against exactly
            // "en-GB"; a culture such as "en-US" still takes the resource-label branch.
            string culture = System.Globalization.CultureInfo.CurrentCulture.Name;

            // Stays false unless KeepColNames parses as a boolean. If the key is absent, Trim on
            // the null value throws; if the text is not "true" or "false", Convert throws. Either
            // exception is logged and the flag stays false, so a bad setting never stops the page.
            bool keepColNames = false;
            try
            {
                keepColNames = Convert.ToBoolean(ConfigurationManager.AppSettings.Get("KeepColNames").Trim());
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG2 + " KeepColNames", ex);
            }

            // Any one of three conditions selects the labels stored in the setup record: showLang
            // is "false", the culture is en-GB, or KeepColNames is true. Otherwise the localized
            // resource labels are used. Session["showLang"] must already be set, because its
            // ToString is called without a null check.
            if ((Session["showLang"].ToString().Trim() == "false") || (culture.Trim() == "en-GB") || (keepColNames))
            {
                // Labels from the setup record go through GetSafeJSString before being returned.
                // The original-amount column reuses the document-amount visibility flag, and
                // VendorSuffix takes the setup's Company flag and label. The Status and DistRef
                // labels are fixed literals in this branch. showGLRef is false when the ShowGLRef
                // key is missing; otherwise its trimmed text is converted with no surrounding try.
                var o = new
                {
                    eDM_Display_Currency = invSetup == null ? false : invSetup.eDM_Display_Currency,
                    eDM_Display_Description = invSetup == null ? false : invSetup.eDM_Display_Description,
                    eDM_Display_DocAmnt = invSetup == null ? true : invSetup.eDM_Display_DocAmnt,
                    eDM_Display_OrigDocAmnt = invSetup == null ? true : invSetup.eDM_Display_DocAmnt,
                    eDM_Display_DocDate = invSetup == null ? false : invSetup.eDM_Display_DocDate,
                    eDM_Display_DocNo = invSetup == null ? true : invSetup.eDM_Display_DocNo,
                    eDM_Display_DocType = invSetup == null ? false : invSetup.eDM_Display_DocType,
                    eDM_Display_DueDate = invSetup == null ? false : invSetup.eDM_Display_DueDate,
                    eDM_Display_GLCode = invSetup == null ? false : invSetup.eDM_Display_GLCode,
                    eDM_Display_GLDesc = invSetup == null ? false : invSetup.eDM_Display_GLDesc,
                    eDM_Display_PO_No = invSetup == null ? false : invSetup.eDM_Display_PO_No,
                    eDM_Display_VchrNo = invSetup == null ? false : invSetup.eDM_Display_VchrNo,
                    eDM_Display_Vendor_ID = invSetup == null ? false : invSetup.eDM_Display_Vendor_ID,
                    eDM_Display_Vendor_Name = invSetup == null ? true : invSetup.eDM_Display_Vendor_Name,
                    eDM_Display_VendorSuffix = invSetup == null ? true : invSetup.eDM_Display_Company,
                    eDM_Display_BudgetAmount = invSetup == null ? false : invSetup.eDM_Display_BudgetAmount,
                    eDM_Display_TaxAmount = invSetup == null ? false : invSetup.eDM_Display_TaxAmount,                    
                    displayStatus = status == 0 ? false : true,
                    showGLRef = ((ConfigurationManager.AppSettings.Get("ShowGLRef") != null) ? Convert.ToBoolean(ConfigurationManager.AppSettings.Get("ShowGLRef").Trim()) : false),                    
                    eDM_Label_Currency = invSetup == null ? "Curr." : invSetup.eDM_Label_Currency.GetSafeJSString(),
                    eDM_Label_Description = invSetup == null ? "Desc." : invSetup.eDM_Label_Description.GetSafeJSString(),
                    eDM_Label_DocAmnt = invSetup == null ? "Doc. Amnt." : invSetup.eDM_Label_DocAmnt.GetSafeJSString(),
                    eDM_Label_OrigDocAmnt = "Orig. Doc. Amnt.",
                    eDM_Label_DocDate = invSetup == null ? "Doc. Date" : invSetup.eDM_Label_DocDate.GetSafeJSString(),
                    eDM_Label_DocNo = invSetup == null ? "Doc. No." : invSetup.eDM_Label_DocNo.GetSafeJSString(),
                    eDM_Label_DocType = invSetup == null ? "Doc. Type" : invSetup.eDM_Label_DocType.GetSafeJSString(),
                    eDM_Label_DueDate = invSetup == null ? "Due Date." : invSetup.eDM_Label_DueDate.GetSafeJSString(),
                    eDM_Label_GLCode = invSetup == null ? "GL Code" : invSetup.eDM_Label_GLCode.GetSafeJSString(),
                    eDM_Label_GLDesc = invSetup == null ? "GL Desc." : invSetup.eDM_Label_GLDesc.GetSafeJSString(),
                    eDM_Label_PO_No = invSetup == null ? "PO No." : invSetup.eDM_Label_PO_No.GetSafeJSString(),
                    eDM_Label_VchrNo = invSetup == null ? "Vchr. No." : invSetup.eDM_Label_VchrNo.GetSafeJSString(),
                    eDM_Label_Vendor_ID = invSetup == null ? "Vendor ID" : invSetup.eDM_Label_Vendor_ID.GetSafeJSString(),
                    eDM_Label_Vendor_Name = invSetup == null ? "Vendor Name" : invSetup.eDM_Label_Vendor_Name.GetSafeJSString(),
                    eDM_Label_VendorSuffix = invSetup == null ? "Company" : invSetup.eDM_Label_Company.GetSafeJSString(),
                    eDM_Label_BudgetAmount = invSetup == null ? "Bdgt Amnt" : invSetup.eDM_Label_BudgetAmount.GetSafeJSString(),
                    eDM_Label_TaxAmount = invSetup == null ? "Tax Amnt" : invSetup.eDM_Label_TaxAmount.GetSafeJSString(),                    
                    eDM_Label_Status = "Status",
                    eDM_Label_DistRef = "Dist. Ref."
                };

                // The result is returned as object, so callers see it only as the anonymous type's
                // public properties.
                return o;
            }
            else
            {
                // Gives the same property names and the same visibility values as the branch
                // above; only the label sources differ. Here every label, including Status,
                // DistRef and the original amount, comes from resource strings instead of the
                // setup record or literals.
                var o = new
                {
                    eDM_Display_Currency = invSetup == null ? false : invSetup.eDM_Display_Currency,
                    eDM_Display_Description = invSetup == null ? false : invSetup.eDM_Display_Description,
                    eDM_Display_DocAmnt = invSetup == null ? true : invSetup.eDM_Display_DocAmnt,
                    eDM_Display_OrigDocAmnt = invSetup == null ? true : invSetup.eDM_Display_DocAmnt,
                    eDM_Display_DocDate = invSetup == null ? false : invSetup.eDM_Display_DocDate,
                    eDM_Display_DocNo = invSetup == null ? true : invSetup.eDM_Display_DocNo,
                    eDM_Display_DocType = invSetup == null ? false : invSetup.eDM_Display_DocType,
                    eDM_Display_DueDate = invSetup == null ? false : invSetup.eDM_Display_DueDate,
                    eDM_Display_GLCode = invSetup == null ? false : invSetup.eDM_Display_GLCode,
                    eDM_Display_GLDesc = invSetup == null ? false : invSetup.eDM_Display_GLDesc,
                    eDM_Display_PO_No = invSetup == null ? false : invSetup.eDM_Display_PO_No,
                    eDM_Display_VchrNo = invSetup == null ? false : invSetup.eDM_Display_VchrNo,
                    eDM_Display_Vendor_ID = invSetup == null ? false : invSetup.eDM_Display_Vendor_ID,
                    eDM_Display_Vendor_Name = invSetup == null ? true : invSetup.eDM_Display_Vendor_Name,
                    eDM_Display_VendorSuffix = invSetup == null ? true : invSetup.eDM_Display_Company,
                    eDM_Display_BudgetAmount = invSetup == null ? false : invSetup.eDM_Display_BudgetAmount,
                    eDM_Display_TaxAmount = invSetup == null ? false : invSetup.eDM_Display_TaxAmount,
                    displayStatus = status == 0 ? false : true,
                    showGLRef = ((ConfigurationManager.AppSettings.Get("ShowGLRef") != null) ? Convert.ToBoolean(ConfigurationManager.AppSettings.Get("ShowGLRef").Trim()) : false),
                    eDM_Label_Currency = InvoiceAdminStrings.Currency,
                    eDM_Label_Description = InvoiceAdminStrings.Description,
                    eDM_Label_DocAmnt = InvoiceAdminStrings.DocumentAmount,
                    eDM_Label_OrigDocAmnt = InvoiceStrings.OriginalAmount,
                    eDM_Label_DocDate = InvoiceAdminStrings.DocumentDate,
                    eDM_Label_DocNo = InvoiceAdminStrings.DocumentNumber,
                    eDM_Label_DocType = InvoiceAdminStrings.DocumentType,
                    eDM_Label_DueDate = InvoiceAdminStrings.DueDate,
                    eDM_Label_GLCode = InvoiceAdminStrings.GLCode,
                    eDM_Label_GLDesc = InvoiceAdminStrings.GLDesc,
                    eDM_Label_PO_No = InvoiceAdminStrings.PurchaseOrderNumber,
                    eDM_Label_VchrNo = InvoiceAdminStrings.VoucherNumber,
                    eDM_Label_Vendor_ID = InvoiceAdminStrings.VendorID,
                    eDM_Label_Vendor_Name = InvoiceAdminStrings.VendorName,
                    eDM_Label_VendorSuffix = InvoiceAdminStrings.CompanyName,
                    eDM_Label_BudgetAmount = InvoiceAdminStrings.BudgetAmount,
                    eDM_Label_TaxAmount = InvoiceAdminStrings.TaxAmount,
                    eDM_Label_Status = InvoiceStrings.Status,
                    eDM_Label_DistRef = InvoiceStrings.DistRef
                };

                // The setup's own label text is ignored in this branch, so admin-edited labels
                // appear only when the condition above holds.
                return o;
            }
        }

        /// <summary>
        /// Header settings for views without status, original-amount or GL-reference columns. Only
        /// the showLang session value chooses the label source; unlike the status overload, culture
        /// and KeepColNames are not consulted. With showLang "true" and culture en-GB, for example,
        /// this gives resource labels while the other overload gives setup labels.
        /// </summary>
        protected object GetFieldSettings()
        {
            // A null setup again selects the literal defaults for every property, including the
            // labels in the first branch.
            InvoiceSetup invSetup = _invoiceUnitOfWork.InvoiceSetupRepository.Get();

            // Session["showLang"] must be present, as in the status overload; any value other than
            // "false" after trimming selects resource labels.
            if (Session["showLang"].ToString().Trim() == "false")
            {
                // Visibility defaults and label fallbacks match the status overload field for
                // field, minus the properties this overload leaves out.
                var o = new
                {
                    eDM_Display_Currency = invSetup == null ? false : invSetup.eDM_Display_Currency,
                    eDM_Display_Description = invSetup == null ? false : invSetup.eDM_Display_Description,
                    eDM_Display_DocAmnt = invSetup == null ? true : invSetup.eDM_Display_DocAmnt,
                    eDM_Display_DocDate = invSetup == null ? false : invSetup.eDM_Display_DocDate,
                    eDM_Display_DocNo = invSetup == null ? true : invSetup.eDM_Display_DocNo,
                    eDM_Display_DocType = invSetup == null ? false : invSetup.eDM_Display_DocType,
                    eDM_Display_DueDate = invSetup == null ? false : invSetup.eDM_Display_DueDate,
                    eDM_Display_GLCode = invSetup == null ? false : invSetup.eDM_Display_GLCode,
                    eDM_Display_GLDesc = invSetup == null ? false : invSetup.eDM_Display_GLDesc,
                    eDM_Display_PO_No = invSetup == null ? false : invSetup.eDM_Display_PO_No,
                    eDM_Display_VchrNo = invSetup == null ? false : invSetup.eDM_Display_VchrNo,
                    eDM_Display_Vendor_ID = invSetup == null ? false : invSetup.eDM_Display_Vendor_ID,
                    eDM_Display_Vendor_Name = invSetup == null ? true : invSetup.eDM_Display_Vendor_Name,
                    eDM_Display_VendorSuffix = invSetup == null ? true : invSetup.eDM_Display_Company,
                    eDM_Display_BudgetAmount = invSetup == null ? false : invSetup.eDM_Display_BudgetAmount,
                    eDM_Display_TaxAmount = invSetup == null ? false : invSetup.eDM_Display_TaxAmount,                    
                    eDM_Label_Currency = invSetup == null ? "Curr." : invSetup.eDM_Label_Currency.GetSafeJSString(),
                    eDM_Label_Description = invSetup == null ? "Desc." : invSetup.eDM_Label_Description.GetSafeJSString(),
                    eDM_Label_DocAmnt = invSetup == null ? "Doc. Amnt." : invSetup.eDM_Label_DocAmnt.GetSafeJSString(),
                    eDM_Label_DocDate = invSetup == null ? "Doc. Date" : invSetup.eDM_Label_DocDate.GetSafeJSString(),
                    eDM_Label_DocNo = invSetup == null ? "Doc. No." : invSetup.eDM_Label_DocNo.GetSafeJSString(),
                    eDM_Label_DocType = invSetup == null ? "Doc. Type" : invSetup.eDM_Label_DocType.GetSafeJSString(),
                    eDM_Label_DueDate = invSetup == null ? "Due Date." : invSetup.eDM_Label_DueDate.GetSafeJSString(),
                    eDM_Label_GLCode = invSetup == null ? "GL Code" : invSetup.eDM_Label_GLCode.GetSafeJSString(),
                    eDM_Label_GLDesc = invSetup == null ? "GL Desc." : invSetup.eDM_Label_GLDesc.GetSafeJSString(),
                    eDM_Label_PO_No = invSetup == null ? "PO No." : invSetup.eDM_Label_PO_No.GetSafeJSString(),
                    eDM_Label_VchrNo = invSetup == null ? "Vchr. No." : invSetup.eDM_Label_VchrNo.GetSafeJSString(),
                    eDM_Label_Vendor_ID = invSetup == null ? "Vendor ID" : invSetup.eDM_Label_Vendor_ID.GetSafeJSString(),
                    eDM_Label_Vendor_Name = invSetup == null ? "Vendor Name" : invSetup.eDM_Label_Vendor_Name.GetSafeJSString(),
                    eDM_Label_VendorSuffix = invSetup == null ? "Company" : invSetup.eDM_Label_Company.GetSafeJSString(),
                    eDM_Label_BudgetAmount = invSetup == null ? "Bdgt Amnt" : invSetup.eDM_Label_BudgetAmount.GetSafeJSString(),
                    eDM_Label_TaxAmount = invSetup == null ? "Tax Amnt" : invSetup.eDM_Label_TaxAmount.GetSafeJSString()
                };

                return o;
            }
            else
            {
                // Same visibility values as the branch above, with labels from InvoiceAdminStrings
                // only, since no status or original-amount labels are produced here.
                var o = new
                {
                    eDM_Display_Currency = invSetup == null ? false : invSetup.eDM_Display_Currency,
                    eDM_Display_Description = invSetup == null ? false : invSetup.eDM_Display_Description,
                    eDM_Display_DocAmnt = invSetup == null ? true : invSetup.eDM_Display_DocAmnt,
                    eDM_Display_DocDate = invSetup == null ? false : invSetup.eDM_Display_DocDate,
                    eDM_Display_DocNo = invSetup == null ? true : invSetup.eDM_Display_DocNo,
                    eDM_Display_DocType = invSetup == null ? false : invSetup.eDM_Display_DocType,
                    eDM_Display_DueDate = invSetup == null ? false : invSetup.eDM_Display_DueDate,
                    eDM_Display_GLCode = invSetup == null ? false : invSetup.eDM_Display_GLCode,
                    eDM_Display_GLDesc = invSetup == null ? false : invSetup.eDM_Display_GLDesc,
                    eDM_Display_PO_No = invSetup == null ? false : invSetup.eDM_Display_PO_No,
                    eDM_Display_VchrNo = invSetup == null ? false : invSetup.eDM_Display_VchrNo,
                    eDM_Display_Vendor_ID = invSetup == null ? false : invSetup.eDM_Display_Vendor_ID,
                    eDM_Display_Vendor_Name = invSetup == null ? true : invSetup.eDM_Display_Vendor_Name,
                    eDM_Display_VendorSuffix = invSetup == null ? true : invSetup.eDM_Display_Company,
                    eDM_Display_BudgetAmount = invSetup == null ? false : invSetup.eDM_Display_BudgetAmount,
                    eDM_Display_TaxAmount = invSetup == null ? false : invSetup.eDM_Display_TaxAmount,
                    eDM_Label_Currency = InvoiceAdminStrings.Currency,
                    eDM_Label_Description = InvoiceAdminStrings.Description,
                    eDM_Label_DocAmnt = InvoiceAdminStrings.DocumentAmount,
                    eDM_Label_DocDate = InvoiceAdminStrings.DocumentDate,
                    eDM_Label_DocNo = InvoiceAdminStrings.DocumentNumber,
                    eDM_Label_DocType = InvoiceAdminStrings.DocumentType,
                    eDM_Label_DueDate = InvoiceAdminStrings.DueDate,
                    eDM_Label_GLCode = InvoiceAdminStrings.GLCode,
                    eDM_Label_GLDesc = InvoiceAdminStrings.GLDesc,
                    eDM_Label_PO_No = InvoiceAdminStrings.PurchaseOrderNumber,
                    eDM_Label_VchrNo = InvoiceAdminStrings.VoucherNumber,
                    eDM_Label_Vendor_ID = InvoiceAdminStrings.VendorID,
                    eDM_Label_Vendor_Name = InvoiceAdminStrings.VendorName,
                    eDM_Label_VendorSuffix = InvoiceAdminStrings.CompanyName,
                    eDM_Label_BudgetAmount = InvoiceAdminStrings.BudgetAmount,
                    eDM_Label_TaxAmount = InvoiceAdminStrings.TaxAmount
            };
            
            return o;
            }
        }

        /// <summary>
        /// Flags for invoice line-item columns. The first ten are always true. MUB and DISTB depend
        /// on type and on the user's approver settings, and Pocket and PocketCalc pass aa and pa
        /// through unchanged.
        /// </summary>
        protected object GetFieldLineSettings(int type, bool aa, bool pa)
        {
            bool displayDist = false;
            bool displayPO = false;

            // ViewBag.user_id must be set before this call; it is dynamic, so its type is checked
            // only at run time when getUserALS is bound.
            IEnumerable<ApproversALS> userALS = _invoiceUnitOfWork.ApproversRepository.getUserALS(base.ViewBag.user_id);
            
            // Only the first returned record counts. With no records, firstALS is null and
            // displayDist stays false, so users without an ALS entry never get the DISTB column.
            ApproversALS firstALS = Enumerable.FirstOrDefault(userALS);
            // The flag is passed through Convert.ToBoolean, so its stored value must convert to a
            // boolean or this line throws.
            displayDist = firstALS != null && Convert.ToBoolean(firstALS.eDM_Enable_Add_AccountPO);

            // Type 2 forces MUB on and DISTB off, even for a user whose ALS enables distribution.
            // For any other type, MUB stays false and DISTB keeps the ALS result.
            if (type == 2)
            {
                displayPO = true;
                displayDist = false;
            }

            var o = new
            {
                eDM_Label_LineNo = true,
                eDM_Label_Code = true,
                eDM_Label_Description = true,
                eDM_Label_Quantity = true,
                eDM_Label_UOM = true,
                eDM_Label_UnitPrice = true,
                eDM_Label_LineAmt = true,
                eDM_Label_Comment = true,
                eDM_Label_Margin = true,
                eDM_Label_Tax = true,
                eDM_Label_MUB = displayPO,
                eDM_Label_DISTB = displayDist,
                eDM_Label_Pocket = aa,
                eDM_Label_PocketCalc = pa,
            };

            return o;
        }

        /// <summary>
        /// Flags for GL distribution line columns. The project, account, debit, credit, description
        /// and reference columns are always shown, the distribution column follows aa, and the two
        /// original-currency columns depend on the exchange rate.
        /// </summary>
        protected object GetFieldGLLineSettings(decimal xchg, bool aa)
        {
            bool hasRate = false;

            // Decimal equality ignores scale, so 1m, 1.0m and 1.00m all count as no rate. A rate
            // of 1.05m sets hasRate and shows OrigDebit and OrigCredit; 0 also counts as a rate
            // here.
            if (xchg != 1.00m)
            {
                hasRate = true;
            }

            var o = new
            {
                eDM_Display_Proj = true,
                eDM_Label_Account = true,
                eDM_Label_Debit = true,
                eDM_Label_Credit = true,
                eDM_Label_Description = true,
                eDM_Label_Reference = true,
                eDM_Label_OrigDebit = hasRate,
                eDM_Label_OrigCredit = hasRate,
                eDM_Label_Dist = aa
            };

            return o;
        }

        /// <summary>
        /// Returns the requisition ID linked to a purchase order number within one INTERID, or an
        /// empty string when no link matches or a lookup fails.
        /// </summary>
        protected string GetReqNo(string ponumber, string sInterID)
        {
            string strReq;
            strReq = String.Empty;
            try
            {
                // The matching links are materialized with ToList before the loop, so each link is
                // then resolved by its own GetByID call. The PO number must match exactly, with
                // case and spacing preserved.
                var reqs = _unitOfWork.RequisitionRepository.GetPOLinks().Where(p => p.eDM_POP_Purch_No == ponumber).ToList();
                foreach (RequisitionsPOPLink link in reqs)
                {
                    // If a link's requisition cannot be found and temp is null, reading INTERID
                    // throws and the catch below returns an empty string instead of any earlier
                    // match.
                    var temp = _unitOfWork.RequisitionRepository.GetByID(link.eDM_Requisition_ID);
                    // INTERID is compared with ordinal string equality, so case and whitespace
                    // differences count as no match.
                    if (temp.INTERID == sInterID)
                    {
                        // The loop does not break, so when several requisitions on the same PO
                        // share the INTERID, the last link in list order wins. Only the returned
                        // ID is trimmed; the stored value is unchanged.
                        strReq = link.eDM_Requisition_ID.Trim();   
                    }
                }
                
            }
            catch (Exception ex)
            {
                // Resets the result so that an ID found before the exception is not returned on
                // failure. The failure is logged at Info level rather than Error.
                strReq = "";
                Logger.Info(LoggerStrings.MSG36, ex);
            }

            // An empty string means either no match or a handled failure; callers cannot tell the
            // two apart from the return value.
            return strReq;
        }

        #endregion Helpers
    }
}
