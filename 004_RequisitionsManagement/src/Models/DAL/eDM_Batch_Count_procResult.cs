/*
 * Holds one row of a stored procedure's batch results, read by LINQ to SQL straight into the
 * Storage fields, with no key and no events. The amount and the count are the only nullable
 * columns, so a consumer must handle null for them. Every string column is NOT NULL.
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
	
	/// <summary>
	/// A batch of invoices waiting for an approver, with its totals.
	/// </summary>
	public partial class eDM_Batch_Count_procResult
	{
		
		private string _BACHNUMB;
		
		private string _BCHSOURC;
		
		private string _INTERID;
		
		private System.Nullable<decimal> _DOCAMNT;
		
		private System.Nullable<int> _TOTALBACH;
		
		private string _EDMAPR;
		
		private string _EDMREJ;
		
		public eDM_Batch_Count_procResult()
		{
		}
		
		/// <summary>
		/// Char(15) comes back padded with trailing spaces to 15 characters, as does BCHSOURC, so
		/// trim before comparing with unpadded strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BACHNUMB", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string BACHNUMB
		{
			get
			{
				return this._BACHNUMB;
			}
			set
			{
				if ((this._BACHNUMB != value))
				{
					this._BACHNUMB = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BCHSOURC", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string BCHSOURC
		{
			get
			{
				return this._BCHSOURC;
			}
			set
			{
				if ((this._BCHSOURC != value))
				{
					this._BCHSOURC = value;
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
		
		/// <summary>
		/// Nullable because the column allows NULL; reading Value while it holds null throws
		/// InvalidOperationException, so use HasValue or GetValueOrDefault.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCAMNT", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> DOCAMNT
		{
			get
			{
				return this._DOCAMNT;
			}
			set
			{
				if ((this._DOCAMNT != value))
				{
					this._DOCAMNT = value;
				}
			}
		}
		
		/// <summary>
		/// Also nullable; GetValueOrDefault gives 0 when the procedure returns NULL here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TOTALBACH", DbType="Int")]
		public System.Nullable<int> TOTALBACH
		{
			get
			{
				return this._TOTALBACH;
			}
			set
			{
				if ((this._TOTALBACH != value))
				{
					this._TOTALBACH = value;
				}
			}
		}
		
		/// <summary>
		/// Char(7) pads shorter values with trailing spaces to seven characters; EDMREJ below has
		/// the same width, so trim both before comparing.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EDMAPR", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string EDMAPR
		{
			get
			{
				return this._EDMAPR;
			}
			set
			{
				if ((this._EDMAPR != value))
				{
					this._EDMAPR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EDMREJ", DbType="Char(7) NOT NULL", CanBeNull=false)]
		public string EDMREJ
		{
			get
			{
				return this._EDMREJ;
			}
			set
			{
				if ((this._EDMREJ != value))
				{
					this._EDMREJ = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
