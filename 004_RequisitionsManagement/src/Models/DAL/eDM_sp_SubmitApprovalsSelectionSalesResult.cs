/*
 * Holds one message row: the SalesID it concerns, a MessageType, the recipient fields eMailTo,
 * NotificationTo and NotificationFrom, and MessageText. None of the columns is marked NOT NULL, so
 * any property can be null, and MessageType is a nullable int to allow it.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	
	public class eDM_sp_SubmitApprovalsSelectionSalesResult
	{
		
		private string _SalesID;

		/// <summary>
		/// A null MessageType stays distinct from 0 because the field is int?.
		/// </summary>
		private System.Nullable<int> _MessageType;
		
		/// <summary>
		/// eMailTo allows 4000 characters, while NotificationTo and NotificationFrom allow only 15
		/// each. Longer text fits only in eMailTo.
		/// </summary>
		private string _eMailTo;
		
		private string _NotificationTo;
		
		private string _NotificationFrom;
		
		private string _MessageText;
		
		public eDM_sp_SubmitApprovalsSelectionSalesResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SalesID", DbType="VarChar(21)")]
		public string SalesID
		{
			get
			{
				return this._SalesID;
			}
			set
			{
				if ((this._SalesID != value))
				{
					this._SalesID = value;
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
		
		/// <summary>
		/// MessageText is VarChar(8000), the widest column in this row.
		/// </summary>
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
#pragma warning restore 1591
