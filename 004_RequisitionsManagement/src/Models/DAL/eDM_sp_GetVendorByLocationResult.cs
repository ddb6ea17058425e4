/*
 * Holds one row of a LINQ to SQL stored-procedure result with an ID and a name column. The mapper
 * fills the fields named by Storage, and the setters only assign changed values.
 */
using System;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL{
	public class eDM_sp_GetVendorByLocationResult
	{
		
		private string _PrimaryVendorID;
		
		private string _PrimaryVendorName;
		
		public eDM_sp_GetVendorByLocationResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryVendorID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string PrimaryVendorID
		{
			get
			{
				return this._PrimaryVendorID;
			}
			set
			{
				if ((this._PrimaryVendorID != value))
				{
					this._PrimaryVendorID = value;
				}
			}
		}
		
		/// <summary>
		/// Char(65) is fixed-width, so names shorter than 65 characters carry trailing spaces that
		/// should be trimmed before display or comparison.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PrimaryVendorName", DbType="Char(65) NOT NULL", CanBeNull=false)]
		public string PrimaryVendorName
		{
			get
			{
				return this._PrimaryVendorName;
			}
			set
			{
				if ((this._PrimaryVendorName != value))
				{
					this._PrimaryVendorName = value;
				}
			}
		}
	}
}
