/*
 * Carries one row of a LINQ to SQL query result, which the mapper fills by writing the non-null
 * integer success column straight into _success.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_Delete_Stored_Emails_ExpsResult
	{
		
		private int _success;
		
		public eDM_Delete_Stored_Emails_ExpsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_success", DbType="Int NOT NULL")]
		public int success
		{
			get
			{
				return this._success;
			}
			set
			{
				if ((this._success != value))
				{
					this._success = value;
				}
			}
		}
	}
}
