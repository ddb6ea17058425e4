/*
 * Defines three row classes that LINQ to SQL fills from query results, one instance per returned
 * row. Each public property carries a ColumnAttribute that gives the SQL column type and names the
 * private field that holds the value. LINQ to SQL creates each object through its parameterless
 * constructor and then writes those fields directly for the columns it reads. The classes share no
 * state and call no other code. Each property setter replaces its field only when the new value
 * differs, and it runs no other logic.
 */
using System;
using System.Data.Linq.Mapping;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Row shape with sixteen mapped columns. Six of them (DOCDATE, TotalPrice, ORSUBTOT, DECPLCUR,
    /// Approved, Rejected) are value types, so they cannot hold a database null; every string
    /// column except CURNCYID is declared NOT NULL.
    /// </summary>
    public class eDM_sp_GetMySalesResult
    {
        /// <summary>
        /// Each private field below is named by the Storage setting of one ColumnAttribute, so LINQ
        /// to SQL reads and writes the field itself rather than going through the property
        /// accessors.
        /// </summary>
        private string _eDM_Sales_ID;

        private string _Requestor;

        private string _CMPNYNAM;

        private string _CUSTNMBR;

        private string _CSTPONBR;

        /// <summary>
        /// Until a row is loaded this holds DateTime.MinValue, the default for the struct.
        /// </summary>
        private System.DateTime _DOCDATE;

        private string _CURNCYID;

        /// <summary>
        /// TotalPrice and ORSUBTOT both start at 0 until a row is loaded.
        /// </summary>
        private decimal _TotalPrice;

        private decimal _ORSUBTOT;

        private int _DECPLCUR;

        private string _ATTCH;

        private string _CMNTS;

        /// <summary>
        /// Approved and Rejected are two independent bits, so nothing in this class ties one to the
        /// other; a row can carry any of the four combinations.
        /// </summary>
        private bool _Approved;

        private bool _Rejected;

        private string _ACTNUMST;

        private string _ACTDESCR;

        /// <summary>
        /// Kept public and parameterless so LINQ to SQL can create an empty instance before it
        /// assigns the mapped fields.
        /// </summary>
        public eDM_sp_GetMySalesResult()
        {
        }

        /// <summary>
        /// NVarChar(21) allows up to 21 Unicode characters. CanBeNull = false records that the
        /// column admits no null, but a caller can still assign null through the setter.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Sales_ID", DbType = "NVarChar(21) NOT NULL", CanBeNull = false)]
        public string eDM_Sales_ID
        {
            get
            {
                return this._eDM_Sales_ID;
            }
            set
            {
                // String inequality here compares contents, not references, so a new string equal
                // to the stored one is skipped; either way the field ends up equal to value.
                if ((this._eDM_Sales_ID != value))
                {
                    this._eDM_Sales_ID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Requestor", DbType = "NVarChar(15) NOT NULL", CanBeNull = false)]
        public string Requestor
        {
            get
            {
                return this._Requestor;
            }
            set
            {
                if ((this._Requestor != value))
                {
                    this._Requestor = value;
                }
            }
        }

        /// <summary>
        /// Char(65) is fixed width, and SQL Server pads shorter values with trailing spaces. For
        /// example, a stored 5-character value comes back as a 65-character string with 60 trailing
        /// spaces, so compare or display it after trimming.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CMPNYNAM", DbType = "Char(65) NOT NULL", CanBeNull = false)]
        public string CMPNYNAM
        {
            get
            {
                return this._CMPNYNAM;
            }
            set
            {
                if ((this._CMPNYNAM != value))
                {
                    this._CMPNYNAM = value;
                }
            }
        }

        /// <summary>
        /// Also fixed width: a value shorter than 15 characters is returned padded with spaces to
        /// 15.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CUSTNMBR", DbType = "Char(15) NOT NULL", CanBeNull = false)]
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
        /// Char(21) padding applies here as well, so every non-empty CSTPONBR read from the
        /// database is 21 characters long.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CSTPONBR", DbType = "Char(21) NOT NULL", CanBeNull = false)]
        public string CSTPONBR
        {
            get
            {
                return this._CSTPONBR;
            }
            set
            {
                if ((this._CSTPONBR != value))
                {
                    this._CSTPONBR = value;
                }
            }
        }

        /// <summary>
        /// NOT NULL matches the non-nullable DateTime property; a null in this column could not be
        /// stored in it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DOCDATE", DbType = "DateTime NOT NULL")]
        public System.DateTime DOCDATE
        {
            get
            {
                return this._DOCDATE;
            }
            set
            {
                if ((this._DOCDATE != value))
                {
                    this._DOCDATE = value;
                }
            }
        }

        /// <summary>
        /// Unlike the other strings, this column has no NOT NULL and no CanBeNull = false, so
        /// CURNCYID may come back as null and readers must allow for that.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CURNCYID", DbType = "NVarChar(15)")]
        public string CURNCYID
        {
            get
            {
                return this._CURNCYID;
            }
            set
            {
                if ((this._CURNCYID != value))
                {
                    this._CURNCYID = value;
                }
            }
        }

        /// <summary>
        /// Decimal(19,5) keeps up to 19 digits with 5 after the point, so at most 14 digits before
        /// it. For example, 12345678901234.56789 fits, while a value of 10^14 or more does not.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_TotalPrice", DbType = "Decimal(19,5) NOT NULL")]
        public decimal TotalPrice
        {
            get
            {
                return this._TotalPrice;
            }
            set
            {
                if ((this._TotalPrice != value))
                {
                    this._TotalPrice = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ORSUBTOT", DbType = "Decimal(19,5) NOT NULL")]
        public decimal ORSUBTOT
        {
            get
            {
                return this._ORSUBTOT;
            }
            set
            {
                if ((this._ORSUBTOT != value))
                {
                    this._ORSUBTOT = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL maps to a 32-bit int, so the value lies between -2147483648 and 2147483647;
        /// before loading it is 0.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DECPLCUR", DbType = "Int NOT NULL")]
        public int DECPLCUR
        {
            get
            {
                return this._DECPLCUR;
            }
            set
            {
                if ((this._DECPLCUR != value))
                {
                    this._DECPLCUR = value;
                }
            }
        }

        /// <summary>
        /// VarChar(1) holds at most one character, so ATTCH is either empty or a single character
        /// when read from the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ATTCH", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
        public string ATTCH
        {
            get
            {
                return this._ATTCH;
            }
            set
            {
                if ((this._ATTCH != value))
                {
                    this._ATTCH = value;
                }
            }
        }

        /// <summary>
        /// Same one-character limit as ATTCH.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CMNTS", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
        public string CMNTS
        {
            get
            {
                return this._CMNTS;
            }
            set
            {
                if ((this._CMNTS != value))
                {
                    this._CMNTS = value;
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL maps straight to bool: a stored 1 reads as true and 0 as false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Approved", DbType = "Bit NOT NULL")]
        public bool Approved
        {
            get
            {
                return this._Approved;
            }
            set
            {
                if ((this._Approved != value))
                {
                    this._Approved = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Rejected", DbType = "Bit NOT NULL")]
        public bool Rejected
        {
            get
            {
                return this._Rejected;
            }
            set
            {
                if ((this._Rejected != value))
                {
                    this._Rejected = value;
                }
            }
        }

        /// <summary>
        /// VarChar(129) caps ACTNUMST at 129 single-byte characters; being variable width, it is
        /// not padded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ACTNUMST", DbType = "VarChar(129) NOT NULL", CanBeNull = false)]
        public string ACTNUMST
        {
            get
            {
                return this._ACTNUMST;
            }
            set
            {
                if ((this._ACTNUMST != value))
                {
                    this._ACTNUMST = value;
                }
            }
        }

        /// <summary>
        /// VarChar(51), not padded, and declared NOT NULL like ACTNUMST.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ACTDESCR", DbType = "VarChar(51) NOT NULL", CanBeNull = false)]
        public string ACTDESCR
        {
            get
            {
                return this._ACTDESCR;
            }
            set
            {
                if ((this._ACTDESCR != value))
                {
                    this._ACTDESCR = value;
                }
            }
        }
    }

    /// <summary>
    /// Row shape with four mapped columns. Its three Char(15) or Char(31) string columns come back
    /// padded with trailing spaces to their full width.
    /// </summary>
    public class eDM_sp_GetSalesTerritoriesResult
    {
        private string _SALSTERR;

        private string _SLTERDSC;

        private string _SLPRSNID;

        /// <summary>
        /// Parameterless so LINQ to SQL can instantiate it before filling the fields.
        /// </summary>
        public eDM_sp_GetSalesTerritoriesResult()
        {
        }

        /// <summary>
        /// Char(15) NOT NULL: values are padded to 15 characters and are declared never null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SALSTERR", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string SALSTERR
        {
            get
            {
                return this._SALSTERR;
            }
            set
            {
                if ((this._SALSTERR != value))
                {
                    this._SALSTERR = value;
                }
            }
        }

        /// <summary>
        /// Wider than the other two string columns here: padded to 31 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SLTERDSC", DbType = "Char(31) NOT NULL", CanBeNull = false)]
        public string SLTERDSC
        {
            get
            {
                return this._SLTERDSC;
            }
            set
            {
                if ((this._SLTERDSC != value))
                {
                    this._SLTERDSC = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SLPRSNID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string SLPRSNID
        {
            get
            {
                return this._SLPRSNID;
            }
            set
            {
                if ((this._SLPRSNID != value))
                {
                    this._SLPRSNID = value;
                }
            }
        }
        
        /// <summary>
        /// Backing field for rec_id. It stays 0 until a row sets it, so a 0 here cannot be told
        /// apart from a stored 0.
        /// </summary>
        private int _rec_id;
        
        /// <summary>
        /// Int NOT NULL, so a database null cannot be stored in this int property.
        /// </summary>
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

    /// <summary>
    /// Row shape with sixteen mapped columns. Several names and types match eDM_sp_GetMySalesResult
    /// (eDM_Sales_ID, CMPNYNAM, DOCDATE, CURNCYID, ORSUBTOT, ATTCH, CMNTS, ACTNUMST, ACTDESCR), but
    /// the two classes share no base type, so a change to one column must be made in each class.
    /// </summary>
    public class eDM_sp_GetMyApprovedSalesResult
    {
        private string _eDM_Sales_ID;

        private string _INTERID;

        private string _CMPNYNAM;

        private string _USERID;

        private System.DateTime _DOCDATE;

        /// <summary>
        /// The only nullable value-type field in this file; it stays null when the column holds no
        /// value.
        /// </summary>
        private System.Nullable<System.DateTime> _IntegrationTimestamp;

        private string _SOPNUMBE;

        private string _CURNCYID;

        private decimal _SUBTOTAL;

        private decimal _ORSUBTOT;

        private string _CUSTNAME;

        private string _ATTCH;

        private string _CMNTS;

        private string _ACTNUMST;

        private string _ACTDESCR;

        private int _Status;

        /// <summary>
        /// Parameterless so LINQ to SQL can create the instance and then assign each mapped field.
        /// </summary>
        public eDM_sp_GetMyApprovedSalesResult()
        {
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_eDM_Sales_ID", DbType = "NVarChar(21) NOT NULL", CanBeNull = false)]
        public string eDM_Sales_ID
        {
            get
            {
                return this._eDM_Sales_ID;
            }
            set
            {
                if ((this._eDM_Sales_ID != value))
                {
                    this._eDM_Sales_ID = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(5) limits INTERID to five Unicode characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_INTERID", DbType = "NVarChar(5) NOT NULL", CanBeNull = false)]
        public string INTERID
        {
            get
            {
                return this._INTERID;
            }
            set
            {
                if ((this._INTERID != value))
                {
                    this._INTERID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CMPNYNAM", DbType = "Char(65) NOT NULL", CanBeNull = false)]
        public string CMPNYNAM
        {
            get
            {
                return this._CMPNYNAM;
            }
            set
            {
                if ((this._CMPNYNAM != value))
                {
                    this._CMPNYNAM = value;
                }
            }
        }

        /// <summary>
        /// NVarChar(15) NOT NULL, so USERID is up to 15 characters and declared never null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_USERID", DbType = "NVarChar(15) NOT NULL", CanBeNull = false)]
        public string USERID
        {
            get
            {
                return this._USERID;
            }
            set
            {
                if ((this._USERID != value))
                {
                    this._USERID = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_DOCDATE", DbType = "DateTime NOT NULL")]
        public System.DateTime DOCDATE
        {
            get
            {
                return this._DOCDATE;
            }
            set
            {
                if ((this._DOCDATE != value))
                {
                    this._DOCDATE = value;
                }
            }
        }

        /// <summary>
        /// DbType has no NOT NULL, matching the Nullable&lt;DateTime&gt; type: a database null
        /// reads as a value with HasValue false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_IntegrationTimestamp", DbType = "DateTime")]
        public System.Nullable<System.DateTime> IntegrationTimestamp
        {
            get
            {
                return this._IntegrationTimestamp;
            }
            set
            {
                // Lifted comparison on Nullable: null against null counts as equal and is skipped,
                // while null against a date counts as different and is assigned.
                if ((this._IntegrationTimestamp != value))
                {
                    this._IntegrationTimestamp = value;
                }
            }
        }

        /// <summary>
        /// VarChar(17) NOT NULL: up to 17 characters, not padded.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SOPNUMBE", DbType = "VarChar(17) NOT NULL", CanBeNull = false)]
        public string SOPNUMBE
        {
            get
            {
                return this._SOPNUMBE;
            }
            set
            {
                if ((this._SOPNUMBE != value))
                {
                    this._SOPNUMBE = value;
                }
            }
        }

        /// <summary>
        /// As in the first class, CURNCYID is the one string column here that may be null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CURNCYID", DbType = "NVarChar(15)")]
        public string CURNCYID
        {
            get
            {
                return this._CURNCYID;
            }
            set
            {
                if ((this._CURNCYID != value))
                {
                    this._CURNCYID = value;
                }
            }
        }

        /// <summary>
        /// Decimal(19,5), the same precision as ORSUBTOT, so both hold at most 14 digits before the
        /// point and 5 after.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_SUBTOTAL", DbType = "Decimal(19,5) NOT NULL")]
        public decimal SUBTOTAL
        {
            get
            {
                return this._SUBTOTAL;
            }
            set
            {
                if ((this._SUBTOTAL != value))
                {
                    this._SUBTOTAL = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ORSUBTOT", DbType = "Decimal(19,5) NOT NULL")]
        public decimal ORSUBTOT
        {
            get
            {
                return this._ORSUBTOT;
            }
            set
            {
                if ((this._ORSUBTOT != value))
                {
                    this._ORSUBTOT = value;
                }
            }
        }

        /// <summary>
        /// Char(65), so a CUSTNAME read from the database is padded with spaces to 65 characters.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CUSTNAME", DbType = "Char(65) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// At most one character, as in the first class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ATTCH", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
        public string ATTCH
        {
            get
            {
                return this._ATTCH;
            }
            set
            {
                if ((this._ATTCH != value))
                {
                    this._ATTCH = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_CMNTS", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
        public string CMNTS
        {
            get
            {
                return this._CMNTS;
            }
            set
            {
                if ((this._CMNTS != value))
                {
                    this._CMNTS = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ACTNUMST", DbType = "VarChar(129) NOT NULL", CanBeNull = false)]
        public string ACTNUMST
        {
            get
            {
                return this._ACTNUMST;
            }
            set
            {
                if ((this._ACTNUMST != value))
                {
                    this._ACTNUMST = value;
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_ACTDESCR", DbType = "VarChar(51) NOT NULL", CanBeNull = false)]
        public string ACTDESCR
        {
            get
            {
                return this._ACTDESCR;
            }
            set
            {
                if ((this._ACTDESCR != value))
                {
                    this._ACTDESCR = value;
                }
            }
        }

        /// <summary>
        /// A plain int with no range check or named values in this class; any 32-bit value read
        /// from the column is accepted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_Status", DbType = "Int NOT NULL")]
        public int Status
        {
            get
            {
                return this._Status;
            }
            set
            {
                if ((this._Status != value))
                {
                    this._Status = value;
                }
            }
        }
    }
}
