namespace RequisitionsManagement.Models.DAL
{
    using System;

    /// <summary>
    /// What the requisition screen's approver picking (RequisitionController PickApprover,
    /// getApprovers, setApproversSubmit) reads of an approval row. The step, order, user, hold and
    /// date are the row's own columns; the approver's desk, organisation, group and task fields and
    /// the row's Type belong to an approval model that no table here holds: they stay empty (0).
    /// </summary>
    public partial class RequisitionApprovals
    {
        public int Id { get { return ORD; } }
        public int Sequence { get { return eDM_List_Order; } }
        public string APPROVALCODE { get { return ApprovalsOrder.ToString(); } }
        public string UserName { get { return USERID; } }
        public int HOLD { get { return eDM_Approval_Hold; } }
        public DateTime LastUpdDATETIME { get { return eDM_Approval_Date; } }

        public int Type { get; set; }
        public string fDesk { get { return string.Empty; } }
        public string Location { get { return string.Empty; } }
        public string organization { get { return string.Empty; } }
        public string Unitbusiness { get { return string.Empty; } }
        public string E_SPROC_GROUPNAME { get { return string.Empty; } }
        public int updatecount { get; set; }
        public int SentInd { get; set; }
        public int RequesterInd { get; set; }
        public int APPROVALSYNCCODE { get; set; }
        public int TaskType { get; set; }
        public int TaskRef { get; set; }
        public string Label { get; set; }
        public int SkipFwd { get; set; }
        public int e_Approval_ProcessExceed { get; set; }
        public string EMPLID { get; set; }
        public int eDM_Approval_Action { get; set; }
        public int E_InfoSecAlertID { get; set; }
        public int E_SPROC_GROUPID { get; set; }
        public string ALTUSERID { get; set; }
    }
}
