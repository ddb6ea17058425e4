/*
 * Holds one row returned by a stored procedure, pairing an assignment id and an ORD number with a
 * dimension and its code. It has no key and raises no events, so LINQ to SQL only fills it while
 * reading results. The Storage settings make it write straight into the private fields rather than
 * through the setters.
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
	
	public partial class eDM_AA_GetTRXLineRowResult
	{
		
		private int _aaSubLedgerAssignID;
		
		private int _ORD;
		
		private string _aaTrxDim;
		
		private string _aaTrxDimCode;
		
		public eDM_AA_GetTRXLineRowResult()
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
		/// VarChar keeps values at their stored length, unlike Char columns, so there is no
		/// trailing-space padding to trim.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaTrxDim", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
		public string aaTrxDim
		{
			get
			{
				return this._aaTrxDim;
			}
			set
			{
				if ((this._aaTrxDim != value))
				{
					this._aaTrxDim = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaTrxDimCode", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
		public string aaTrxDimCode
		{
			get
			{
				return this._aaTrxDimCode;
			}
			set
			{
				if ((this._aaTrxDimCode != value))
				{
					this._aaTrxDimCode = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
