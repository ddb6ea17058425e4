/*
 * Holds one row of a stored procedure's line results, pairing identifiers with an amount and a
 * percentage. It has no key and raises no events: LINQ to SQL fills the private fields named by
 * Storage while it reads rows, and the setters only skip writes of an equal value.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	public partial class eDM_AA_GetTRXLinesResult
	{
		
		private int _aaSubLedgerAssignID;
		
		private string _ID;
		
		private string _INTERID;
		
		private int _ACTINDX;
		
		private int _ORD;
		
		private decimal _AMOUNT;
		
		private decimal _PERCENTAGE;
		
		/// <summary>
		/// Until a row is read into it, strings are null and numbers 0, even for NOT NULL columns.
		/// </summary>
		public eDM_AA_GetTRXLinesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaSubLedgerAssignID", DbType="Int NOT NULL")]
		public int aaSubLedgerAssignID
		{
			get
			{
				return this._aaSubLedgerAssignID;
			}
			set
			{
				if ((this._aaSubLedgerAssignID != value))
				{
					this._aaSubLedgerAssignID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="VarChar(21) NOT NULL", CanBeNull=false)]
		public string ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				if ((this._ID != value))
				{
					this._ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int NOT NULL")]
		public int ACTINDX
		{
			get
			{
				return this._ACTINDX;
			}
			set
			{
				if ((this._ACTINDX != value))
				{
					this._ACTINDX = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// Decimal(19,5) allows 14 digits before the point and 5 after, so the largest value is
		/// 99999999999999.99999; C# decimal holds any of them exactly.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AMOUNT", DbType="Decimal(19,5) NOT NULL")]
		public decimal AMOUNT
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
		
		/// <summary>
		/// Same precision and range as AMOUNT; the value is taken as the procedure returns it, with
		/// no check in this type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PERCENTAGE", DbType="Decimal(19,5) NOT NULL")]
		public decimal PERCENTAGE
		{
			get
			{
				return this._PERCENTAGE;
			}
			set
			{
				if ((this._PERCENTAGE != value))
				{
					this._PERCENTAGE = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
