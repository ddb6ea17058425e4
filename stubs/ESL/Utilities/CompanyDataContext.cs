// Stand-in for the maker's ESL library: the LINQ to SQL data context of a company database, with
// the two tables its callers read (the ERP's object properties SY90000, and eDM_Get_POforEASY,
// the EASY company of each purchase order).
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace ESL.Utilities
{
    public class CompanyDataContext : DataContext
    {
        public CompanyDataContext(string connection)
            : base(connection)
        {
        }

        public Table<SY90000> SY90000s
        {
            get { return GetTable<SY90000>(); }
        }

        public Table<eDM_Get_POforEASY> eDM_Get_POforEASies
        {
            get { return GetTable<eDM_Get_POforEASY>(); }
        }
    }

    [Table(Name = "dbo.SY90000")]
    public class SY90000
    {
        [Column(DbType = "Char(51) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string ObjectType { get; set; }

        [Column(DbType = "Char(201) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string ObjectID { get; set; }

        [Column(DbType = "Char(51) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string PropertyName { get; set; }

        [Column(DbType = "Char(133) NOT NULL", CanBeNull = false)]
        public string PropertyValue { get; set; }
    }

    [Table(Name = "dbo.eDM_Get_POforEASY")]
    public class eDM_Get_POforEASY
    {
        [Column(DbType = "Char(21) NOT NULL", CanBeNull = false, IsPrimaryKey = true)]
        public string GP_No { get; set; }

        [Column(DbType = "Char(31)")]
        public string eDM_Company_EASY { get; set; }
    }
}
