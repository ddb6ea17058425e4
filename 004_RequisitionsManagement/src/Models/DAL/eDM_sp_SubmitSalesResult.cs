/*
 * Holds an ErrorID and an ErrorMessage from one result row. ErrorID is a non-null int, and
 * ErrorMessage is NVarChar(500) and may be null.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	
	public class eDM_sp_SubmitSalesResult
	{
		
		/// <summary>
		/// The mapping treats ErrorID as never null, so a new instance reads 0 until it is filled.
		/// </summary>
		private int _ErrorID;
		
		private string _ErrorMessage;
		
		public eDM_sp_SubmitSalesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorID", DbType="Int NOT NULL")]
		public int ErrorID
		{
			get
			{
				return this._ErrorID;
			}
			set
			{
				if ((this._ErrorID != value))
				{
					this._ErrorID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorMessage", DbType="NVarChar(500)")]
		public string ErrorMessage
		{
			get
			{
				return this._ErrorMessage;
			}
			set
			{
				if ((this._ErrorMessage != value))
				{
					this._ErrorMessage = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
