/*
 * Holds only string constants in five groups: auto-complete look-up types, module names, the fixed
 * values of the coding look-ups, search component names and the statuses a search can ask for.
 * Nothing here is computed. Each value is literal text, so changing one changes what any code
 * using the constant sends or matches.
 */
namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// The names the search page and the auto-complete look-ups send (type, module, search
    /// component, status) and the fixed values they pass on to the procedures.
    /// </summary>
    public static class ApplicationConstants
    {
        // auto-complete types (the page sends "Location", "LocationFilter" and "Evaluator" as such)
        public const string LOCATION_INPUT = "Location";
        public const string LOCATION_FILTER = "LocationFilter";
        public const string EVALUATOR = "Evaluator";
        public const string TAG = "Tag";
        public const string CODING_DIMENSION = "CodingDimension";
        /// <summary>
        /// Spelled with "or", unlike REQUESTER below; the two are distinct values and cannot stand
        /// in for each other.
        /// </summary>
        public const string REQUESTOR = "Requestor";
        /// <summary>
        /// REQUESTER, NAMEID, U_NAMEID and TP_1099 are the four names
        /// requisitionDimensions.GetSearchRequestDims turns into appSettings keys, e.g.
        /// "SearchRequestDimension.Requester"; renaming a value changes the key it reads.
        /// </summary>
        public const string REQUESTER = "Requester";
        public const string NAMEID = "NameID";
        public const string U_NAMEID = "UserNameID";
        public const string TP_1099 = "Type1099";
        public const string VENDOR_STATE = "VendorState";
        public const string TERRITORY = "Territory";
        public const string REQUIRES_1099 = "Requires1099";
        public const string INACTIVES = "Inactives";
        public const string U1099_TYPE = "U1099Type";
        public const string REQUESTED_POSITIONS = "RequestedPositions";
        public const string ASSIGNED_POSITIONS = "AssignedPositions";
        public const string SUBMITTED_BY = "SubmittedBy";
        public const string NEW_CODING_BLOCKS_NAMEID = "NewCodingBlocksNameID";

        // modules (hlocncode)
        public const string XPENSES = "Expenses";
        public const string PURCHASE = "Purchase";
        public const string PCARD = "PCard";

        // what the coding look-ups pass to eDM_sp_GetAACodesbyDim
        public const string NOT_ASSIGNED = "NA";
        public const string DEFAULT_DESCRIPTION = "Not assigned";
        public const string ALL_LOCATIONS = "%";
        /// <summary>
        /// A single non-ASCII character, so the source file's encoding must keep it intact for the
        /// value to stay the same.
        /// </summary>
        public const string DELETE_DIM_SEPARATOR = "§";

        // search components
        public const string APPROVER_INQ_SEARCH = "ApproverInquiry";
        public const string XPENSE_INQ_SEARCH = "ExpenseInquiry";
        public const string PURCHASE_INQ_SEARCH = "PurchaseInquiry";
        public const string XPENSE_NGN_SRH = "ExpenseReport";

        // the status a search asks for
        public const string OPEN_REQUEST = "Open";
        public const string APPROVED_REQUEST = "Approved";
        public const string DENIED_REQUEST = "Denied";
        public const string CLOSED_REQUEST = "Closed";
        /// <summary>
        /// The number in the constant's name is not part of the value, which is just "Fulfilled";
        /// the same holds for the other suffixed names below.
        /// </summary>
        public const string FULFILLED_REQUEST_3 = "Fulfilled";
        public const string AWAITING_FULFILLMENT_REQUEST = "AwaitingFulfillment";
        /// <summary>
        /// Its value "InProcess" is separate from ON_PROCESS_REQUEST's "OnProcess".
        /// </summary>
        public const string IN_PROCESSS_REQUEST = "InProcess";
        public const string COMPLETE_REQUEST = "Complete";
        public const string REVERSED_REQUEST = "Reversed";
        public const string REJECTED_REQUEST = "Rejected";
        public const string WATCHING_REQUEST_14 = "Watching";
        public const string NOT_APPROVED_REQUEST = "NotApproved";
        public const string ON_PROCESS_REQUEST = "OnProcess";
        public const string PAID_REQUEST = "Paid";
        public const string VOIDED_REQUEST = "Voided";
        public const string DELETED_REQUEST = "Deleted";
        /// <summary>
        /// OpenApproved and OpenDenied are single values of their own, not Open combined with
        /// Approved or Denied.
        /// </summary>
        public const string OPEN_APPROVED_REQUEST = "OpenApproved";
        public const string OPEN_DENIED_REQUEST = "OpenDenied";
        public const string AWAITING_REVIEW_21 = "AwaitingReview";
        public const string AWAITING_RECON_OR_RECONCILED_26 = "AwaitingReconOrReconciled";
        public const string RECONCILED_27 = "Reconciled";
        public const string AWAITING_RECON_OR_UNRECONCILED_28 = "AwaitingReconOrUnreconciled";
    }
}
