/*
 * Exercises the requisition procedures through the requisitions unit of work. The tests cover
 * numbering and inserting a requisition with one line, submitting it to the creator's approval
 * list, approving it step by step and posting it. They also cover the errors for a creator with no
 * list and for a second submit. Each block opens and disposes its own unit of work, so every step
 * reads the database as the previous step left it.
 */
using System;
using System.Linq;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using ValriTix.Shared;
using Xunit;

namespace Procedures.Tests
{
    /// <summary>
    /// The requisition procedures' stand-ins through the requisitions unit of work: numbering,
    /// submitting by the approval list, approving step by step, posting as purchase orders.
    /// </summary>
    [Collection("stand-in")]
    public class RequisitionProcedureTests
    {
        private readonly SqlServerStandIn _server;

        public RequisitionProcedureTests(Database database)
        {
            _server = database.Server;
        }

        private static IUnitOfWork Resolve()
        {
            return Database.Resolve<IUnitOfWork>();
        }

        /// <summary>
        /// The header comes from CreateInstance and the line links back to it through Requisition,
        /// so one Save stores both. 10 units at 2.5 give the 25 written to OREXTCST and EXTDCOST.
        /// </summary>
        private static string NewRequisition(string user, string vendor)
        {
            using (var unitOfWork = Resolve())
            {
                var id = unitOfWork.RequisitionRepository.GetNextID(user).Trim();
                var requisition = unitOfWork.RequisitionRepository.CreateInstance();
                requisition.eDM_Requisition_ID = id;
                requisition.DOCTYPE = 1;
                requisition.DOCDATE = new DateTime(2024, 5, 2);
                requisition.CURNCYID = "Z-US$";
                requisition.INTERID = "TWO";
                requisition.USERID = user;
                unitOfWork.RequisitionRepository.Insert(requisition);
                var line = new RequisitionLine
                {
                    ORD = 1, ITEMNMBR = "PAPER", ITEMDESC = "A4 paper", VENDORID = vendor, CURNCYID = "Z-US$",
                    QUANTITY = 10m, UNITCOST = 2.5m, OREXTCST = 25m, EXTDCOST = 25m, DPCurrency = 2,
                    PACOSTCATID = string.Empty, PAPROJNUMBER = string.Empty, Requisition = requisition
                };
                unitOfWork.RequisitionLineRepository.Insert(line);
                unitOfWork.Save();
                return id;
            }
        }

        [Fact]
        public void A_requisition_goes_up_its_approval_list_and_into_purchasing()
        {
            // List BUY runs RQ1, MGR1, DIR1. After RQ1 submits, only MGR1, the step after the
            // requester, has it pending.
            _server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES " +
                "('BUY', 1, 'RQ1', 1), ('BUY', 2, 'MGR1', 2), ('BUY', 3, 'DIR1', 3)");
            string id = NewRequisition("RQ1", "PAPERCO");
            // The repository's numbering gives REQ followed by exactly ten digits.
            Assert.Matches("^REQ[0-9]{10}$", id);

            using (var unitOfWork = Resolve())
            {
                unitOfWork.RequisitionRepository.Submit(id);
                Assert.Equal(new[] { id }, unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions("MGR1").Select(r => r.eDM_Requisition_ID.Trim()).ToArray());
                Assert.Empty(unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions("DIR1"));
            }

            // the manager's approval goes to the director (message 1), the director's back to the requester (3)
            foreach (var step in new[] { Tuple.Create("MGR1", 1, "DIR1"), Tuple.Create("DIR1", 3, "RQ1") })
            {
                // Each approver's row in eDM10402 is ticked directly before that approver's
                // SubmitApprovals. MGR1's run yields message 1 to DIR1, and DIR1's run yields
                // message 3 back to RQ1.
                _server.Execute("UPDATE [dbo].[eDM10402] SET [Approved] = 1 WHERE [eDM_Requisition_ID] = @p0 AND [USERID] = @p1", id, step.Item1);
                using (var unitOfWork = Resolve())
                {
                    var note = unitOfWork.RequisitionApprovalsRepository.SubmitApprovals(step.Item1).Single();
                    Assert.Equal(step.Item2, note.MessageType);
                    Assert.Equal(step.Item3, note.NotificationTo.Trim());
                }
            }

            using (var unitOfWork = Resolve())
            {
                // After the director's step the requisition is ready for RQ1. Posting returns no
                // errors and links it to a PO number. GetApprovers reports Item3 true for both
                // approvers.
                Assert.Single(unitOfWork.RequisitionApprovalsRepository.GetReadyForGPRequisitions("RQ1"));
                Assert.Empty(unitOfWork.RequisitionApprovalsRepository.PushRequisitionToGP(id).ToList());
                var order = unitOfWork.RequisitionRepository.GetPOLinks().Single(l => l.eDM_Requisition_ID.Trim() == id);
                Assert.StartsWith("PO", order.PONUMBER);
                Assert.Equal(new[] { true, true }, unitOfWork.RequisitionApprovalsRepository.GetApprovers(id).Select(a => a.Item3).ToArray());
            }
        }

        [Fact]
        public void Submitting_without_an_approval_list_or_twice_is_refused_with_the_procedures_message()
        {
            // NOLIST is on no list yet, so Submit throws with the procedure's "No approval list"
            // text.
            string id = NewRequisition("NOLIST", "PAPERCO");
            using (var unitOfWork = Resolve())
            {
                var error = Assert.Throws<ValriTixException>(() => unitOfWork.RequisitionRepository.Submit(id));
                Assert.Contains("No approval list", error.Message);
            }

            // Once NOLIST heads list TOP, Submit succeeds and sets Status 2. Submitting again
            // throws with "submitted already".
            _server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('TOP', 1, 'NOLIST', 1)");
            using (var unitOfWork = Resolve())
            {
                unitOfWork.RequisitionRepository.Submit(id);
                Assert.Equal(2, unitOfWork.RequisitionRepository.GetByID(id).Status);
                var error = Assert.Throws<ValriTixException>(() => unitOfWork.RequisitionRepository.Submit(id));
                Assert.Contains("submitted already", error.Message);
            }
        }
    }
}
