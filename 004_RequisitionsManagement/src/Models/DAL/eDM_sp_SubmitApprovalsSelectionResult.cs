/*
 * LINQ to SQL fills each notification by writing its six columns straight into the private fields
 * named by Storage. None of the columns is NOT NULL, so any property can be null. eMailTo and
 * MessageText are wide columns of up to 4000 and 8000 characters, while NotificationTo and
 * NotificationFrom hold at most 15.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	/// <summary>
	/// One notification per row that eDM_sp_SubmitApprovalsSelection gives when approvals are
	/// submitted: the requisition, the kind of message, whom it goes to and its text.
	/// </summary>
	public partial class eDM_sp_SubmitApprovalsSelectionResult
	{
		
		private string _RequisitionID;

		/// <summary>
		/// The setter compares with lifted operators: setting MessageType to null when it is
		/// already null skips the write, while setting 2 when it is null stores 2.
		/// </summary>
		private System.Nullable<int> _MessageType;
		
		private string _eMailTo;
		
		private string _NotificationTo;
		
		private string _NotificationFrom;
		
		private string _MessageText;
		
		public eDM_sp_SubmitApprovalsSelectionResult()
		{
		}
		
		/// <summary>
		/// RequisitionID here is a nullable VarChar(21), while other results give
		/// eDM_Requisition_ID as NVarChar(21) NOT NULL. Both hold at most 21 characters, so they
		/// compare as plain strings once this one is checked for null.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageType", DbType="Int")]
		public System.Nullable<int> MessageType
		{
			get
			{
				return this._MessageType;
			}
			set
			{
				if ((this._MessageType != value))
				{
					this._MessageType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eMailTo", DbType="VarChar(4000)")]
		public string eMailTo
		{
			get
			{
				return this._eMailTo;
			}
			set
			{
				if ((this._eMailTo != value))
				{
					this._eMailTo = value;
				}
			}
		}
		
		/// <summary>
		/// NotificationTo and NotificationFrom are VarChar(15), the width of the Char(15) USERID in
		/// the user list. Since these are VarChar they are not padded, so trim the user id side
		/// before comparing the two.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotificationTo", DbType="VarChar(15)")]
		public string NotificationTo
		{
			get
			{
				return this._NotificationTo;
			}
			set
			{
				if ((this._NotificationTo != value))
				{
					this._NotificationTo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotificationFrom", DbType="VarChar(15)")]
		public string NotificationFrom
		{
			get
			{
				return this._NotificationFrom;
			}
			set
			{
				if ((this._NotificationFrom != value))
				{
					this._NotificationFrom = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageText", DbType="VarChar(8000)")]
		public string MessageText
		{
			get
			{
				return this._MessageText;
			}
			set
			{
				if ((this._MessageText != value))
				{
					this._MessageText = value;
				}
			}
		}
	}
}
