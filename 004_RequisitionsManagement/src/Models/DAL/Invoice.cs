/*
 * Maps each row of the view dbo.eDM0004_vw through LINQ to SQL to one Invoice object, with one
 * property for each view column. Each Column attribute names a private field as Storage. When a
 * query materializes a row, LINQ to SQL writes that field directly and does not call the setter,
 * so the setters matter only for code that builds or edits an Invoice itself. No column is marked
 * IsPrimaryKey, so a DataContext treats these objects as read-only query results. Amounts and the
 * exchange rate arrive as text, and the Char columns come back padded to their declared width.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Maintains row data for the view: eDM0004_vw
    /// </summary>
    [Table(Name = "dbo.eDM0004_vw")]
    public partial class Invoice
    {
        /// <summary>
        /// Document Number.
        /// </summary>
        private string _ID;

        /// <summary>
        /// Voucher / Document Number.
        /// </summary>
        private string _VCHRNMBR;

        /// <summary>
        /// Additional Document Number.
        /// </summary>
        private string _DOCNUMBR;

        /// <summary>
        /// Vendor ID.
        /// </summary>
        private string _VENDORID;

        /// <summary>
        /// Display Name used for Vendor ID.
        /// </summary>
        private string _VENDNAME;

        /// <summary>
        /// Formatted document amount.
        /// </summary>
        private string _DOCAMNT;

        /// <summary>
        /// Date of the document.
        /// </summary>
        private System.DateTime _DOCDATE;

        /// <summary>
        /// Due date of the document.
        /// </summary>
        private System.DateTime _DUEDATE;

        /// <summary>
        /// Main GL Account.
        /// </summary>
        private string _GL_Code;

        /// <summary>
        /// Backs GL_Desc, a VarChar(51) column without NOT NULL, so it may hold null after a query.
        /// </summary>
        private string _GL_Desc;

        /// <summary>
        /// PO match status.
        /// </summary>
        private string _MtchPO;

        /// <summary>
        /// A short description of the transaction.
        /// </summary>
        private string _TRXDSCRN;

        /// <summary>
        /// Purchase Order Number associated with the document.
        /// </summary>
        private string _PORDNMBR;

        /// <summary>
        /// Currency ID.
        /// </summary>
        private string _CURNCYID;

        /// <summary>
        /// Backs DocumentType, VarChar(16) NOT NULL: up to 16 characters with no padding, and never
        /// null when read.
        /// </summary>
        private string _DocumentType;
        /// <summary>
        /// VarChar(3), so at most three characters with no trailing spaces, unlike the Char-mapped
        /// fields.
        /// </summary>
        private string _INTERID;
        private string _Company;
        private string _USERID;
        private short _Status;
        /// <summary>
        /// Read as a byte from 0 to 255, not as a bool; the code gives no meaning to particular
        /// values.
        /// </summary>
        private byte _eDM_Image_Exists;
        private string _eDM_Document_Path;
        private int _SERIES;
        /// <summary>
        /// Nullable because the Int column lacks NOT NULL, so a row without a value yields null
        /// rather than zero.
        /// </summary>
        private Nullable<int> _CommentAdded;
        private string _EDMAPR;
        private string _EDMREJ;
        private string _eDM_List_ID;
        private short _eDM_List_Order;
        /// <summary>
        /// Decimal(19,5) holds up to 19 digits with 5 after the point, and a C# decimal stores it
        /// exactly.
        /// </summary>
        private decimal _NOTEINDX;
        private string _eDM_AppName;
        private string _BACHNUMB;
        /// <summary>
        /// Like _DOCAMNT, this is a nullable VarChar(12) holding the amount as text, so numeric use
        /// needs parsing first.
        /// </summary>
        private string _ORIGAMT;
        /// <summary>
        /// Backs XCHGRATE, a nullable VarChar(20) that keeps the rate as text rather than as a
        /// number.
        /// </summary>
        private string _XCHGRATE;
        /// <summary>
        /// Non-nullable DateTime, so an Invoice created with new holds DateTime.MinValue here until
        /// a value is set.
        /// </summary>
        private System.DateTime _Approval_Date;

        private short _eDM_List_Type_DDL;

        private System.DateTime _eDM_Received_Date;

        /// <summary>
        /// Leaves every field at its default: null strings, zero numbers and DateTime.MinValue.
        /// LINQ to SQL needs this parameterless constructor to create an instance before it fills
        /// the Storage fields.
        /// </summary>
        public Invoice()
        {
        }

        /// <summary>
        /// VarChar(25) without NOT NULL, so ID may be null. Despite its name, LINQ to SQL does not
        /// treat it as a key.
        /// </summary>
        [Column(Storage = "_ID", DbType = "VarChar(25)")]
        public string ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                // String != compares contents, so assigning an equal string keeps the existing
                // reference. This class raises no change events, so the check has no other effect.
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        /// <summary>
        /// Char(21) NOT NULL: SQL Server pads shorter values with spaces, so a stored "V100" reads
        /// back as "V100" followed by 17 spaces. Trim the value before comparing or displaying it.
        /// </summary>
        [Column(Storage = "_VCHRNMBR", DbType = "Char(21) NOT NULL", CanBeNull = false)]
        public string VCHRNMBR
        {
            get
            {
                return this._VCHRNMBR;
            }
            set
            {
                if ((this._VCHRNMBR != value))
                {
                    this._VCHRNMBR = value;
                }
            }
        }

        [Column(Storage = "_DOCNUMBR", DbType = "Char(21) NOT NULL", CanBeNull = false)]
        public string DOCNUMBR
        {
            get
            {
                return this._DOCNUMBR;
            }
            set
            {
                if ((this._DOCNUMBR != value))
                {
                    this._DOCNUMBR = value;
                }
            }
        }

        /// <summary>
        /// Char(15) NOT NULL, so IDs are space-padded to 15 characters, like VCHRNMBR.
        /// </summary>
        [Column(Storage = "_VENDORID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string VENDORID
        {
            get
            {
                return this._VENDORID;
            }
            set
            {
                if ((this._VENDORID != value))
                {
                    this._VENDORID = value;
                }
            }
        }

        /// <summary>
        /// Char(65) pads names to 65 characters, while Company uses VarChar(65) and is not padded.
        /// </summary>
        [Column(Storage = "_VENDNAME", DbType = "Char(65) NOT NULL", CanBeNull = false)]
        public string VENDNAME
        {
            get
            {
                return this._VENDNAME;
            }
            set
            {
                if ((this._VENDNAME != value))
                {
                    this._VENDNAME = value;
                }
            }
        }

        /// <summary>
        /// Nullable VarChar(12) holding already formatted text. As strings, "100.00" sorts before
        /// "9.00", so parse the value for arithmetic or numeric order.
        /// </summary>
        [Column(Storage = "_DOCAMNT", DbType = "VarChar(12)")]
        public string DOCAMNT
        {
            get
            {
                return this._DOCAMNT;
            }
            set
            {
                if ((this._DOCAMNT != value))
                {
                    this._DOCAMNT = value;
                }
            }
        }

        /// <summary>
        /// Non-nullable because the column is NOT NULL, so a materialized row always carries a date
        /// here.
        /// </summary>
        [Column(Storage = "_DOCDATE", DbType = "DateTime NOT NULL")]
        public System.DateTime DOCDATE
        {
            get
            {
                return this._DOCDATE;
            }
            set
            {
                // DateTime != compares ticks only, so the same ticks with a different Kind count
                // as equal and the value is not reassigned.
                if ((this._DOCDATE != value))
                {
                    this._DOCDATE = value;
                }
            }
        }

        [Column(Storage = "_DUEDATE", DbType = "DateTime NOT NULL")]
        public System.DateTime DUEDATE
        {
            get
            {
                return this._DUEDATE;
            }
            set
            {
                if ((this._DUEDATE != value))
                {
                    this._DUEDATE = value;
                }
            }
        }

        /// <summary>
        /// VarChar(129) without NOT NULL: up to 129 characters, and it may be null.
        /// </summary>
        [Column(Storage = "_GL_Code", DbType = "VarChar(129)")]
        public string GL_Code
        {
            get
            {
                return this._GL_Code;
            }
            set
            {
                if ((this._GL_Code != value))
                {
                    this._GL_Code = value;
                }
            }
        }

        [Column(Storage = "_GL_Desc", DbType = "VarChar(51)")]
        public string GL_Desc
        {
            get
            {
                return this._GL_Desc;
            }
            set
            {
                if ((this._GL_Desc != value))
                {
                    this._GL_Desc = value;
                }
            }
        }

        /// <summary>
        /// VarChar(1) NOT NULL holds one character as a string, not as a char or bool.
        /// </summary>
        [Column(Storage = "_MtchPO", DbType = "VarChar(1) NOT NULL", CanBeNull = false)]
        public string MtchPO
        {
            get
            {
                return this._MtchPO;
            }
            set
            {
                if ((this._MtchPO != value))
                {
                    this._MtchPO = value;
                }
            }
        }

        /// <summary>
        /// VarChar(31) NOT NULL: not space-padded, unlike the Char columns around it.
        /// </summary>
        [Column(Storage = "_TRXDSCRN", DbType = "VarChar(31) NOT NULL", CanBeNull = false)]
        public string TRXDSCRN
        {
            get
            {
                return this._TRXDSCRN;
            }
            set
            {
                if ((this._TRXDSCRN != value))
                {
                    this._TRXDSCRN = value;
                }
            }
        }

        /// <summary>
        /// Char(21) NOT NULL, so this is never null. An empty stored value reads back as 21 spaces,
        /// so test for blank after trimming rather than testing for null.
        /// </summary>
        [Column(Storage = "_PORDNMBR", DbType = "Char(21) NOT NULL", CanBeNull = false)]
        public string PORDNMBR
        {
            get
            {
                return this._PORDNMBR;
            }
            set
            {
                if ((this._PORDNMBR != value))
                {
                    this._PORDNMBR = value;
                }
            }
        }

        /// <summary>
        /// Char(15), so currency IDs come back padded with spaces to 15 characters.
        /// </summary>
        [Column(Storage = "_CURNCYID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_DocumentType", DbType = "VarChar(16) NOT NULL", CanBeNull = false)]
        public string DocumentType
        {
            get
            {
                return this._DocumentType;
            }
            set
            {
                if ((this._DocumentType != value))
                {
                    this._DocumentType = value;
                }
            }
        }

        /// <summary>
        /// VarChar(3) here, while InvoiceUserSetup maps INTERID as Char(5), so matching the two
        /// needs trimming.
        /// </summary>
        [Column(Storage = "_INTERID", DbType = "VarChar(3) NOT NULL", CanBeNull = false)]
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

        [Column(Storage = "_Company", DbType = "VarChar(65) NOT NULL", CanBeNull = false)]
        public string Company
        {
            get
            {
                return this._Company;
            }
            set
            {
                if ((this._Company != value))
                {
                    this._Company = value;
                }
            }
        }

        /// <summary>
        /// Char(15) NOT NULL, so user IDs are padded to 15 characters when read.
        /// </summary>
        [Column(Storage = "_USERID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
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

        /// <summary>
        /// SmallInt maps to short, with values from -32768 to 32767.
        /// </summary>
        [Column(Storage = "_Status", DbType = "SmallInt NOT NULL")]
        public short Status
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

        [Column(Storage = "_eDM_Image_Exists", DbType = "TinyInt NOT NULL")]
        public byte eDM_Image_Exists
        {
            get
            {
                return this._eDM_Image_Exists;
            }
            set
            {
                if ((this._eDM_Image_Exists != value))
                {
                    this._eDM_Image_Exists = value;
                }
            }
        }

        /// <summary>
        /// Char(255) NOT NULL, so every path read is padded with spaces to 255 characters. Trim it
        /// before using it as a path.
        /// </summary>
        [Column(Storage = "_eDM_Document_Path", DbType = "Char(255) NOT NULL", CanBeNull = false)]
        public string eDM_Document_Path
        {
            get
            {
                return this._eDM_Document_Path;
            }
            set
            {
                if ((this._eDM_Document_Path != value))
                {
                    this._eDM_Document_Path = value;
                }
            }
        }

        /// <summary>
        /// Int NOT NULL maps to a plain int, which defaults to 0 on a new Invoice.
        /// </summary>
        [Column(Storage = "_SERIES", DbType = "Int NOT NULL")]
        public int SERIES
        {
            get
            {
                return this._SERIES;
            }
            set
            {
                if ((this._SERIES != value))
                {
                    this._SERIES = value;
                }
            }
        }

        /// <summary>
        /// Nullable&lt;int&gt; != is lifted: null against 0 counts as different and null against
        /// null as equal, so setting null twice assigns only once.
        /// </summary>
        [Column(Storage = "_CommentAdded", DbType = "Int")]
        public Nullable<int> CommentAdded
        {
            get
            {
                return this._CommentAdded;
            }
            set
            {
                if ((this._CommentAdded != value))
                {
                    this._CommentAdded = value;
                }
            }
        }

        /// <summary>
        /// Char(7) NOT NULL, so values shorter than seven characters come back space-padded.
        /// </summary>
        [Column(Storage = "_EDMAPR", DbType = "Char(7) NOT NULL", CanBeNull = false)]
        public string EDMAPR
        {
            get
            {
                return this._EDMAPR;
            }
            set
            {
                if ((this._EDMAPR != value))
                {
                    this._EDMAPR = value;
                }
            }
        }

        /// <summary>
        /// Same Char(7) padding as EDMAPR.
        /// </summary>
        [Column(Storage = "_EDMREJ", DbType = "Char(7) NOT NULL", CanBeNull = false)]
        public string EDMREJ
        {
            get
            {
                return this._EDMREJ;
            }
            set
            {
                if ((this._EDMREJ != value))
                {
                    this._EDMREJ = value;
                }
            }
        }

        /// <summary>
        /// Char(15) NOT NULL, padded to 15 characters like the other ID-style Char columns.
        /// </summary>
        [Column(Storage = "_eDM_List_ID", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string eDM_List_ID
        {
            get
            {
                return this._eDM_List_ID;
            }
            set
            {
                if ((this._eDM_List_ID != value))
                {
                    this._eDM_List_ID = value;
                }
            }
        }

        /// <summary>
        /// SmallInt maps to short, so the order value ranges from -32768 to 32767.
        /// </summary>
        [Column(Storage = "_eDM_List_Order", DbType = "SmallInt NOT NULL")]
        public short eDM_List_Order
        {
            get
            {
                return this._eDM_List_Order;
            }
            set
            {
                if ((this._eDM_List_Order != value))
                {
                    this._eDM_List_Order = value;
                }
            }
        }

        [Column(Storage = "_NOTEINDX", DbType = "Decimal(19,5) NOT NULL")]
        public decimal NOTEINDX
        {
            get
            {
                return this._NOTEINDX;
            }
            set
            {
                // Decimal != compares numeric value, so 1.0m and 1.00m count as equal and the
                // field keeps its old scale.
                if ((this._NOTEINDX != value))
                {
                    this._NOTEINDX = value;
                }
            }
        }

        /// <summary>
        /// Char(21) NOT NULL, padded to 21 characters when read.
        /// </summary>
        [Column(Storage = "_eDM_AppName", DbType = "Char(21) NOT NULL", CanBeNull = false)]
        public string eDM_AppName
        {
            get
            {
                return this._eDM_AppName;
            }
            set
            {
                if ((this._eDM_AppName != value))
                {
                    this._eDM_AppName = value;
                }
            }
        }

        /// <summary>
        /// Char(15) NOT NULL, padded to 15 characters when read.
        /// </summary>
        [Column(Storage = "_BACHNUMB", DbType = "Char(15) NOT NULL", CanBeNull = false)]
        public string BACHNUMB
        {
            get
            {
                return this._BACHNUMB;
            }
            set
            {
                if ((this._BACHNUMB != value))
                {
                    this._BACHNUMB = value;
                }
            }
        }

        [Column(Storage = "_ORIGAMT", DbType = "VarChar(12)")]
        public string ORIGAMT
        {
            get
            {
                return this._ORIGAMT;
            }
            set
            {
                if ((this._ORIGAMT != value))
                {
                    this._ORIGAMT = value;
                }
            }
        }

        /// <summary>
        /// VarChar(20) text, so 20 characters is the limit on the formatted rate.
        /// </summary>
        [Column(Storage = "_XCHGRATE", DbType = "VarChar(20)")]
        public string XCHGRATE
        {
            get
            {
                return this._XCHGRATE;
            }
            set
            {
                if ((this._XCHGRATE != value))
                {
                    this._XCHGRATE = value;
                }
            }
        }

        /// <summary>
        /// Non-nullable DateTime, so the view must supply a date for every row; null cannot express
        /// an absent value here.
        /// </summary>
        [Column(Storage = "_Approval_Date", DbType = "DateTime NOT NULL")]
        public System.DateTime Approval_Date
        {
            get
            {
                return this._Approval_Date;
            }
            set
            {
                if ((this._Approval_Date != value))
                {
                    this._Approval_Date = value;
                }
            }
        }

        /// <summary>
        /// SmallInt maps to short; the code attaches no meaning to particular values.
        /// </summary>
        [Column(Storage = "_eDM_List_Type_DDL", DbType = "SmallInt NOT NULL")]
        public short eDM_List_Type_DDL
        {
            get
            {
                return this._eDM_List_Type_DDL;
            }
            set
            {
                if ((this._eDM_List_Type_DDL != value))
                {
                    this._eDM_List_Type_DDL = value;
                }
            }
        }

        /// <summary>
        /// DateTime NOT NULL, so like DOCDATE this is always present on materialized rows.
        /// </summary>
        [Column(Storage = "_eDM_Received_Date", DbType = "DateTime NOT NULL")]
        public System.DateTime eDM_Received_Date
        {
            get
            {
                return this._eDM_Received_Date;
            }
            set
            {
                if ((this._eDM_Received_Date != value))
                {
                    this._eDM_Received_Date = value;
                }
            }
        }
    }
}
