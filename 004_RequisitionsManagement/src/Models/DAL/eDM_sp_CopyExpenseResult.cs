/*
 * Carries one result row whose single NextExpenseID string LINQ to SQL writes directly into the
 * private field named by Storage.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_CopyExpenseResult
	{
		
		private string _NextExpenseID;
		
		public eDM_sp_CopyExpenseResult()
		{
		}
		
		/// <summary>
		/// The column lacks NOT NULL, so the value can be null or hold up to 21 characters.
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
