namespace RequisitionsManagement.Models.DAL
{
	/// <summary>
	/// The document types (RequisitionTypeID, a document's DOCTYPE) the screens compare with: type 1
	/// has no project on its lines (the sales screen clears it), type 2 is project based
	/// (RequisitionTypes.ProjectBased).
	/// </summary>
	public partial class RequisitionType
	{
		public const int ExpenseRequisition = 1;

		public const int ProjectRequisition = 2;
	}
}
