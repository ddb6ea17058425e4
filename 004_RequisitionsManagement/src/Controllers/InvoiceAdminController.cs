/*
 * Serves the invoice administration screens and a group of JSON actions that convert language
 * resources. Index builds the setup view model from the invoice setup record and fixed option
 * lists. Save writes a posted model back to that record and redirects to Index, passing the
 * outcome through TempData. Header and SaveHdr read and write per-column label and visibility rows
 * for screen 4 through the shared unit of work. The remaining POST actions run Windows SDK and
 * .NET Framework tools as separate processes on files in the folder named by the
 * LanguageConversion app setting, linked by shared file names: CopyFile puts
 * RequisitionsManagement.resources.dll there, DeconstructdllResources writes a .il from it, and
 * ConstructdllResources builds a dll from the .il again.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.ViewModel;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// NoStore with a zero duration keeps browsers and proxies from caching these pages and JSON
    /// replies. Without it, Index could show a save message or setup values that are out of date
    /// after the redirect from Save.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class InvoiceAdminController : BaseController
    {
        /// <summary>
        /// Holds the invoice setup repository that Index and Save read and write.
        /// </summary>
        private IInvoiceUnitOfWork _invoiceUnitOfWork;
        /// <summary>
        /// Holds the header label repository used by Header and SaveHdr, and the requisition line
        /// repository used for the enhanced VAT check.
        /// </summary>
        private IUnitOfWork _unitOfWork;

        public InvoiceAdminController(IInvoiceUnitOfWork invoiceUnitOfWork,
                                      IUnitOfWork           unitOfWork,
                                      ValriTix.Shared.Interfaces.ILoggingService logger)
            : base(logger)
        {
            // Both units of work are required. A missing one fails at construction with the
            // argument name wrapped in ValriTixException.
            if(invoiceUnitOfWork == null)
            {
                throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            }
            if (unitOfWork == null)
            {
                throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("unitOfWork"));
            }
            _invoiceUnitOfWork = invoiceUnitOfWork; 
            _unitOfWork = unitOfWork; 
        }


        /// <summary>
        /// Reads the current setup record and turns the stored eDM_DefaultScreen number into the
        /// matching dropdown text. It fills the language and resource-name lists, then picks up any
        /// result that Save left in TempData. Because TempData lasts for one read, a save message
        /// is shown once, on the first Index request after the redirect.
        /// </summary>
        public ViewResult Index()
        {
            // Passes the session user to the view as-is; a missing session entry gives null.
            string user_id = (string)Session["user"];
            ViewBag.user_id = user_id;

            InvoiceSetupViewModel invoiceSetupViewModel = new InvoiceSetupViewModel(_invoiceUnitOfWork.InvoiceSetupRepository.Get());

            // The texts in this list must match the strings getChecked compares against, because
            // the selected text is posted back and turned into a number there.
            List<Tuple<string>> checklist = new List<Tuple<string>>();
            checklist.Add(new Tuple<string>("No Option Set"));
            checklist.Add(new Tuple<string>("First 10"));
            checklist.Add(new Tuple<string>("First 20"));
            checklist.Add(new Tuple<string>("First 30"));
            checklist.Add(new Tuple<string>("First 40"));

            SelectList chekcinvoice = 
                new SelectList(checklist.Select(d => new { Value = d.Item1.Trim(), Text = d.Item1.Trim() }).ToArray(), "Value", "Text");

            invoiceSetupViewModel.CheckInvoices = chekcinvoice;

            // Maps the stored number to dropdown text. For example, 0 gives "No Option Set", and 3
            // gives "First " + "3" + "0" = "First 30". A value outside 0 to 4 leaves
            // SelectedCheckInvoice as the view model set it.
            if (invoiceSetupViewModel.eDM_DefaultScreen == 0)
            {
                invoiceSetupViewModel.SelectedCheckInvoice = "No Option Set";
            }
            if (invoiceSetupViewModel.eDM_DefaultScreen > 0 && invoiceSetupViewModel.eDM_DefaultScreen < 5)
            {
                invoiceSetupViewModel.SelectedCheckInvoice = 
                    "First " + invoiceSetupViewModel.eDM_DefaultScreen.ToString().Trim() + "0";
            }

            // Both value and text come from the first item of each tuple the helper returns for
            // "en-GB". Only the text is trimmed, so the posted value keeps any surrounding spaces.
            SelectList langlist = 
                new SelectList(LanguageHelper.GetLanuages("en-GB").Select(
                    c => new { Value = c.Item1, Text = c.Item1.Trim() }).ToArray(), "Value", "Text");
            invoiceSetupViewModel.Languages = langlist;

            // These names become the slctRes value that ConvertResourcestoText and
            // ConvertTexttoResources build resource file names from. Each name must pass
            // IsSafeName and match a Resources.Views folder name.
            List<Tuple<string>> reslist = new List<Tuple<string>>();
            reslist.Add(new Tuple<string>("Account"));
            reslist.Add(new Tuple<string>("ApprovedInvoices"));
            reslist.Add(new Tuple<string>("ApprovedRequisitions"));
            reslist.Add(new Tuple<string>("Attachments"));
            reslist.Add(new Tuple<string>("Comments"));
            reslist.Add(new Tuple<string>("Enquiries"));
            reslist.Add(new Tuple<string>("EnquiryDetails"));
            reslist.Add(new Tuple<string>("Invoice"));
            reslist.Add(new Tuple<string>("InvoiceAdmin"));
            reslist.Add(new Tuple<string>("InvoiceUserSetup"));
            reslist.Add(new Tuple<string>("Login"));
            reslist.Add(new Tuple<string>("Receivings"));
            reslist.Add(new Tuple<string>("Requisition"));
            reslist.Add(new Tuple<string>("RequisitionAdmin"));
            reslist.Add(new Tuple<string>("RequisitionApprovals"));
            reslist.Add(new Tuple<string>("RequisitionUserSetup"));
            reslist.Add(new Tuple<string>("SearchRecords"));
            reslist.Add(new Tuple<string>("Shared"));

            SelectList evalresources = 
                new SelectList(reslist.Select(
                    d => new { Value = d.Item1.Trim(), Text = d.Item1.Trim() }).ToArray(), "Value", "Text");

            invoiceSetupViewModel.Resources = evalresources;

            // The SaveMessage and SaveError keys are set by Save before its redirect. SaveHdr sets
            // neither, so after a header save no message is shown.
            if (TempData["SaveMessage"] != null)
            {
                invoiceSetupViewModel.SaveMessage = TempData["SaveMessage"].ToString();
                invoiceSetupViewModel.ShowSaveResults = true;
            }
            if (TempData["SaveError"] != null)
            {
                // The cast needs a boolean in TempData; Save always stores one together with
                // SaveMessage.
                invoiceSetupViewModel.SaveError = (bool)TempData["SaveError"];
            }

            return View(invoiceSetupViewModel);
        }

        /// <summary>
        /// Builds the header label view model from the display rows for screen 4. Each row's
        /// trimmed ColumnName picks the matching label property and its V visibility flag. Rows
        /// with other column names are ignored, and properties with no row keep their defaults.
        /// </summary>
        public ViewResult Header()
        {
            var header = _unitOfWork.RequisitionSetupRepositoryHdr.getHdrDisplay(4);
            InvoiceSetupHdrViewModel invoiceSetupHdrViewModel = new InvoiceSetupHdrViewModel();

            foreach (var item in header)
            {
                switch (item.ColumnName.Trim())
                {
                    case "VoucherNo":
                        invoiceSetupHdrViewModel.VoucherNo = item.DisplayLabel;
                        invoiceSetupHdrViewModel.VoucherNoV = item.Visible;
                        break;
                    case "CreditorName":
                        invoiceSetupHdrViewModel.CreditorName = item.DisplayLabel;
                        invoiceSetupHdrViewModel.CreditorNameV = item.Visible;
                        break;
                    case "DocNo":
                        invoiceSetupHdrViewModel.DocNo = item.DisplayLabel;
                        invoiceSetupHdrViewModel.DocNoV = item.Visible;
                        break;
                    case "GLDescription":
                        invoiceSetupHdrViewModel.GLDescription = item.DisplayLabel;
                        invoiceSetupHdrViewModel.GLDescriptionV = item.Visible;
                        break;
                    case "CompanyID":
                        invoiceSetupHdrViewModel.CompanyID = item.DisplayLabel;
                        invoiceSetupHdrViewModel.CompanyIDV = item.Visible;
                        break;
                    case "CompanyName":
                        invoiceSetupHdrViewModel.CompanyName = item.DisplayLabel;
                        invoiceSetupHdrViewModel.CompanyNameV = item.Visible;
                        break;
                    case "DocDate":
                        invoiceSetupHdrViewModel.DocDate = item.DisplayLabel;
                        invoiceSetupHdrViewModel.DocDateV = item.Visible;
                        break;
                    case "Currency":
                        invoiceSetupHdrViewModel.Currency = item.DisplayLabel;
                        invoiceSetupHdrViewModel.CurrencyV = item.Visible;
                        break;
                    case "TotalCost":
                        invoiceSetupHdrViewModel.TotalCost = item.DisplayLabel;
                        invoiceSetupHdrViewModel.TotalCostV = item.Visible;
                        break;
                    case "CreditorID":
                        invoiceSetupHdrViewModel.CreditorID = item.DisplayLabel;
                        invoiceSetupHdrViewModel.CreditorIDV = item.Visible;
                        break;
                    case "GLCode":
                        invoiceSetupHdrViewModel.GLCode = item.DisplayLabel;
                        invoiceSetupHdrViewModel.GLCodeV = item.Visible;
                        break;
                    case "Approve":
                        invoiceSetupHdrViewModel.Approve = item.DisplayLabel;
                        invoiceSetupHdrViewModel.ApproveV = item.Visible;
                        break;
                    case "Reject":
                        invoiceSetupHdrViewModel.Reject = item.DisplayLabel;
                        invoiceSetupHdrViewModel.RejectV = item.Visible;
                        break;
                    case "DecPlacesCurr":
                        invoiceSetupHdrViewModel.DecPlacesCurr = item.DisplayLabel;
                        invoiceSetupHdrViewModel.DecPlacesCurrV = item.Visible;
                        break;
                    case "CommentCnt":
                        invoiceSetupHdrViewModel.CommentCnt = item.DisplayLabel;
                        invoiceSetupHdrViewModel.CommentCntV = item.Visible;
                        break;

                }
            }

            return View(invoiceSetupHdrViewModel);
        }


        /// <summary>
        /// Follows post, redirect, get: it always redirects to Index and hands the result message
        /// and error flag over through TempData, whether the model was valid, failed to save, or
        /// saved.
        /// </summary>
        [HttpPost]
        public ActionResult Save(InvoiceSetupViewModel model)
        {
            if (ModelState.IsValid)
            {
                try
                {
                    // Loads the stored record, converts the dropdown text back into a number, and
                    // copies the posted values onto the loaded entity. Saving the repository then
                    // persists the tracked record.
                    var invoiceSetup = _invoiceUnitOfWork.InvoiceSetupRepository.Get();
                    model.eDM_DefaultScreen = getChecked(model.SelectedCheckInvoice);
                    model.CopyTo(invoiceSetup);

                    _invoiceUnitOfWork.InvoiceSetupRepository.Save();
                    model.SaveError = false;
                    model.SaveMessage = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG30;

                    TempData["SaveMessage"] = model.SaveMessage;
                    TempData["SaveError"] = model.SaveError;

                }
                catch (Exception ex)
                {
                    // The error message is the resource prefix followed by the exception text. It
                    // is logged and also stored for Index to show.
                    model.SaveMessage = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG30a + ex.Message;
                    ModelState.AddModelError(String.Empty, model.SaveMessage);
                    model.SaveError = true;

                    TempData["SaveMessage"] = model.SaveMessage;
                    TempData["SaveError"] = model.SaveError;

                    Logger.Error(model.SaveMessage, ex);
                }
            }
            else
            {
                // For an invalid model, every validation error message is joined with spaces after
                // the same prefix, and nothing is written.
                model.SaveMessage = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG30a + string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
                model.SaveError = true;
                TempData["SaveMessage"] = model.SaveMessage;
                TempData["SaveError"] = model.SaveError;
            }
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Writes each posted label and visibility flag back to its row for screen 4, one column at
        /// a time. Each column is loaded, changed, updated and saved on its own, so a failure
        /// partway through keeps the columns already saved. A Get that finds no row fails at the
        /// property assignment and ends the loop early in the catch. Errors are only logged, and an
        /// invalid model is skipped; either way the user is redirected to Index with no message.
        /// </summary>
        [HttpPost]
        public ActionResult SaveHdr(InvoiceSetupHdrViewModel model)
        {
            if (ModelState.IsValid)
            {
                try
                {
                    string zok = "";
                    string vATRec = string.Empty;
                    string lbl_OrderCost = string.Empty;
                    // The column names passed to Get must match the ColumnName values that Header
                    // switches on, or the edited label will not show on the header screen.
                    var str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("VoucherNo", 4);
                    str.DisplayLabel = model.VoucherNo;
                    str.Visible = model.VoucherNoV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CreditorName", 4);
                    str.DisplayLabel = model.CreditorName;
                    str.Visible = model.CreditorNameV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("DocNo", 4);
                    str.DisplayLabel = model.DocNo;
                    str.Visible = model.DocNoV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("GLDescription", 4);
                    str.DisplayLabel = model.GLDescription;
                    str.Visible = model.GLDescriptionV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CompanyID", 4);
                    str.DisplayLabel = model.CompanyID;
                    str.Visible = model.CompanyIDV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CompanyName", 4);
                    str.DisplayLabel = model.CompanyName;
                    str.Visible = model.CompanyNameV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("DocDate", 4);
                    str.DisplayLabel = model.DocDate;
                    str.Visible = model.DocDateV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Currency", 4);
                    str.DisplayLabel = model.Currency;
                    str.Visible = model.CurrencyV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("TotalCost", 4);
                    str.DisplayLabel = model.TotalCost;
                    str.Visible = model.TotalCostV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CreditorID", 4);
                    str.DisplayLabel = model.CreditorID;
                    str.Visible = model.CreditorIDV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("GLCode", 4);
                    str.DisplayLabel = model.GLCode;
                    str.Visible = model.GLCodeV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Approve", 4);
                    str.DisplayLabel = model.Approve;
                    str.Visible = model.ApproveV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Reject", 4);
                    str.DisplayLabel = model.Reject;
                    str.Visible = model.RejectV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("DecPlacesCurr", 4);
                    str.DisplayLabel = model.DecPlacesCurr;
                    str.Visible = model.DecPlacesCurrV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();

                    str = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CommentCnt", 4);
                    str.DisplayLabel = model.CommentCnt;
                    str.Visible = model.CommentCntV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(str);
                    _unitOfWork.Save();


                }
                catch (Exception ex)
                {
                    Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG30b, ex);
                }


            }
            return RedirectToAction("Index");
        }

        /// <summary>
        /// Turns dropdown text back into the stored number, the reverse of the mapping in Index.
        /// For example, "First 20" gives 2. Null or any text not in the list gives 0, the same as
        /// "No Option Set".
        /// </summary>
        protected int getChecked(string selectedName)
        {
            int retVal = 0;
            if (selectedName == "No Option Set") retVal = 0;
            if (selectedName == "First 10") retVal = 1;
            if (selectedName == "First 20") retVal = 2;
            if (selectedName == "First 30") retVal = 3;
            if (selectedName == "First 40") retVal = 4;

            return retVal;
        }

        /// <summary>
        /// Returns the VAT status to the page as JSON, as { enhVatStatus: text }. The text is
        /// "Installed", "Not Installed", or an exception message.
        /// </summary>
        [HttpPost]
        public ActionResult GetEnhancedVatStatus()
        {
            string enhVatStatus = intGetEnhancedVatStatus();

            var retval = new { enhVatStatus = enhVatStatus };
            return Json(retval, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Reads the company from the slctCompany request value. The text "undefined" in any case
        /// becomes an empty company id before the repository check. A missing parameter makes
        /// ToUpper throw, and the catch returns the exception message instead of a status and logs
        /// it.
        /// </summary>
        private string intGetEnhancedVatStatus()
        {
            string retval = "Not Installed";
            try
            {
                string compid;
                compid = Request.Params.Get("slctCompany");
                if (compid.ToUpper() == "UNDEFINED") compid = string.Empty; 

                if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(compid))
                {
                    retval = "Installed";
                }
            }
            catch (Exception ex)
            {
                retval = ex.Message;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG20, ex);
            }

            return retval;
        }

        /// <summary>
        /// Finds the SDK bin folder, preferring an x64 subfolder in a 64-bit process, and starts
        /// ildasm.exe on the resources dll. The JSON reply reports whether the process was started,
        /// not whether the disassembly finished. If no SDK folder is found, path is null, so
        /// LastIndexOf throws and the reply carries retval false with an empty Path.
        /// </summary>
        [HttpPost]
        public ActionResult DeconstructdllResources()
        {
            string okret = string.Empty;
            string path = "";

            bool retval = true;
            try
            {
                path = InvoiceAdminController.FindPathForWindowsSdk(true);
                // Adds a trailing backslash only when the last character is not one. For example,
                // "...\bin\x64" becomes "...\bin\x64\" before "ildasm.exe" is appended, while a
                // path already ending in "\" is left alone.
                if (path.LastIndexOf("\\") < (path.Length - 1)) path += "\\";
                path += "ildasm.exe";
                Deconstructdll(path);

            }
            catch (System.Exception ex)
            {
                // Failures are logged here and also returned to the caller with the path that was
                // tried.
                okret = "Path=" + path + "; Message:" + ex.Message;
                retval = false;
                Logger.Error(okret, ex);
            }

            var retad = new { retval = retval, retText = okret };
            return Json(retad, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Searches the SDK folders in list order, newest first, and returns the first directory
        /// that exists. For each entry it tries Program Files and then Program Files (x86). When
        /// missx64 is true and the process is 64-bit, it first tries the x64 subfolder in both
        /// places. Path.Combine allows entries with or without a trailing backslash. It returns
        /// null if nothing matches.
        /// </summary>
        private static string FindPathForWindowsSdk(bool missx64)
        {
            string[] win_sdks =   
            {
                @"Microsoft SDKs\Windows\v8.0A\bin\NETFX 4.0 Tools\", 
                @"Microsoft SDKs\Windows\v8.0A\bin\",  
                @"Microsoft SDKs\Windows\v8.0\bin\NETFX 4.0 Tools\", 
                @"Microsoft SDKs\Windows\v8.0\bin\",
                @"Microsoft SDKs\Windows\v7.1A\bin\NETFX 4.0 Tools\", 
                @"Microsoft SDKs\Windows\v7.1A\bin\",  
                @"Microsoft SDKs\Windows\v7.0A\bin\NETFX 4.0 Tools\", 
                @"Microsoft SDKs\Windows\v7.0A\bin\",  
                @"Microsoft SDKs\Windows\v7.0\bin\NETFX 4.0 Tools\", 
                @"Microsoft SDKs\Windows\v7.0\bin\",       
                @"Microsoft SDKs\Windows\v6.1A\bin\",  
                @"Microsoft SDKs\Windows\v6.0A\bin\",  
                @"Microsoft SDKs\Windows\v6.0\bin\",
                @"Microsoft.NET\FrameworkSDK\bin"
            };

            string sdkpath;
            foreach (string sdk in win_sdks)
            {
                sdkpath = string.Empty;
                if (Environment.Is64BitProcess && missx64)
                {
                    sdkpath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), sdk, "x64");
                    if (Directory.Exists(sdkpath))
                    {
                        return sdkpath;
                    }
                    sdkpath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), sdk, "x64");
                    if (Directory.Exists(sdkpath))
                    {
                        return sdkpath;
                    }
                }
                sdkpath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), sdk);
                if (Directory.Exists(sdkpath))
                {
                    return sdkpath;
                }
                sdkpath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), sdk);
                if (Directory.Exists(sdkpath))
                {
                    return sdkpath;
                }
            }
            return null;
        }

        /// <summary>
        /// Looks under the Windows folder for the 4.0 and then the 2.0 framework folder. A 64-bit
        /// process first tries the Framework64 copy, made by replacing the \Framework\ segment. It
        /// returns the first folder that exists, or null.
        /// </summary>
        private static string FindPathForDotNetFramework()
        {
            string[] net_fx =   
            {
                @"Microsoft.NET\Framework\v4.0.30319", 
                @"Microsoft.NET\Framework\v2.0.50727"
            };

            string fxpath;
            foreach (string fx in net_fx)
            {
                fxpath = string.Empty;
                if (Environment.Is64BitProcess)
                {
                    fxpath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), fx.Replace(@"\Framework\", @"\Framework64\"));
                    if (Directory.Exists(fxpath))
                    {
                        return fxpath;
                    }
                }
                fxpath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Windows), fx);
                if (Directory.Exists(fxpath))
                {
                    return fxpath;
                }
            }
            return null;
        }

        /// <summary>
        /// Runs the given disassembler on RequisitionsManagement.resources.dll in the
        /// LanguageConversion folder and writes RequisitionsManagement.resources.il beside it.
        /// Process.Start returns once the process has started; this method does not wait for it to
        /// exit or check its exit code.
        /// </summary>
        private static void Deconstructdll(string f)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            // The app setting is trimmed and given a backslash, so it should be a bare folder
            // path. A missing setting makes Trim throw, which the calling action reports as a
            // failure.
            string cpath = ConfigurationManager.AppSettings.Get("LanguageConversion").Trim() + "\\";

            startInfo.FileName = f;
            startInfo.Arguments = " " +
                                 cpath +
                                 "RequisitionsManagement.resources.dll" +
                                 " /output:" +
                                 cpath +
                                 "RequisitionsManagement.resources.il ";
            startInfo.UseShellExecute = false;

            Process.Start(startInfo);
        }

        /// <summary>
        /// Runs the given assembler to build RequisitionsManagement.resources.dll as a library from
        /// the .il and the .res in the LanguageConversion folder. The .il is the one Deconstructdll
        /// writes, so the disassembly must finish first. Like Deconstructdll, it does not wait for
        /// the process to finish.
        /// </summary>
        private static void Constructdll(string f)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            string cpath = ConfigurationManager.AppSettings.Get("LanguageConversion").Trim() + "\\";

            startInfo.FileName = f;
            startInfo.Arguments = " /resource=" +
                                 cpath +
                                 "RequisitionsManagement.resources.res" +
                                 " /dll" +
                                 " /output=" +
                                 cpath +
                                 "RequisitionsManagement.resources.dll " +
                                 cpath +
                                 "RequisitionsManagement.resources.il "; 
            startInfo.UseShellExecute = false;

            Process.Start(startInfo);
        }

        /// <summary>
        /// Accepts a trimmed value made only of ASCII letters, digits, underscores and hyphens. The
        /// empty string and null both pass. This keeps separators, dots and spaces out of the file
        /// names and paths built from request values.
        /// </summary>
        private static bool IsSafeName(string value)
        {
            return value == null || Regex.IsMatch(value.Trim(), @"^[A-Za-z0-9_\-]*$");
        }

        /// <summary>
        /// Checks both names and then runs the resource generator to turn one compiled .resources
        /// file into a .txt file with the same base name in the LanguageConversion folder. For
        /// example, res "Invoice" and lang "fr-FR" read
        /// RequisitionsManagement.Resources.Views.Invoice.InvoiceStrings.fr-FR.resources and write
        /// the matching .txt file.
        /// </summary>
        private static void ConverttoText(string f, string res, string lang)
        {
            if (!IsSafeName(res) || !IsSafeName(lang))
            {
                throw new ArgumentException("Invalid resource or language name.");
            }
            ProcessStartInfo startInfo = new ProcessStartInfo();
            string cpath = ConfigurationManager.AppSettings.Get("LanguageConversion").Trim() + "\\";
            string resfile = "RequisitionsManagement.Resources.Views." +
                             res.Trim() +
                             "." + res.Trim() +  
                             "Strings." +
                             lang.Trim() +
                             ".resources";

            startInfo.FileName = f;
            startInfo.Arguments = " " +
                                 cpath +
                                 resfile +
                                 " " +
                                 cpath +
                                 "RequisitionsManagement.Resources.Views." +
                                 res.Trim() +
                                 "." +
                                 res.Trim() +
                                 "Strings." +
                                 lang.Trim() +
                                 ".txt ";

            startInfo.UseShellExecute = false;

            Process.Start(startInfo);
        }

        /// <summary>
        /// Does the reverse of ConverttoText with the same name pattern and checks. It compiles the
        /// .txt for the given resource and language back into a .resources file in the same folder,
        /// and it also does not wait for the process to finish.
        /// </summary>
        private static void ConverttoResource(string f, string res, string lang)
        {
            if (!IsSafeName(res) || !IsSafeName(lang))
            {
                throw new ArgumentException("Invalid resource or language name.");
            }
            ProcessStartInfo startInfo = new ProcessStartInfo();
            string cpath = ConfigurationManager.AppSettings.Get("LanguageConversion").Trim() + "\\";
            string resfile = "RequisitionsManagement.Resources.Views." +
                             res.Trim() +
                             "." +
                             res.Trim() +
                             "Strings." +
                             lang.Trim() +
                             ".txt";

            startInfo.FileName = f;
            startInfo.Arguments = " " +
                                 cpath +
                                 resfile +
                                 " " +
                                 cpath +
                                 "RequisitionsManagement.Resources.Views." +
                                 res.Trim() +
                                 "." +
                                 res.Trim() +
                                 "Strings." +
                                 lang.Trim() +
                                 ".resources ";

            startInfo.UseShellExecute = false;

            Process.Start(startInfo);
        }

        /// <summary>
        /// Takes the resource name from slctRes and the language from slctLang and starts
        /// ResGen.exe from an SDK bin folder; x64 subfolders are not preferred here. Failures,
        /// including names rejected by IsSafeName, come back in the JSON reply as retval false with
        /// the message and are not logged.
        /// </summary>
        [HttpPost]
        public ActionResult ConvertResourcestoText()
        {
            string okret = string.Empty;
            string reslist = Request.Params.Get("slctRes");
            string lanlist = Request.Params.Get("slctLang");

            string path = "";

            bool retval = true;
            try
            {
                path = InvoiceAdminController.FindPathForWindowsSdk(false);
                if (path.LastIndexOf("\\") < (path.Length - 1)) path += "\\";
                path += "ResGen.exe";
                ConverttoText(path, reslist, lanlist);

            }
            catch (System.Exception ex) 
            {
                okret = "Path=" + path + "; Message:" + ex.Message;
                retval = false;
            }

            var retad = new { retval = retval, retText = okret };
            return Json(retad, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Copies RequisitionsManagement.resources.dll for the chosen language from the site's
        /// bin\&lt;language&gt; folder into the LanguageConversion folder, creating that folder if
        /// needed and overwriting any earlier copy. The language is checked before any path is
        /// built. A rejected name or a failed copy throws out of the action, unlike the other JSON
        /// actions.
        /// </summary>
        [HttpPost]
        public ActionResult CopyFile()
        {
            string lanlist = Request.Params.Get("slctLang");
            if (!IsSafeName(lanlist))
            {
                throw new ArgumentException("Invalid language name.");
            }

            string sourcePath = System.Web.HttpContext.Current.Server.MapPath(@"~/Reports");
            string sourceDir = "";

            // The site root is found by cutting the mapped Reports path just before the first
            // "REPORTS", ignoring case. For example, "C:\Sites\App\Reports" becomes
            // "C:\Sites\App\", and "bin\" is appended directly to that. When the text is not
            // found, the IAPath setting is used instead and must end with a backslash for the same
            // concatenation.
            int idx = sourcePath.ToUpper().IndexOf("REPORTS");
            if (idx < 0) // the ADMIN project directory
            {
                sourcePath = ConfigurationManager.AppSettings.Get("IAPath").Trim();
            }
            else
            {
                sourcePath = sourcePath.Substring(0, idx);    // the IAWEB project directory
            }

            sourceDir = sourcePath + @"bin\" + lanlist.Trim();
            string fileName = "RequisitionsManagement.resources.dll";
            string destFile = sourceDir;

            string destDirectory = ConfigurationManager.AppSettings.Get("LanguageConversion").Trim();
            // Combining with an empty string returns the folder unchanged.
            destDirectory = System.IO.Path.Combine(destDirectory, @"");

            string sourceFile = System.IO.Path.Combine(destFile, fileName);
            string copyFile = System.IO.Path.Combine(destDirectory, fileName);

            if (!System.IO.Directory.Exists(destDirectory))
            {
                System.IO.Directory.CreateDirectory(destDirectory);
            }

            System.IO.File.Copy(sourceFile, copyFile, true);

            var dz = "c:";
            var retval = new { enhVatStatus = dz };
            return Json(retval, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Takes the same request values as ConvertResourcestoText and starts ResGen.exe in the
        /// text-to-resources direction, giving the same JSON result shape and the same unlogged
        /// error handling.
        /// </summary>
        [HttpPost]
        public ActionResult ConvertTexttoResources()
        {
            string okret = string.Empty;
            string reslist = Request.Params.Get("slctRes");
            string lanlist = Request.Params.Get("slctLang");

            string path = "";

            bool retval = true;
            try
            {
                path = InvoiceAdminController.FindPathForWindowsSdk(false);
                if (path.LastIndexOf("\\") < (path.Length - 1)) path += "\\";
                path += "ResGen.exe";
                ConverttoResource(path, reslist, lanlist);

            }
            catch (System.Exception ex)
            {
                okret = "Path=" + path + "; Message:" + ex.Message;
                retval = false;
            }

            var retad = new { retval = retval, retText = okret };
            return Json(retad, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Finds the .NET Framework folder and starts ilasm.exe to rebuild the resources dll from
        /// the .il left by DeconstructdllResources. If no framework folder exists, path is null and
        /// the reply has retval false with an empty Path.
        /// </summary>
        [HttpPost]
        public ActionResult ConstructdllResources()
        {
            string okret = string.Empty;
            string path = "";

            bool retval = true;
            try
            {
                path = InvoiceAdminController.FindPathForDotNetFramework();
                if (path.LastIndexOf("\\") < (path.Length - 1)) path += "\\";
                path += "ilasm.exe";
                Constructdll(path);

            }
            catch (System.Exception ex)
            {
                okret = "Path=" + path + "; Message:" + ex.Message;
                retval = false;
            }

            var retad = new { retval = retval, retText = okret };
            return Json(retad, JsonRequestBehavior.AllowGet);
        }

    }
}
