namespace RequisitionsManagement.Models.DAL
{   
    /// <summary>
    /// One row of the customer lookup procedure; every column is NOT NULL.
    /// </summary>
    public class eDM_sp_GetCustomersResult
    {      
        private string _CUSTNMBR;
        
        private string _CUSTNAME;
        
        private string _CUSTCLAS;
        
        private string _CNTCPRSN;
        
        private short _DUETYPE;
        
        private short _DUEDTDS;

        public eDM_sp_GetCustomersResult()
        {
        }

        /// <summary>
        /// Char(15) is fixed width, so values arrive padded with trailing spaces; comparisons
        /// against NVarChar(15) CUSTNMBR values on expense rows may need trimming.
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
                if ((this._CUSTNMBR != value))
                {
                    this._CUSTNMBR = value;
                }
            }
        }
        
        /// <summary>
        /// Fixed-width Char(65), so names come back right-padded to 65 characters.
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
        /// Short codes passed through as returned; this class attaches no meaning to their values.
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
    }
}
