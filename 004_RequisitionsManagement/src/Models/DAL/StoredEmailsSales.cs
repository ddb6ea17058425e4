using System.Data.Linq.Mapping;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// A sales e-mail waiting to be sent, the sales counterpart of StoredEmailsReqs and
    /// StoredEmailsExps (the next table of their series): one row per approver user, sale and
    /// e-mail type, with the sale's owner and company to group the messages by.
    /// </summary>
    [Table(Name = "dbo.eDM00044")]
    public class StoredEmailsSales
    {
        [Column(DbType = "Char(15) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string eDM_User_ID { get; set; }

        [Column(DbType = "Char(21) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string eDM_Sales_ID { get; set; }

        [Column(DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string USERID { get; set; }

        [Column(DbType = "Char(5) NOT NULL", CanBeNull = false)]
        public string INTERID { get; set; }

        [Column(DbType = "Char(13) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string eDM_Email_Type { get; set; }
    }
}
