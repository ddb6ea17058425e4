namespace RequisitionsManagement.Models.DAL
{
    using System.Linq;

    /// <summary>
    /// What the requisition screen's line grid shows of a line beyond its columns.
    /// </summary>
    public partial class RequisitionLine
    {
        private eDM_sp_GetGLAccountsResult _ActInNumber;

        /// <summary>
        /// The line's account (ACTINDX) with its number and description, read once from the
        /// company's accounts (as CheckPreconditions reads the functional currency, through a unit
        /// of work of its own); an empty account when the line has none or it is not found.
        /// </summary>
        public eDM_sp_GetGLAccountsResult ActInNumber
        {
            get
            {
                if (_ActInNumber == null)
                {
                    if (ACTINDX != null && Requisition != null)
                        _ActInNumber = new UnitOfWork(null).GLAccountRepository.GetAccountDetails(Requisition.INTERID, ACTINDX.Value, string.Empty, 1);
                    if (_ActInNumber == null)
                        _ActInNumber = new eDM_sp_GetGLAccountsResult { ACTNUMST = string.Empty, ACTDESCR = string.Empty };
                }
                return _ActInNumber;
            }
        }

        /// <summary>The description of the line's account.</summary>
        public string AccountDescription
        {
            get { return (ActInNumber.ACTDESCR ?? string.Empty).Trim(); }
        }

        /// <summary>The text of the line's latest comment; empty when it has none.</summary>
        public string COMMNTID
        {
            get
            {
                var comment = RequisitionLineComments.OrderByDescending(c => c.CommentID).FirstOrDefault();
                return comment == null ? string.Empty : (comment.eDM_Req_Comment ?? string.Empty);
            }
        }

        /// <summary>1 when the line's item was picked from the item list (it has an item number), else 0.</summary>
        public int Lookup
        {
            get { return PackagesEdit(null) ? 1 : 0; }
        }

        /// <summary>
        /// Whether the line's account takes analysis codes; no file sets it, so it stays 0 (the
        /// screen asks the company through GetAAinstalled).
        /// </summary>
        public int AAInstalled { get; set; }

        /// <summary>Whether the line orders an item of the list (it has an item number).</summary>
        public bool PackagesEdit(string company)
        {
            return !string.IsNullOrWhiteSpace(ITEMNMBR);
        }

        /// <summary>The item number the line orders.</summary>
        public string PackagesFull(string company, int documentType)
        {
            return (ITEMNMBR ?? string.Empty).Trim();
        }
    }
}
