/*
 * Carries one row of a budget-check result: a requisition ID, an ORD integer and two decimal
 * amounts. All four are nullable, so a missing column value stays null rather than turning into
 * zero. Fields are declared apart from their properties, but mapping goes by column name, not by
 * declaration order.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_CheckBudgetLimitsResult
	{
		
		private string _RequisitionID;
		
		private System.Nullable<int> _ORD;
		
		public eDM_sp_CheckBudgetLimitsResult()
		{
		}
		
		private System.Nullable<decimal> _TotalReqAmount;
		
		/// <summary>
		/// Decimal(38,5) is wider than System.Decimal, which holds about 28 significant digits, so
		/// a value past roughly 7.9 × 10^28 cannot be read into this property. AMOUNT below is only
		/// Decimal(19,5).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalReqAmount", DbType="Decimal(38,5)")]
		public System.Nullable<decimal> TotalReqAmount
		{
			get
			{
				return this._TotalReqAmount;
			}
			set
			{
				if ((this._TotalReqAmount != value))
				{
					this._TotalReqAmount = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequisitionID", DbType="VarChar(21)")]
		public string RequisitionID
		{
			get
			{
				return this._RequisitionID;
			}
			set
			{
				if ((this._RequisitionID != value))
				{
					this._RequisitionID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int")]
		public System.Nullable<int> ORD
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
		
		private System.Nullable<decimal> _AMOUNT;
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AMOUNT", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> AMOUNT
		{
			get
			{
				return this._AMOUNT;
			}
			set
			{
				if ((this._AMOUNT != value))
				{
					this._AMOUNT = value;
				}
			}
		}
		
	}
}
