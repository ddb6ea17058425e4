/*
 * Carries one row with a single NextExpenseID string, which LINQ to SQL writes straight into
 * _NextExpenseID.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_UpdateExpenseUnapprovedResult
	{
		
		private string _NextExpenseID;
		
		public eDM_sp_UpdateExpenseUnapprovedResult()
		{
		}
		
		/// <summary>
		/// A nullable VarChar(21), so the value can be null or up to 21 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextExpenseID", DbType="VarChar(21)")]
		public string NextExpenseID
		{
			get
			{
				return this._NextExpenseID;
			}
			set
			{
				if ((this._NextExpenseID != value))
				{
					this._NextExpenseID = value;
				}
			}
		}
	}
}
