/*
 * Maps each row of the approval-status table to an ApprovalStatus object through LINQ to SQL
 * attributes: an int ID and a name of up to 10 characters. Each setter calls the partial Changing
 * hook, assigns the field, then calls the Changed hook. C# drops calls to partial methods that
 * have no body, so without an implementation a set is a plain field write.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMRequisitionApprovalsStatuses")]
	public partial class ApprovalStatus
	{
		
		private int _RequisitionApprovalStatusID;
		
		private string _RequisitionApprovalStatusName;
		
		public ApprovalStatus()
		{
			OnCreated();
		}
		
		/// <summary>
		/// No column here is marked IsPrimaryKey, so LINQ to SQL can query this type but will not
		/// submit inserts, updates or deletes for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequisitionApprovalStatusID", DbType="Int NOT NULL")]
		public int RequisitionApprovalStatusID
		{
			get
			{
				return this._RequisitionApprovalStatusID;
			}
			set
			{
				if ((this._RequisitionApprovalStatusID != value))
				{
					this.OnRequisitionApprovalStatusIDChanging(value);
					this._RequisitionApprovalStatusID = value;
					this.OnRequisitionApprovalStatusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequisitionApprovalStatusName", DbType="VarChar(10) NOT NULL", CanBeNull=false)]
		public string RequisitionApprovalStatusName
		{
			get
			{
				return this._RequisitionApprovalStatusName;
			}
			set
			{
				if ((this._RequisitionApprovalStatusName != value))
				{
					this.OnRequisitionApprovalStatusNameChanging(value);
					this._RequisitionApprovalStatusName = value;
					this.OnRequisitionApprovalStatusNameChanged();
				}
			}
		}

		partial void OnCreated();
		partial void OnRequisitionApprovalStatusIDChanging(int value);
		partial void OnRequisitionApprovalStatusIDChanged();
		partial void OnRequisitionApprovalStatusNameChanging(string value);
		partial void OnRequisitionApprovalStatusNameChanged();
	}
}
