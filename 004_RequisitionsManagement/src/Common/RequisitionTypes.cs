namespace RequisitionsManagement
{
    /// <summary>
    /// Document types of requisitions and expenses (eDMRequisitionTypes.RequisitionTypeID, the
    /// documents' DOCTYPE): a project-based document's lines carry a project and cost category.
    /// </summary>
    public enum RequisitionTypes
    {
        ProjectBased = 2
    }
}
