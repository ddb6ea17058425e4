#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;

	/// <summary>
	/// One object per row of dbo.eDM_Combined_Approvals. No column is marked IsPrimaryKey, so LINQ
	/// to SQL can read rows through this type but refuses to insert, update or delete them through
	/// its table. Properties carry no Name, so each maps to a column with exactly the property's
	/// name.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_Combined_Approvals")]
	public class eDM_Combined_Approval
	{
		
		private string _DOCNUMBR;
		
		private string _VCHRNMBR;
		
		private string _eDM_AppName;
		
		private string _VENDORID;
		
		private string _DOCAMNT;
		
		private string _ORIGAMTSTR;
		
		private string _ORIGAMT;
		
		private string _XCHGRATE;
		
		private string _eDOCDATE;
		
		private string _eDUEDATE;
		
		/// <summary>
		/// A non-nullable DateTime that stays at DateTime.MinValue until a row or caller sets it.
		/// That value lies before 1753-01-01, the earliest SQL Server datetime, so it cannot be
		/// written back to such a column as is.
		/// </summary>
		private System.DateTime _Approval_Date;
		
		private string _PORDNMBR;
		
		private short _eDMBrSort;
		
		private string _EDMAPR;
		
		private string _EDMREJ;
		
		private string _CURNCYID;
		
		private string _CurSymbol;
		
		private short _Status;
		
		private byte _eDM_Approval_Hold;
		
		private string _USERID;
		
		private int _DEX_ROW_ID;
		
		private int _SERIES;
		
		private string _eDM_List_ID;
		
		private short _eDM_List_Order;
		
		private System.DateTime _DOCDATE;
		
		private System.DateTime _DUEDATE;
		
		private string _VENDNAME;
		
		private string _DocumentType;
		
		private string _eDM_Document_Path;
		
		private string _Link;
		
		private int _FSLink;
		
		private byte _eDM_Image_Exists;
		
		private string _TRXDSCRN;
		
		/// <summary>
		/// The only nullable value-type field in this class, matching the one SmallInt column that
		/// allows NULL.
		/// </summary>
		private System.Nullable<short> _eDM_Message_Sent;
		
		private decimal _NOTEINDX;
		
		private short _eDM_List_Type_DDL;
		
		private string _GL_Code;
		
		private string _GL_Desc;
		
		private string _DistRef;
		
		private string _BACHNUMB;
		
		private string _BCHSOURC;
		
		private System.DateTime _eDM_Received_Date;
		
		/// <summary>
		/// Leaves every field at its type default. Strings start as null even where the column is
		/// NOT NULL, numbers start at zero and DateTimes at DateTime.MinValue, until LINQ to SQL or
		/// a caller fills them.
		/// </summary>
		public eDM_Combined_Approval()
		{
		}
		
		/// <summary>
		/// Char(21) is fixed-length, so SQL Server pads stored values with trailing spaces. For
		/// example, "INV100" reads back as "INV100" followed by 15 spaces, so trim before comparing
		/// or displaying.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCNUMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string DOCNUMBR
		{
			get
			{
				return this._DOCNUMBR;
			}
			// Every setter in this file follows this shape: it compares, then assigns only on a
			// change, and raises no change notification. Setting the same value again does
			// nothing, and no other object is told about changes.
			set
			{
				if ((this._DOCNUMBR != value))
				{
					this._DOCNUMBR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VCHRNMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_AppName", DbType="Char(21) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDORID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
		/// The amount comes as text of at most 12 characters and may be null. Callers must parse
		/// it, and any ordering on this column compares text, so "9.00" sorts after "10.00".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCAMNT", DbType="VarChar(12)")]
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
		/// A second text form of the original amount, up to 18 characters wide against ORIGAMT's
		/// 12, so the two need not hold identical strings.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORIGAMTSTR", DbType="VarChar(18)")]
		public string ORIGAMTSTR
		{
			get
			{
				return this._ORIGAMTSTR;
			}
			set
			{
				if ((this._ORIGAMTSTR != value))
				{
					this._ORIGAMTSTR = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORIGAMT", DbType="VarChar(12)")]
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
		/// The exchange rate is text up to 20 characters. It may be null, since CanBeNull is not
		/// set and the type is a reference type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XCHGRATE", DbType="VarChar(20)")]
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
		/// A Char(10) text date that sits beside the DateTime DOCDATE. A value shorter than 10
		/// characters comes back padded with spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDOCDATE", DbType="Char(10)")]
		public string eDOCDATE
		{
			get
			{
				return this._eDOCDATE;
			}
			set
			{
				if ((this._eDOCDATE != value))
				{
					this._eDOCDATE = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(10), unlike eDOCDATE's Char(10), so values come back without trailing padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDUEDATE", DbType="VarChar(10)")]
		public string eDUEDATE
		{
			get
			{
				return this._eDUEDATE;
			}
			set
			{
				if ((this._eDUEDATE != value))
				{
					this._eDUEDATE = value;
				}
			}
		}
		
		/// <summary>
		/// DateTime is a value type, so a NULL here could not be materialized. The NOT NULL column
		/// type keeps that from arising.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Approval_Date", DbType="DateTime NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PORDNMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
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
		/// SmallInt maps to short, so the value is limited to -32768 through 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMBrSort", DbType="SmallInt NOT NULL")]
		public short eDMBrSort
		{
			get
			{
				return this._eDMBrSort;
			}
			set
			{
				if ((this._eDMBrSort != value))
				{
					this._eDMBrSort = value;
				}
			}
		}
		
		/// <summary>
		/// A fixed seven-character, non-null text column. EDMREJ below has the same shape.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EDMAPR", DbType="Char(7) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EDMREJ", DbType="Char(7) NOT NULL", CanBeNull=false)]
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
		/// Nullable text, because CanBeNull is left unset. CurSymbol below is likewise nullable and
		/// padded to 3 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="Char(15)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CurSymbol", DbType="Char(3)")]
		public string CurSymbol
		{
			get
			{
				return this._CurSymbol;
			}
			set
			{
				if ((this._CurSymbol != value))
				{
					this._CurSymbol = value;
				}
			}
		}
		
		/// <summary>
		/// Kept as a raw short. No enum in this file gives its values any meaning.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="SmallInt NOT NULL")]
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
		
		/// <summary>
		/// TinyInt maps to byte, so values run from 0 to 255. eDM_Image_Exists uses the same
		/// mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Hold", DbType="TinyInt NOT NULL")]
		public byte eDM_Approval_Hold
		{
			get
			{
				return this._eDM_Approval_Hold;
			}
			set
			{
				if ((this._eDM_Approval_Hold != value))
				{
					this._eDM_Approval_Hold = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
		/// A plain Int NOT NULL column. It is not declared as the row's key, so LINQ to SQL does
		/// not use it for identity tracking.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_ID", DbType="Int NOT NULL")]
		public int DEX_ROW_ID
		{
			get
			{
				return this._DEX_ROW_ID;
			}
			set
			{
				if ((this._DEX_ROW_ID != value))
				{
					this._DEX_ROW_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIES", DbType="Int NOT NULL")]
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
		/// A Char(15) list identifier read back padded. eDM_List_Order below is its SmallInt
		/// companion.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_ID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="SmallInt NOT NULL")]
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
		
		/// <summary>
		/// Typed DateTime counterpart to the text eDOCDATE. DUEDATE below likewise pairs with
		/// eDUEDATE.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCDATE", DbType="DateTime NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DUEDATE", DbType="DateTime NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VENDNAME", DbType="Char(65) NOT NULL", CanBeNull=false)]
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
		/// VarChar(16) NOT NULL, so values come back unpadded and are expected to be non-null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DocumentType", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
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
		/// Char(255) pads every value to 255 characters. A 20-character path reads back followed by
		/// 235 spaces, so it must be trimmed before use as a file path.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Document_Path", DbType="Char(255) NOT NULL", CanBeNull=false)]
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
		/// Nullable VarChar(24), unlike the Int NOT NULL FSLink below it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Link", DbType="VarChar(24)")]
		public string Link
		{
			get
			{
				return this._Link;
			}
			set
			{
				if ((this._Link != value))
				{
					this._Link = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FSLink", DbType="Int NOT NULL")]
		public int FSLink
		{
			get
			{
				return this._FSLink;
			}
			set
			{
				if ((this._FSLink != value))
				{
					this._FSLink = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Image_Exists", DbType="TinyInt NOT NULL")]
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
		/// Non-null VarChar(31). A value longer than 31 characters cannot fit this column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRXDSCRN", DbType="VarChar(31) NOT NULL", CanBeNull=false)]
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
		/// Nullable so a NULL SmallInt in the row maps to null rather than failing to convert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Message_Sent", DbType="SmallInt")]
		public System.Nullable<short> eDM_Message_Sent
		{
			get
			{
				return this._eDM_Message_Sent;
			}
			set
			{
				// The lifted != treats two nulls as equal, so null to null skips the assignment,
				// while null to 3 or 3 to null both assign.
				if ((this._eDM_Message_Sent != value))
				{
					this._eDM_Message_Sent = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) keeps five digits after the point, for example 123.45000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOTEINDX", DbType="Decimal(19,5) NOT NULL")]
		public decimal NOTEINDX
		{
			get
			{
				return this._NOTEINDX;
			}
			set
			{
				if ((this._NOTEINDX != value))
				{
					this._NOTEINDX = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Type_DDL", DbType="SmallInt NOT NULL")]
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
		/// Both GL columns are nullable VarChars. GL_Code allows 129 characters and GL_Desc 51.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GL_Code", DbType="VarChar(129)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_GL_Desc", DbType="VarChar(51)")]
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
		/// Char(31) and nullable, so a non-null value reads back padded to 31 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DistRef", DbType="Char(31)")]
		public string DistRef
		{
			get
			{
				return this._DistRef;
			}
			set
			{
				if ((this._DistRef != value))
				{
					this._DistRef = value;
				}
			}
		}
		
		/// <summary>
		/// BACHNUMB and BCHSOURC are both Char(15) NOT NULL and come back padded.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BACHNUMB", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BCHSOURC", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string BCHSOURC
		{
			get
			{
				return this._BCHSOURC;
			}
			set
			{
				if ((this._BCHSOURC != value))
				{
					this._BCHSOURC = value;
				}
			}
		}
		
		/// <summary>
		/// Another non-nullable DateTime. A default-constructed object holds DateTime.MinValue
		/// here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Received_Date", DbType="DateTime NOT NULL")]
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
	
	/// <summary>
	/// A two-column result shape with no table mapping. Both columns are NOT NULL, so a NULL in
	/// either column of the source row cannot be materialized into this object.
	/// </summary>
	public class eDM_Update_ApprovalsCheckResult
	{
		
		private int _ErrorID;
		
		private string _ErrorMessage;
		
		public eDM_Update_ApprovalsCheckResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorID", DbType="Int NOT NULL")]
		public int ErrorID
		{
			get
			{
				return this._ErrorID;
			}
			set
			{
				if ((this._ErrorID != value))
				{
					this._ErrorID = value;
				}
			}
		}
		
		/// <summary>
		/// VarChar(20), so messages are at most 20 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ErrorMessage", DbType="VarChar(20) NOT NULL", CanBeNull=false)]
		public string ErrorMessage
		{
			get
			{
				return this._ErrorMessage;
			}
			set
			{
				if ((this._ErrorMessage != value))
				{
					this._ErrorMessage = value;
				}
			}
		}
	}
	
	/// <summary>
	/// A single-column shape whose int column must be named complete for LINQ to SQL to match it by
	/// name.
	/// </summary>
	public class eDM_Update_NoteResult
	{
		
		private int _complete;
		
		public eDM_Update_NoteResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_complete", DbType="Int NOT NULL")]
		public int complete
		{
			get
			{
				return this._complete;
			}
			set
			{
				if ((this._complete != value))
				{
					this._complete = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Same shape as eDM_Update_NoteResult, except the column is named completed, so a result using
	/// complete would not fill it.
	/// </summary>
	public class eDM_Update_Explorer_NoteResult
	{
		
		private int _completed;
		
		public eDM_Update_Explorer_NoteResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_completed", DbType="Int NOT NULL")]
		public int completed
		{
			get
			{
				return this._completed;
			}
			set
			{
				if ((this._completed != value))
				{
					this._completed = value;
				}
			}
		}
	}
	
	/// <summary>
	/// The nextpos column is nullable, so a NULL in the result maps to null rather than failing to
	/// convert.
	/// </summary>
	public class eDM_Change_StatusResult
	{
		
		private System.Nullable<int> _nextpos;
		
		public eDM_Change_StatusResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_nextpos", DbType="Int")]
		public System.Nullable<int> nextpos
		{
			get
			{
				return this._nextpos;
			}
			set
			{
				if ((this._nextpos != value))
				{
					this._nextpos = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Nullable short, so callers must handle null, HasValue or GetValueOrDefault, as well as the
	/// SmallInt values.
	/// </summary>
	public class eDM_Check_Next_Approver_DuplicateResult
	{
		
		private System.Nullable<short> _Flag;
		
		public eDM_Check_Next_Approver_DuplicateResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Flag", DbType="SmallInt")]
		public System.Nullable<short> Flag
		{
			get
			{
				return this._Flag;
			}
			set
			{
				if ((this._Flag != value))
				{
					this._Flag = value;
				}
			}
		}
	}
	
	/// <summary>
	/// A single non-null int named success. eDM_Combined_Approvals_RestoreResult has the identical
	/// shape.
	/// </summary>
	public class eDM_Approval_Accounts_InitResult
	{
		
		private int _success;
		
		public eDM_Approval_Accounts_InitResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_success", DbType="Int NOT NULL")]
		public int success
		{
			get
			{
				return this._success;
			}
			set
			{
				if ((this._success != value))
				{
					this._success = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Same single Int NOT NULL complete column as eDM_Update_NoteResult, kept as a separate type.
	/// </summary>
	public class eDM_Update_DistributionsResult
	{
		
		private int _complete;
		
		public eDM_Update_DistributionsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_complete", DbType="Int NOT NULL")]
		public int complete
		{
			get
			{
				return this._complete;
			}
			set
			{
				if ((this._complete != value))
				{
					this._complete = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Both columns are nullable: mailname is VarChar(15) text and mailtype a nullable int.
	/// </summary>
	public class eDM_Combined_Approvals_RejectResult
	{
		
		private string _mailname;
		
		private System.Nullable<int> _mailtype;
		
		public eDM_Combined_Approvals_RejectResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mailname", DbType="VarChar(15)")]
		public string mailname
		{
			get
			{
				return this._mailname;
			}
			set
			{
				if ((this._mailname != value))
				{
					this._mailname = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mailtype", DbType="Int")]
		public System.Nullable<int> mailtype
		{
			get
			{
				return this._mailtype;
			}
			set
			{
				if ((this._mailtype != value))
				{
					this._mailtype = value;
				}
			}
		}
	}
	
	/// <summary>
	/// A three-column shape. USERID is padded Char(15), while USERNAME and NAMEID are VarChars and
	/// come back unpadded.
	/// </summary>
	public class eDM_Approvers_ListResult
	{
		
		private string _USERID;
		
		private string _USERNAME;
		
		private string _NAMEID;
		
		public eDM_Approvers_ListResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERNAME", DbType="VarChar(37) NOT NULL", CanBeNull=false)]
		public string USERNAME
		{
			get
			{
				return this._USERNAME;
			}
			set
			{
				if ((this._USERNAME != value))
				{
					this._USERNAME = value;
				}
			}
		}
		
		/// <summary>
		/// The only nullable column of the three, so it may be null while the other two are set.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NAMEID", DbType="VarChar(55)")]
		public string NAMEID
		{
			get
			{
				return this._NAMEID;
			}
			set
			{
				if ((this._NAMEID != value))
				{
					this._NAMEID = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Duplicates eDM_Approval_Accounts_InitResult's single success column under its own type name.
	/// </summary>
	public class eDM_Combined_Approvals_RestoreResult
	{
		
		private int _success;
		
		public eDM_Combined_Approvals_RestoreResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_success", DbType="Int NOT NULL")]
		public int success
		{
			get
			{
				return this._success;
			}
			set
			{
				if ((this._success != value))
				{
					this._success = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Mixes text amounts, APPLDAMT and DOCAMNT as VarChar(18), with the numeric APFRMAPLYAMT.
	/// Compare amounts through the decimal column rather than the strings.
	/// </summary>
	public class eDM_Combined_Approvals_PostedPaidResult
	{
		
		private string _APTVCHNM;
		
		private short _APTODCTY;
		
		private string _APPLDAMT;
		
		private string _VCHRNMBR;
		
		private System.DateTime _DOCDATE;
		
		private string _APFRDCNM;
		
		private decimal _APFRMAPLYAMT;
		
		private string _DOCAMNT;
		
		public eDM_Combined_Approvals_PostedPaidResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APTVCHNM", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string APTVCHNM
		{
			get
			{
				return this._APTVCHNM;
			}
			set
			{
				if ((this._APTVCHNM != value))
				{
					this._APTVCHNM = value;
				}
			}
		}
		
		/// <summary>
		/// SmallInt NOT NULL, so this is a raw short with no enum attached in this file.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APTODCTY", DbType="SmallInt NOT NULL")]
		public short APTODCTY
		{
			get
			{
				return this._APTODCTY;
			}
			set
			{
				if ((this._APTODCTY != value))
				{
					this._APTODCTY = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APPLDAMT", DbType="VarChar(18)")]
		public string APPLDAMT
		{
			get
			{
				return this._APPLDAMT;
			}
			set
			{
				if ((this._APPLDAMT != value))
				{
					this._APPLDAMT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VCHRNMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCDATE", DbType="DateTime NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APFRDCNM", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string APFRDCNM
		{
			get
			{
				return this._APFRDCNM;
			}
			set
			{
				if ((this._APFRDCNM != value))
				{
					this._APFRDCNM = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) with five decimal places, the only numeric amount among this type's
		/// columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_APFRMAPLYAMT", DbType="Decimal(19,5) NOT NULL")]
		public decimal APFRMAPLYAMT
		{
			get
			{
				return this._APFRMAPLYAMT;
			}
			set
			{
				if ((this._APFRMAPLYAMT != value))
				{
					this._APFRMAPLYAMT = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCAMNT", DbType="VarChar(18)")]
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
	}
	
	/// <summary>
	/// Three non-null columns. ACTNUMST and ACTDESCR are fixed-length Char columns, while ACTINDX
	/// is an int.
	/// </summary>
	public class eDM_Approval_Accounts_LookupResult
	{
		
		private string _ACTNUMST;
		
		private string _ACTDESCR;
		
		private int _ACTINDX;
		
		public eDM_Approval_Accounts_LookupResult()
		{
		}
		
		/// <summary>
		/// Char(129) pads each account string to 129 characters, so trim before matching or
		/// display.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTNUMST", DbType="Char(129) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTDESCR", DbType="Char(51) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int NOT NULL")]
		public int ACTINDX
		{
			get
			{
				return this._ACTINDX;
			}
			set
			{
				if ((this._ACTINDX != value))
				{
					this._ACTINDX = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Three non-null columns. Both Char columns come back padded, to 15 and 31 characters.
	/// </summary>
	public class eDMGetCostCatIDbyProject_ItemResult
	{
		
		private string _PACOSTCATID;
		
		private short _BILLTYPE;
		
		private string _PACOSTCATNME;
		
		public eDMGetCostCatIDbyProject_ItemResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string PACOSTCATID
		{
			get
			{
				return this._PACOSTCATID;
			}
			set
			{
				if ((this._PACOSTCATID != value))
				{
					this._PACOSTCATID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BILLTYPE", DbType="SmallInt NOT NULL")]
		public short BILLTYPE
		{
			get
			{
				return this._BILLTYPE;
			}
			set
			{
				if ((this._BILLTYPE != value))
				{
					this._BILLTYPE = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATNME", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string PACOSTCATNME
		{
			get
			{
				return this._PACOSTCATNME;
			}
			set
			{
				if ((this._PACOSTCATNME != value))
				{
					this._PACOSTCATNME = value;
				}
			}
		}
	}
	
	/// <summary>
	/// Seven non-null columns, all materialized by name. The three Char columns come back padded to
	/// 31 and 51 characters.
	/// </summary>
	public class eDM_AA_GetAAG00401Result
	{
		
		private int _aaTrxDimID;
		
		private int _aaTrxDimCodeID;
		
		private string _aaTrxDimCode;
		
		private string _aaTrxDimCodeDescr;
		
		private string _aaTrxDimCodeDescr2;
		
		private decimal _NOTEINDX;
		
		private byte _INACTIVE;
		
		public eDM_AA_GetAAG00401Result()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaTrxDimID", DbType="Int NOT NULL")]
		public int aaTrxDimID
		{
			get
			{
				return this._aaTrxDimID;
			}
			set
			{
				if ((this._aaTrxDimID != value))
				{
					this._aaTrxDimID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaTrxDimCodeID", DbType="Int NOT NULL")]
		public int aaTrxDimCodeID
		{
			get
			{
				return this._aaTrxDimCodeID;
			}
			set
			{
				if ((this._aaTrxDimCodeID != value))
				{
					this._aaTrxDimCodeID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaTrxDimCode", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string aaTrxDimCode
		{
			get
			{
				return this._aaTrxDimCode;
			}
			set
			{
				if ((this._aaTrxDimCode != value))
				{
					this._aaTrxDimCode = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaTrxDimCodeDescr", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string aaTrxDimCodeDescr
		{
			get
			{
				return this._aaTrxDimCodeDescr;
			}
			set
			{
				if ((this._aaTrxDimCodeDescr != value))
				{
					this._aaTrxDimCodeDescr = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_aaTrxDimCodeDescr2", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string aaTrxDimCodeDescr2
		{
			get
			{
				return this._aaTrxDimCodeDescr2;
			}
			set
			{
				if ((this._aaTrxDimCodeDescr2 != value))
				{
					this._aaTrxDimCodeDescr2 = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5), the same mapping as NOTEINDX in eDM_Combined_Approval.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOTEINDX", DbType="Decimal(19,5) NOT NULL")]
		public decimal NOTEINDX
		{
			get
			{
				return this._NOTEINDX;
			}
			set
			{
				if ((this._NOTEINDX != value))
				{
					this._NOTEINDX = value;
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so 0 through 255 is held as is, with no conversion to bool.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INACTIVE", DbType="TinyInt NOT NULL")]
		public byte INACTIVE
		{
			get
			{
				return this._INACTIVE;
			}
			set
			{
				if ((this._INACTIVE != value))
				{
					this._INACTIVE = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
