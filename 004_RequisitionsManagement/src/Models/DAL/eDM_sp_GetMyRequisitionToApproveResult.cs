/*
 * Holds one row of the requisitions-to-approve stored-procedure result. Its fourteen columns,
 * their order and their DbType strings match the pending and by-id result types exactly. Each
 * property reads its private field, and its setter skips the write when the value is unchanged, so
 * setting a property affects nothing beyond the field. All columns are NOT NULL, which is why no
 * property here is a Nullable type.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public partial class eDM_sp_GetMyRequisitionToApproveResult
	{
		
		/// <summary>
		/// The string fields start as null on a constructed instance even though their columns are
		/// NOT NULL; they stay null until LINQ to SQL or other code sets them.
		/// </summary>
		private string _eDM_Requisition_ID;
		
		private int _eDM_List_Order;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		/// <summary>
		/// An integer hold value, not a flag, so 0 and any other number are both possible.
		/// </summary>
		private int _eDM_Approval_Hold;
		
		private System.DateTime _eDM_Received_Date;
		
		private int _ApprovalsOrder;
		
		private string _Requestor;
		
		private decimal _TotalPrice;
		
		private string _INTERID;
		
		private bool _Approved;
		
		private bool _Rejected;
		
		private bool _Processed;
		
		private bool _Visible;
		
		public eDM_sp_GetMyRequisitionToApproveResult()
		{
		}
		
		/// <summary>
		/// Unicode NVarChar(21), whereas the approved-requisitions result maps the same-named
		/// column as VarChar(21); both arrive as string.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="Int NOT NULL")]
		public int eDM_List_Order
		{
			get
			{
				return this._eDM_List_Order;
			}
			set
			{
				if ((this._eDM_List_Order != value))
				{
					this._eDM_List_Order = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string USERID
		{
			get
			{
				return this._USERID;
			}
			set
			{
				// String != compares contents, not references, so assigning an equal but distinct
				// string leaves the field unchanged.
				if ((this._USERID != value))
				{
					this._USERID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_ID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string eDM_List_ID
		{
			get
			{
				return this._eDM_List_ID;
			}
			set
			{
				if ((this._eDM_List_ID != value))
				{
					this._eDM_List_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Hold", DbType="Int NOT NULL")]
		public int eDM_Approval_Hold
		{
			get
			{
				return this._eDM_Approval_Hold;
			}
			set
			{
				if ((this._eDM_Approval_Hold != value))
				{
					this._eDM_Approval_Hold = value;
				}
			}
		}
		
		/// <summary>
		/// A DateTime value type, so it is never null; it holds DateTime.MinValue on an instance
		/// that no row has filled.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Received_Date", DbType="DateTime NOT NULL")]
		public System.DateTime eDM_Received_Date
		{
			get
			{
				return this._eDM_Received_Date;
			}
			set
			{
				if ((this._eDM_Received_Date != value))
				{
					this._eDM_Received_Date = value;
				}
			}
		}
		
		/// <summary>
		/// ApprovalsOrder is separate from eDM_List_Order. Both are plain Int NOT NULL values, and
		/// this type applies no ordering by either.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalsOrder", DbType="Int NOT NULL")]
		public int ApprovalsOrder
		{
			get
			{
				return this._ApprovalsOrder;
			}
			set
			{
				if ((this._ApprovalsOrder != value))
				{
					this._ApprovalsOrder = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Requestor", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Decimal(19,5) NOT NULL")]
		public decimal TotalPrice
		{
			get
			{
				return this._TotalPrice;
			}
			set
			{
				// Decimal != ignores scale, so setting 1.50000m over 1.5m counts as equal and the
				// field keeps 1.5m.
				if ((this._TotalPrice != value))
				{
					this._TotalPrice = value;
				}
			}
		}
		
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
		
		/// <summary>
		/// Four separate Bit columns mapped to bool; this type enforces no relation among Approved,
		/// Rejected, Processed and Visible.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Approved", DbType="Bit NOT NULL")]
		public bool Approved
		{
			get
			{
				return this._Approved;
			}
			set
			{
				if ((this._Approved != value))
				{
					this._Approved = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rejected", DbType="Bit NOT NULL")]
		public bool Rejected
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Bit NOT NULL")]
		public bool Processed
		{
			get
			{
				return this._Processed;
			}
			set
			{
				if ((this._Processed != value))
				{
					this._Processed = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visible", DbType="Bit NOT NULL")]
		public bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				if ((this._Visible != value))
				{
					this._Visible = value;
				}
			}
		}
		
	}
}
