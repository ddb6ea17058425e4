/*
 * Carries an outcome row of SaleID, ErrorCode and ErrorDesc. None of the three columns is marked
 * NOT NULL, so each may be null, and ErrorCode uses a nullable int for that reason.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_InsertSalesAsSOPTransactionResult
	{
		
		private string _SaleID;
		
		/// <summary>
		/// A null ErrorCode maps to no value rather than zero, so callers can tell an absent code
		/// from a code of 0.
		/// </summary>
		private System.Nullable<int> _ErrorCode;

		private string _ErrorDesc;
		
		public eDM_sp_InsertSalesAsSOPTransactionResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SaleID", DbType="VarChar(25)")]
		public string SaleID
		{
			get
			{
				return this._SaleID;
			}
			set
			{
				if ((this._SaleID != value))
				{
					this._SaleID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorCode", DbType="Int")]
		public System.Nullable<int> ErrorCode
		{
			get
			{
				return this._ErrorCode;
			}
			set
			{
				if ((this._ErrorCode != value))
				{
					this._ErrorCode = value;
				}
			}
		}
		
		/// <summary>
		/// ErrorDesc holds up to 4000 characters of text.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorDesc", DbType="VarChar(4000)")]
		public string ErrorDesc
		{
			get
			{
				return this._ErrorDesc;
			}
			set
			{
				if ((this._ErrorDesc != value))
				{
					this._ErrorDesc = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
