/*
 * Provides data-access repositories for invoice settings, receivings and mail settings, each built
 * on a generic base and querying a LINQ to SQL data context. Most reads either take the first row
 * of a settings table or call a stored procedure and materialize the results with ToList.
 * Constructing the invoice setup repository writes a default settings row when none can be read,
 * so later calls to Get normally find one.
 */
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
	/// <summary>
	/// Treats invoice setup as a single row: reads take the first row, and lookup by id is
	/// rejected.
	/// </summary>
	public class InvoiceSetupRepository : GenericInvoiceRepository<InvoiceSetup>, IInvoiceSetupRepository
	{
		public InvoiceSetupRepository(InvoiceDataModelDataContext context, ILoggingService logger)
			: base(context, logger)
		{
			// Keeps the context on this instance because InitializeSettings runs next and queries
			// it inside the constructor.
			this.context = context;
			InitializeSettings();
		}

		public override InvoiceSetup GetByID(object id)
		{
			// Always throws, so any generic code that reaches this override must call Get instead.
			throw new System.NotImplementedException("This method should not be used to get an instance of this object. Use Get instead.");
		}
		public InvoiceSetup Get()
		{
			// Returns null when the table has no rows; no ordering is applied, so with several
			// rows the one returned is whichever the database gives first.
			var template = (from invsetup in context.InvoiceSetups
				select invsetup).FirstOrDefault();
			
			return template;
		}

		/// <summary>
		/// Makes sure a setup row exists: it returns as soon as one is read and otherwise inserts
		/// and saves defaults.
		/// </summary>
		private void InitializeSettings()
		{
            InvoiceSetup result = null;

            try
            {
                result = (from invsetup in context.InvoiceSetups
                                      select invsetup).FirstOrDefault();
                if (result != null)
                    return;
            }
            catch (System.Exception ex)
            {
                // A failed read is treated like an empty table, so execution falls through and a
                // default row is inserted.
                Logger.Error("Continuing", ex);  // log exception as error, but keep working
            }

            result = CreateInstance();
            // The default row shows document amount, date, number and type, GL code, voucher
            // number, vendor name and company, and hides the other columns.
            result.eDM_Display_Currency = false;
            result.eDM_Display_Description = false;
            result.eDM_Display_DocAmnt = true;
            result.eDM_Display_DocDate = true;
            result.eDM_Display_DocNo = true;
            result.eDM_Display_DocType = true;
            result.eDM_Display_DueDate = false;
            result.eDM_Display_GLCode = true;
            result.eDM_Display_GLDesc = false;
            result.eDM_Display_PO_No = false;
            result.eDM_Display_VchrNo = true;
            result.eDM_Display_Vendor_ID = false;
	        result.eDM_Display_Vendor_Name = true;   
			result.eDM_Display_Company = true;
            result.eDM_Display_BudgetAmount = false;
			result.eDM_Display_TaxAmount = false;
            result.eDM_ApproveAllActive = true;
            // Sets the default screen to 0 and the approve-all flag to true.
            result.eDM_DefaultScreen = 0;

            // Goes through the Insert override below, so every label left null receives its
            // resource-string default before the row is saved.
            Insert(result);
            Save();
		}

		public override void Update(InvoiceSetup entity)
		{
			base.Update(entity);
		}

		public override void Insert(InvoiceSetup entity)
		{
			// Each label is replaced only when it is null; an empty string is kept as it is, so
			// user-supplied text is never overwritten.
			entity.eDM_Label_Currency = entity.eDM_Label_Currency == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.Currency : entity.eDM_Label_Currency;
            entity.eDM_Label_Description = entity.eDM_Label_Description == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.Description : entity.eDM_Label_Description;
            entity.eDM_Label_DocAmnt = entity.eDM_Label_DocAmnt == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.DocumentAmount : entity.eDM_Label_DocAmnt;
            entity.eDM_Label_DocDate = entity.eDM_Label_DocDate == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.DocumentDate : entity.eDM_Label_DocDate;
			entity.eDM_Label_DocNo = entity.eDM_Label_DocNo == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.DocumentNumber : entity.eDM_Label_DocNo;
			entity.eDM_Label_DocType = entity.eDM_Label_DocType == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.DocumentType : entity.eDM_Label_DocType;
            entity.eDM_Label_DueDate = entity.eDM_Label_DueDate == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.DueDate : entity.eDM_Label_DueDate;
            entity.eDM_Label_GLCode = entity.eDM_Label_GLCode == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.GLCode : entity.eDM_Label_GLCode;
			entity.eDM_Label_GLDesc = entity.eDM_Label_GLDesc == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.GLDesc : entity.eDM_Label_GLDesc;
			entity.eDM_Label_PO_No = entity.eDM_Label_PO_No == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.PurchaseOrderNumber : entity.eDM_Label_PO_No;
			entity.eDM_Label_VchrNo = entity.eDM_Label_VchrNo == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.VoucherNumber : entity.eDM_Label_VchrNo;
			entity.eDM_Label_Vendor_ID = entity.eDM_Label_Vendor_ID == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.VendorID : entity.eDM_Label_Vendor_ID;
            entity.eDM_Label_Vendor_Name = entity.eDM_Label_Vendor_Name == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.VendorName : entity.eDM_Label_Vendor_Name;
			entity.eDM_Label_Company = entity.eDM_Label_Company == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.CompanyName : entity.eDM_Label_Company;
            entity.eDM_Label_BudgetAmount = entity.eDM_Label_BudgetAmount == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.BudgetAmount : entity.eDM_Label_BudgetAmount;
		    entity.eDM_Label_TaxAmount = entity.eDM_Label_TaxAmount == null ? RequisitionsManagement.Resources.Views.InvoiceAdminStrings.TaxAmount : entity.eDM_Label_TaxAmount;

			// The labels are filled before base.Insert so that the stored row already contains
			// them.
			base.Insert(entity);
		}

		public int requisitionOption()
		{
			var reqs = from rq in context.eDM00054s
					   select rq;
			try
			{
				// With no rows, FirstOrDefault returns null and reading eDMOption throws; the
				// catch logs the error and returns 0 as the default option.
				return reqs.FirstOrDefault().eDMOption;
			}
			catch (System.Exception ex)
			{
				Logger.Error("setting default", ex);
				return 0;
			}
		}

	  	/// <summary>
	  	/// Returns the query without running it, so it executes against the context each time it is
	  	/// enumerated.
	  	/// </summary>
	  	public IEnumerable<DAL.eDM00054> requisitionOptionFull()
	  	{
	  		var reqs = from rq in context.eDM00054s
	  		           select rq;
	  		return reqs;
	  	}

		public IEnumerable<DAL.eDM60210> moduleOptions(string user)
		{
			// Both sides are trimmed, so stored padding on USERID or the argument does not stop a
			// match; a null user throws.
			var option = from a in context.eDM60210s
						 where a.USERID.Trim() == user.Trim()
						 select a;
			// ToList runs the query here, so the caller receives a list that no longer depends on
			// the context.
			return option.ToList();
		}

		public byte proxyLoginOption()
		{
			var result = from prxy in context.eDM00081s
				select prxy;
			try
			{
				// As with requisitionOption, an empty table makes this throw; the error is logged
				// at Info level and 0 is returned.
				return result.FirstOrDefault().eDM_Allow_ProxyLogin;
			}
			catch (System.Exception ex)
			{
				Logger.Info("Proxy Login table is empty", ex);
				return 0;
			}
		}
	}

	public class ReceivingsRepository : GenericRepository<Receivings>, IReceivingsRepository
	{
		public ReceivingsRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
			: base(context, logger)
		{
			this.context = context;
		}

		public IEnumerable<eDM_sp_GetReceivingsSelectionResult> GetMyReceivings(string user)
		{
			// The user id is trimmed before it is passed to the stored procedure, and the results
			// are materialized right away.
			var reqs = from rec in context.eDM_sp_GetReceivingsSelection(user.Trim()) select rec;
			return reqs.ToList();
		}

		public IEnumerable<eDM_sp_ReceivePOPTransactionResult> SubmitReceivings(string user)
		{
			// Calls the stored procedure with the trimmed user and returns the rows it produces as
			// a list.
			var rec = context.eDM_sp_ReceivePOPTransaction(user.Trim());
			return rec.ToList();
		}

		public IEnumerable<eDM_sp_VoidPOPTransactionResult> voidOrder(string user, string poNumber)
		{
			// Passes the trimmed user and PO number; ToList makes the procedure run during this
			// call.
			var voidPo = context.eDM_sp_VoidPOPTransaction(user.Trim(), poNumber.Trim());
			return voidPo.ToList();
		}

		public string AmendCopyRequisition(string requisitionid, string ponumber, string userid)
		{
			// Takes only the first result row; when the procedure returns no rows, the method
			// returns an empty string.
			var req = context.eDM_sp_AmendRequisitionCopy(requisitionid.Trim(), ponumber.Trim(), userid.Trim()).FirstOrDefault();
			if (req != null) return req.NextRequisitionID.Trim();
			return string.Empty;
		}

		public IEnumerable<eDM_sp_CheckReceivingsResult> validatetoMatch(string ponumber, string interid)
		{
			// Note the argument order: interid is passed before ponumber, which is the reverse of
			// this method's parameters.
			return context.eDM_sp_CheckReceivings(interid.Trim(), ponumber.Trim()).ToList();
		}

		public IEnumerable<eDM_Cancel_PO_Link> getCancelPOLink(string id, string interid)
		{
			// Matches on trimmed PONUMBER and INTERID; the query is deferred and runs when the
			// caller enumerates it.
			return from hdr in context.eDM_Cancel_PO_Links
                   where (hdr.PONUMBER).Trim() == (id.Trim()) &&
                   (hdr.INTERID).Trim() == (interid.Trim())
				   select hdr;
		}

		public void saveCancelPO(string id, int line_no, string rcptid, int  rcpt_line, string interid)
		{
			// Arguments are passed without trimming, unlike the other calls in this class.
			context.eDM_sp_CancelPO_Save(id, line_no, rcptid, rcpt_line, interid);
		}
	}

	public class MailSetupRepository : GenericRepository<MailSetup>, IMailSetupRepository
	{
		public MailSetupRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
			: base(context, logger)
		{
			this.context = context;
		}

		/// <summary>
		/// Returns the first mail setup row, or null when the table is empty.
		/// </summary>
		public MailSetup Get()
		{
			var template = (from mailsetup in context.MailSetups
							select mailsetup).FirstOrDefault();
			return template;
		}

		public string GetServerURL()
		{
			// Reads the URL from the first row the procedure returns and trims it.
			var url = (context.eDM_GetServerURL().FirstOrDefault().URL).Trim();
			return url;
		}
	}
}
