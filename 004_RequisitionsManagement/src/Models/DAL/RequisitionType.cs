/*
 * Maps rows of the requisition-type table to RequisitionType objects, each an int ID with a name
 * of up to 18 characters, through LINQ to SQL attributes.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDMRequisitionTypes")]
	public partial class RequisitionType
	{
		
		private int _RequisitionTypeID;
		
		private string _RequisitionTypeName;
		
		public RequisitionType()
		{
			OnCreated();
		}
		
		/// <summary>
		/// With no IsPrimaryKey column, this type is read through queries only; LINQ to SQL rejects
		/// inserts, updates and deletes for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequisitionTypeID", DbType="Int NOT NULL")]
		public int RequisitionTypeID
		{
			get
			{
				return this._RequisitionTypeID;
			}
			set
			{
				// Equal values return without calling either hook, so the hooks see only real
				// changes.
				if ((this._RequisitionTypeID != value))
				{
					this.OnRequisitionTypeIDChanging(value);
					this._RequisitionTypeID = value;
					this.OnRequisitionTypeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RequisitionTypeName", DbType="VarChar(18) NOT NULL", CanBeNull=false)]
		public string RequisitionTypeName
		{
			get
			{
				return this._RequisitionTypeName;
			}
			set
			{
				if ((this._RequisitionTypeName != value))
				{
					this.OnRequisitionTypeNameChanging(value);
					this._RequisitionTypeName = value;
					this.OnRequisitionTypeNameChanged();
				}
			}
		}

		partial void OnCreated();
		partial void OnRequisitionTypeIDChanging(int value);
		partial void OnRequisitionTypeIDChanged();
		partial void OnRequisitionTypeNameChanging(string value);
		partial void OnRequisitionTypeNameChanged();
	}
}
