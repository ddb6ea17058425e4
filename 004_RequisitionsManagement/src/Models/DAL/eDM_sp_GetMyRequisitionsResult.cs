/*
 * Holds one row of the my-requisitions stored-procedure result: requisition identifiers, company,
 * vendor, item and account columns, a request date, two amounts, a DECPLCUR value, two short text
 * columns, and Approved and Rejected. Unlike the pending and by-id result types, Requestor,
 * Approved and Rejected are nullable here, so a row can report neither approved nor rejected. LINQ
 * to SQL writes each column into the field named by Storage, and the setters store a value only
 * when it differs.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetMyRequisitionsResult
	{
		
		public eDM_sp_GetMyRequisitionsResult()
		{
		}
		
		private string _eDM_Requisition_ID;
		
		/// <summary>
		/// VarChar(21) in the approved result but NVarChar(21) here; both map to string.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false)]
		public string eDM_Requisition_ID
		{
			get
			{
				return this._eDM_Requisition_ID;
			}
			set
			{
				if ((this._eDM_Requisition_ID != value))
				{
					this._eDM_Requisition_ID = value;
				}
			}
		}
		
		private int _RequisitionDEX_ROW_ID;
		
		/// <summary>
		/// A non-nullable Int that is distinct from eDM_Requisition_ID; nothing in this type
		/// relates the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequisitionDEX_ROW_ID", DbType="Int NOT NULL")]
		public int RequisitionDEX_ROW_ID
		{
			get
			{
				return this._RequisitionDEX_ROW_ID;
			}
			set
			{
				if ((this._RequisitionDEX_ROW_ID != value))
				{
					this._RequisitionDEX_ROW_ID = value;
				}
			}
		}
		
		private int _ORD;
		
		/// <summary>
		/// ORD is an Int NOT NULL with no meaning assigned in this type, and rows are not sorted by
		/// it here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL")]
		public int ORD
		{
			get
			{
				return this._ORD;
			}
			set
			{
				if ((this._ORD != value))
				{
					this._ORD = value;
				}
			}
		}
		
		private string _Requestor;
		
		/// <summary>
		/// Nullable NVarChar(15), unlike the NOT NULL Requestor of the pending result, so callers
		/// must handle null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Requestor", DbType="NVarChar(15)")]
		public string Requestor
		{
			get
			{
				return this._Requestor;
			}
			set
			{
				if ((this._Requestor != value))
				{
					this._Requestor = value;
				}
			}
		}
		
		private string _INTERID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
		public string INTERID
		{
			get
			{
				return this._INTERID;
			}
			set
			{
				if ((this._INTERID != value))
				{
					this._INTERID = value;
				}
			}
		}
		
		private string _CMPNYNAM;
		
		/// <summary>
		/// Nullable Char(65), so a non-null value comes back padded with spaces to 65 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPNYNAM", DbType="Char(65)")]
		public string CMPNYNAM
		{
			get
			{
				return this._CMPNYNAM;
			}
			set
			{
				if ((this._CMPNYNAM != value))
				{
					this._CMPNYNAM = value;
				}
			}
		}
		
		private string _VENDORID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="NVarChar(15)")]
		public string VENDORID
		{
			get
			{
				return this._VENDORID;
			}
			set
			{
				if ((this._VENDORID != value))
				{
					this._VENDORID = value;
				}
			}
		}
		
		private string _VENDNAME;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDNAME", DbType="NVarChar(64)")]
		public string VENDNAME
		{
			get
			{
				return this._VENDNAME;
			}
			set
			{
				if ((this._VENDNAME != value))
				{
					this._VENDNAME = value;
				}
			}
		}
		
		private string _ITEMNMBR;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMNMBR", DbType="NVarChar(30)")]
		public string ITEMNMBR
		{
			get
			{
				return this._ITEMNMBR;
			}
			set
			{
				if ((this._ITEMNMBR != value))
				{
					this._ITEMNMBR = value;
				}
			}
		}
		
		private string _ITEMDESC;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ITEMDESC", DbType="NVarChar(100)")]
		public string ITEMDESC
		{
			get
			{
				return this._ITEMDESC;
			}
			set
			{
				if ((this._ITEMDESC != value))
				{
					this._ITEMDESC = value;
				}
			}
		}
		
		private string _ACTNUMST;
		
		/// <summary>
		/// ACTNUMST (Char(129)) and ACTDESCR (Char(51)) are fixed-length, so their non-null values
		/// carry trailing spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMST", DbType="Char(129)")]
		public string ACTNUMST
		{
			get
			{
				return this._ACTNUMST;
			}
			set
			{
				if ((this._ACTNUMST != value))
				{
					this._ACTNUMST = value;
				}
			}
		}
		
		private string _ACTDESCR;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTDESCR", DbType="Char(51)")]
		public string ACTDESCR
		{
			get
			{
				return this._ACTDESCR;
			}
			set
			{
				if ((this._ACTDESCR != value))
				{
					this._ACTDESCR = value;
				}
			}
		}
		
		private System.Nullable<System.DateTime> _ReqDate;
		
		/// <summary>
		/// Nullable DateTime, so ReqDate.HasValue is false when the column is NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ReqDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> ReqDate
		{
			get
			{
				return this._ReqDate;
			}
			set
			{
				if ((this._ReqDate != value))
				{
					this._ReqDate = value;
				}
			}
		}
		
		private string _CURNCYID;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="NVarChar(15)")]
		public string CURNCYID
		{
			get
			{
				return this._CURNCYID;
			}
			set
			{
				if ((this._CURNCYID != value))
				{
					this._CURNCYID = value;
				}
			}
		}
		
		private decimal _TotalPrice;
		
		/// <summary>
		/// Mapped from the same Decimal(19,5) NOT NULL type as ORSUBTOT. The two are separate
		/// columns, and neither is computed here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Decimal(19,5) NOT NULL")]
		public decimal TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				if ((this._TotalPrice != value))
				{
					this._TotalPrice = value;
				}
			}
		}
		
		private decimal _ORSUBTOT;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORSUBTOT", DbType="Decimal(19,5) NOT NULL")]
		public decimal ORSUBTOT
		{
			get
			{
				return this._ORSUBTOT;
			}
			set
			{
				if ((this._ORSUBTOT != value))
				{
					this._ORSUBTOT = value;
				}
			}
		}
		
		private System.Nullable<int> _DECPLCUR;
		
		/// <summary>
		/// Nullable int. GetValueOrDefault() returns 0 when the column is NULL, and callers cannot
		/// tell that apart from a stored 0 without checking HasValue.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DECPLCUR", DbType="Int")]
		public System.Nullable<int> DECPLCUR
		{
			get
			{
				return this._DECPLCUR;
			}
			set
			{
				if ((this._DECPLCUR != value))
				{
					this._DECPLCUR = value;
				}
			}
		}
		
		private string _ATTCH;
		
		/// <summary>
		/// ATTCH and CMNTS are nullable VarChar(10) strings, as in the approved-requisitions
		/// result.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ATTCH", DbType="VarChar(10)")]
		public string ATTCH
		{
			get
			{
				return this._ATTCH;
			}
			set
			{
				if ((this._ATTCH != value))
				{
					this._ATTCH = value;
				}
			}
		}
		
		private string _CMNTS;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMNTS", DbType="VarChar(10)")]
		public string CMNTS
		{
			get
			{
				return this._CMNTS;
			}
			set
			{
				if ((this._CMNTS != value))
				{
					this._CMNTS = value;
				}
			}
		}
		
		private System.Nullable<bool> _Approved;
		
		/// <summary>
		/// Three-state: true, false or null. A bool? cannot be used directly as an if condition, so
		/// read it as Approved == true or Approved.GetValueOrDefault().
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Approved", DbType="Bit")]
		public System.Nullable<bool> Approved
		{
			get
			{
				return this._Approved;
			}
			set
			{
				// This is the lifted != operator: false over null counts as a change and is
				// stored, while null over null is skipped.
				if ((this._Approved != value))
				{
					this._Approved = value;
				}
			}
		}
		
		private System.Nullable<bool> _Rejected;
		
		/// <summary>
		/// Also three-state and independent of Approved, so a row with both null, or both true, can
		/// be represented.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rejected", DbType="Bit")]
		public System.Nullable<bool> Rejected
		{
			get
			{
				return this._Rejected;
			}
			set
			{
				if ((this._Rejected != value))
				{
					this._Rejected = value;
				}
			}
		}
		
	}
}
