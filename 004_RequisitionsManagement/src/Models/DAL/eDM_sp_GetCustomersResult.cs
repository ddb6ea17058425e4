/*
 * Holds one row of a customer result set as a plain data object that LINQ to SQL fills column by
 * column. Each public property is paired with a private field named in its ColumnAttribute Storage
 * setting, and the setters run only when application code assigns a value. No member calls another
 * and there is no shared state beyond the fields, so an instance can be created with the empty
 * constructor and populated in any order.
 */
namespace RequisitionsManagement.Models.DAL
{   
    /// <summary>
    /// Without a Table attribute the type is not mapped to a table, so nothing ties an instance
    /// back to a stored row and edits change only this object.
    /// </summary>
    public class eDM_sp_GetCustomersResult
    {      
        /// <summary>
        /// LINQ to SQL writes this field through the Storage setting on CUSTNMBR. It stays null
        /// until a row or a caller sets it.
        /// </summary>
        private string _CUSTNMBR;
        
        private string _CUSTNAME;
        
        private string _CUSTCLAS;
        
        private string _CNTCPRSN;
        
        /// <summary>
        /// _DUETYPE and _DUEDTDS are short because their columns are SmallInt NOT NULL. A short
        /// cannot hold null, so a fresh instance reads 0 for both until it is populated.
        /// </summary>
        private short _DUETYPE;
        
        private short _DUEDTDS;

        /// <summary>
        /// LINQ to SQL needs a public parameterless constructor to create the object before filling
        /// its fields. It sets nothing, so string fields start as null and numeric fields start as
        /// 0.
        /// </summary>
        public eDM_sp_GetCustomersResult()
        {
        }

        /// <summary>
        /// Char(15) is fixed length, so SQL Server returns values right-padded with spaces. A
        /// stored 'ABC' arrives as 'ABC' followed by 12 spaces, and an equality test against the
        /// unpadded 'ABC' is false unless one side is trimmed.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNMBR", DbType="Char(15) NOT NULL", CanBeNull=false)]
        public string CUSTNMBR
        {
            get
            {
                return this._CUSTNMBR;
            }
            set
            {
                // The inequality test compares string contents, not references, so assigning an
                // equal string leaves the field untouched. No change event is raised either way,
                // so skipping the assignment has no visible effect.
                if ((this._CUSTNMBR != value))
                {
                    this._CUSTNMBR = value;
                }
            }
        }
        
