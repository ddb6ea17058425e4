namespace RequisitionsManagement.Models.DAL
{
	using System;
	using System.Linq;

	/// <summary>
	/// The columns of the sales screen's line grid (SalesController.GetSalesLines), read from the
	/// line, its sale, approval rows and comments; none is mapped to eDM10301. A sales line holds
	/// no lots, serial numbers, unit conversion, favourite mark or account description: those
	/// columns are empty ("0" for the flags, 1 for the factor). A line is a stock line when it has an
	/// item number.
	/// </summary>
	public partial class SaleLine
	{
		public int line_no { get { return this.ORD; } }

		public string ACTNUMST { get { return this.ACTINDX.HasValue ? this.ACTINDX.Value.ToString() : string.Empty; } }

		public string ACTNUMST_1 { get { return this.ACTNUMST; } }

		public string ACTDESC { get { return string.Empty; } }

		public bool APPROVED { get { return this.SalesApprovals.Any(a => a.Approved); } }

		public bool REJECT { get { return this.SalesApprovals.Any(a => a.Rejected); } }

		public string CMNTS { get { return this.SalesLineComments.Count.ToString(); } }

		public string INEEDED { get { return this.Sale != null ? this.Sale.DUEDATE.ToShortDateString() : string.Empty; } }

		public string FAVITM { get { return "0"; } }

		public string DPCUR { get { return Convert.ToString(this.DPCurrency); } }

		public string DPQTY { get { return Convert.ToString(this.DPQuantity); } }

		public string LOTNUMBR { get { return string.Empty; } }

		public string LOTEXP { get { return string.Empty; } }

		/// <summary>TaxDetail is "false" when the line's tax is calculated, else the tax is not.</summary>
		public bool? NO_TAX_ALL { get { return this.TaxDetail == null ? (bool?)null : this.TaxDetail.Trim() != "false"; } }

		public decimal? tax_amnt { get { return this.OriginatingTaxAmount; } }

		public decimal? base_tax_amnt { get { return this.TaxAmount; } }

		public decimal base_qty { get { return this.QUANTITY; } }

		public string base_uofm { get { return this.UOFM; } }

		public string host_curncy { get { return this.Sale != null ? this.Sale.CURNCYID : this.CURNCYID; } }

		public string crnt_curncy { get { return this.CURNCYID; } }

		/// <summary>Functional amount for one of the line's currency.</summary>
		public decimal convert_rate { get { return this.OREXTCST == 0 ? 1 : this.EXTDCOST / this.OREXTCST; } }

		public decimal conv_fctr { get { return 1; } }

		public string line_tax_code { get { return this.ItemTaxScheduleID; } }

		public string JITEMUNDES { get { return (this.ITEMNMBR ?? string.Empty).Trim() + " - " + (this.ITEMDESC ?? string.Empty).Trim(); } }

		public string IS_NS { get { return IsNonStock(this) ? "1" : "0"; } }

		public string HAS_NON_STOCK { get { return this.Sale != null && this.Sale.SaleLines.Any(IsNonStock) ? "1" : "0"; } }

		public string HAS_NON_SERIALIZED { get { return this.Sale != null && this.Sale.SaleLines.Any(l => !IsNonStock(l)) ? "1" : "0"; } }

		public string HAS_LOT_NUMBERED { get { return "0"; } }

		public string HAS_SERIALIZED { get { return "0"; } }

		private static bool IsNonStock(SaleLine line)
		{
			return string.IsNullOrEmpty((line.ITEMNMBR ?? string.Empty).Trim());
		}
	}
}
