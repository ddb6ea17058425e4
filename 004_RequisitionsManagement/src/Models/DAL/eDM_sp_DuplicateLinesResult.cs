/*
 * Carries one result row holding only the duplicatelines integer, which LINQ to SQL copies into
 * _duplicatelines through the Storage setting.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_DuplicateLinesResult
	{
		
		private int _duplicatelines;
		
		public eDM_sp_DuplicateLinesResult()
		{
		}
		
		/// <summary>
		/// Int NOT NULL, so every mapped row supplies a number; a fresh instance holds 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_duplicatelines", DbType="Int NOT NULL")]
		public int duplicatelines
		{
			get
			{
				return this._duplicatelines;
			}
			set
			{
				if ((this._duplicatelines != value))
				{
					this._duplicatelines = value;
				}
			}
		}
	}
}
