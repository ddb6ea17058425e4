namespace RequisitionsManagement.Models.DAL
{
	public partial class Requisition
	{
		/// <summary>
		/// Document types of a requisition (its DOCTYPE column) that the code tells apart.
		/// </summary>
		public enum EDM_DOC_TYPE
		{
			ESTIMATE = 1
		}
	}
}
