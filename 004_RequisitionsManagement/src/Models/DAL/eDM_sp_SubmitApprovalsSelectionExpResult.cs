/*
 * Carries one row of a six-column LINQ to SQL result: a VarChar(10) ExpenseID, an integer
 * MessageType and four VarChar(11) strings, with every column declared NOT NULL. Values reach the
 * private fields through each property's Storage setting, and the setters only swap in a differing
 * value, without notification.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_SubmitApprovalsSelectionExpResult
	{
		
		private string _ExpenseID;
		
		private int _MessageType;
		
		private string _eMailTo;
		
		private string _NotificationTo;
		
		private string _NotificationFrom;
		
		private string _MessageText;
		
		public eDM_sp_SubmitApprovalsSelectionExpResult()
		{
		}
		
		/// <summary>
		/// Holds at most ten characters, unlike the 21-character IDs in the other result types.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExpenseID", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string ExpenseID
		{
			get
			{
				return this._ExpenseID;
			}
			set
			{
				if ((this._ExpenseID != value))
				{
					this._ExpenseID = value;
				}
			}
		}
		
		/// <summary>
		/// This type attaches no meaning to particular MessageType numbers; it only carries the
		/// integer.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageType", DbType="Int NOT NULL")]
		public int MessageType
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
		
		/// <summary>
		/// eMailTo, NotificationTo, NotificationFrom and MessageText all share VarChar(11), so none
		/// can carry more than eleven characters, and a longer address or text cannot come from
		/// these columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eMailTo", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotificationTo", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NotificationFrom", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MessageText", DbType="VarChar(11) NOT NULL", CanBeNull=false)]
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