        /// <summary>
        /// CanBeNull=false only records that the column is NOT NULL. The C# type is still string,
        /// so code can assign null and this property does not guard against it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNAME", DbType="Char(65) NOT NULL", CanBeNull=false)]
        public string CUSTNAME
        {
            get
            {
                return this._CUSTNAME;
            }
            set
            {
                if ((this._CUSTNAME != value))
                {
                    this._CUSTNAME = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTCLAS", DbType="Char(15) NOT NULL", CanBeNull=false)]
        public string CUSTCLAS
        {
            get
            {
                return this._CUSTCLAS;
            }
            set
            {
                if ((this._CUSTCLAS != value))
                {
                    this._CUSTCLAS = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CNTCPRSN", DbType="Char(61) NOT NULL", CanBeNull=false)]
        public string CNTCPRSN
        {
            get
            {
                return this._CNTCPRSN;
            }
            set
            {
                if ((this._CNTCPRSN != value))
                {
                    this._CNTCPRSN = value;
                }
            }
        }
        
        /// <summary>
        /// A short holds -32768 to 32767, the same range as the SmallInt column, so no conversion
        /// or overflow check is needed between them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DUETYPE", DbType="SmallInt NOT NULL")]
        public short DUETYPE
        {
            get
            {
                return this._DUETYPE;
            }
            set
            {
                if ((this._DUETYPE != value))
                {
                    this._DUETYPE = value;
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DUEDTDS", DbType="SmallInt NOT NULL")]
        public short DUEDTDS
        {
            get
            {
                return this._DUEDTDS;
            }
            set
            {
                if ((this._DUEDTDS != value))
                {
                    this._DUEDTDS = value;
                }
            }
        }
        
        /// <summary>
        /// Fields from here on sit next to their properties rather than at the top, and their
        /// placement does not matter. The Storage string must match the field name exactly, or the
        /// mapping cannot find the field.
        /// </summary>
        private string _ADDRESS1;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS1", DbType="Char(61) NOT NULL", CanBeNull=false)]
        public string ADDRESS1
        {
            get
            {
                return this._ADDRESS1;
            }
            set
            {
                if ((this._ADDRESS1 != value))
                {
                    this._ADDRESS1 = value;
                }
            }
        }
        
        private string _ADDRESS2;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS2", DbType="Char(61) NOT NULL", CanBeNull=false)]
        public string ADDRESS2
        {
            get
            {
                return this._ADDRESS2;
            }
            set
            {
                if ((this._ADDRESS2 != value))
                {
                    this._ADDRESS2 = value;
                }
            }
        }
        
        private string _ADDRESS3;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS3", DbType="Char(61) NOT NULL", CanBeNull=false)]
        public string ADDRESS3
        {
            get
            {
                return this._ADDRESS3;
            }
            set
            {
                if ((this._ADDRESS3 != value))
                {
                    this._ADDRESS3 = value;
                }
            }
        }
        
        private string _ADDRESS4;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADDRESS4", DbType="Char(61) NOT NULL", CanBeNull=false)]
        public string ADDRESS4
        {
            get
            {
                return this._ADDRESS4;
            }
            set
            {
                if ((this._ADDRESS4 != value))
                {
                    this._ADDRESS4 = value;
                }
            }
        }
        
        private string _CITY;
        
        /// <summary>
        /// CITY is Char(35) while the address lines are Char(61), so each column carries a
        /// different amount of trailing padding. Joining these parts without trimming leaves long
        /// runs of spaces between them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CITY", DbType="Char(35) NOT NULL", CanBeNull=false)]
        public string CITY
        {
            get
            {
                return this._CITY;
            }
            set
            {
                if ((this._CITY != value))
                {
                    this._CITY = value;
                }
            }
        }
        
        private string _COUNTY;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COUNTY", DbType="Char(61) NOT NULL", CanBeNull=false)]
        public string COUNTY
        {
            get
            {
                return this._COUNTY;
            }
            set
            {
                if ((this._COUNTY != value))
                {
                    this._COUNTY = value;
                }
            }
        }
        
        private string _STATE;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_STATE", DbType="Char(29) NOT NULL", CanBeNull=false)]
        public string STATE
        {
            get
            {
                return this._STATE;
            }
            set
            {
                if ((this._STATE != value))
                {
                    this._STATE = value;
                }
            }
        }
        
        private string _ZIP;
        
        /// <summary>
        /// ZIP is Char(11), so a five-character value arrives with six trailing spaces and a length
        /// check reports 11.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ZIP", DbType="Char(11) NOT NULL", CanBeNull=false)]
        public string ZIP
        {
            get
            {
                return this._ZIP;
            }
            set
            {
                if ((this._ZIP != value))
                {
                    this._ZIP = value;
                }
            }
        }
        
        private string _COUNTRY;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_COUNTRY", DbType="Char(61) NOT NULL", CanBeNull=false)]
        public string COUNTRY
        {
            get
            {
                return this._COUNTRY;
            }
            set
            {
                if ((this._COUNTRY != value))
                {
                    this._COUNTRY = value;
                }
            }
        }
        
        private string _PHONE1;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PHONE1", DbType="Char(21) NOT NULL", CanBeNull=false)]
        public string PHONE1
        {
            get
            {
                return this._PHONE1;
            }
            set
            {
                if ((this._PHONE1 != value))
                {
                    this._PHONE1 = value;
                }
            }
        }
        
        private string _PYMTRMID;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PYMTRMID", DbType="Char(21) NOT NULL", CanBeNull=false)]
        public string PYMTRMID
        {
            get
            {
                return this._PYMTRMID;
            }
            set
            {
                if ((this._PYMTRMID != value))
                {
                    this._PYMTRMID = value;
                }
            }
        }
        
        private string _TERRITORY;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TERRITORY", DbType="Char(15) NOT NULL", CanBeNull=false)]
        public string TERRITORY
        {
            get
            {
                return this._TERRITORY;
            }
            set
            {
                if ((this._TERRITORY != value))
                {
                    this._TERRITORY = value;
                }
            }
        }
        
        /// <summary>
        /// _rec_id is the only Int column in this result. As a non-nullable int it reads 0 on a new
        /// instance, which cannot be told apart from a row whose value is 0.
        /// </summary>
        private int _rec_id;
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rec_id", DbType="Int NOT NULL")]
        public int rec_id
        {
            get
            {
                return this._rec_id;
            }
            set
            {
                if ((this._rec_id != value))
                {
                    this._rec_id = value;
                }
            }
        }
    }
}
