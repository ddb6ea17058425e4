/*
 * Maps rows of dbo.InvoiceHistoryQuery for LINQ to SQL with the same columns and SQL types as
 * InvoiceHistory, except that the twelve columns from DOCAMNT on are nullable and surface as
 * Nullable<T>. Each setter skips an unchanged value, raises PropertyChanging, writes its backing
 * field, then raises PropertyChanged with the property name. LINQ to SQL fills the backing fields
 * named in Storage directly, so loading rows raises no events. Copying one of the nullable values
 * into InvoiceHistory's matching property needs an explicit choice for null, such as
 * GetValueOrDefault(), since Nullable<T> does not convert implicitly to T.
 */
#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// The invoice history as the history query reads it; the amounts, counters and dates may be empty.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.InvoiceHistoryQuery")]
	public partial class InvoiceHistoryQuery : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging notice; its empty property name tells listeners a
		/// change is coming without naming the property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _ID;
		
		private string _VCHRNMBR;
		
		private string _DOCNUMBR;
		
		private string _VENDORID;
		
		private string _VENDNAME;
		
		/// <summary>
		/// Non-nullable DateTime fields: a new instance holds DateTime.MinValue in each until a row
		/// is loaded or a value is set.
		/// </summary>
		private System.DateTime _DOCDATE;
		
		private System.DateTime _DUEDATE;
		
		private string _GL_Code;
		
		private string _GL_Desc;
		
		private string _MtchPO;
		
		private string _TRXDSCRN;
		
		private string _PORDNMBR;
		
		private string _CURNCYID;
		
		private string _DocumentType;
		
		private string _INTERID;
		
		private string _Company;
		
		private string _USERID;
		
		private short _Status;
		
		private byte _eDM_Image_Exists;
		
		private string _eDM_Document_Path;
		
		private string _eDM_List_ID;
		
		private decimal _NOTEINDX;
		
		private string _BACHNUMB;
		
		private System.DateTime _POSTEDDT;
		
		private string _PTDUSRID;
		
		private int _eDM_Count_Series;
		
		private string _eDMBrSort;
		
		/// <summary>
		/// From here on the fields are Nullable&lt;T&gt;, matching columns whose DbType lacks NOT
		/// NULL; a new instance holds null in each, not zero.
		/// </summary>
		private System.Nullable<decimal> _DOCAMNT;
		
		/// <summary>
		/// SmallInt columns from here on become Nullable&lt;short&gt;, so they take -32768 to 32767
		/// or null.
		/// </summary>
		private System.Nullable<short> _SERIES;
		
		private System.Nullable<short> _CommentAdded;
		
		private System.Nullable<short> _eDM_List_Order;
		
		private System.Nullable<decimal> _ORDOCAMT;
		
		private System.Nullable<decimal> _XCHGRATE;
		
		private System.Nullable<short> _DOCTYPE;
		
		/// <summary>
		/// Nullable dates: a NULL column arrives as null instead of DateTime.MinValue.
		/// </summary>
		private System.Nullable<System.DateTime> _eDM_Approval_Date;
		
		private System.Nullable<short> _eDM_List_Type_DDL;
		
		private System.Nullable<short> _eDM_Message_Sent;
		
		private System.Nullable<System.DateTime> _eDM_Received_Date;
		
		/// <summary>
		/// paid may be null as well as 0 to 255, so a test such as paid == 1 is false for null
		/// rather than throwing.
		/// </summary>
		private System.Nullable<byte> _paid;
		
		/// <summary>
		/// Every field starts at its default: strings and Nullable&lt;T&gt; fields null, the
		/// remaining numbers zero, the non-nullable dates DateTime.MinValue.
		/// </summary>
		public InvoiceHistoryQuery()
		{
		}
		
		/// <summary>
		/// No member here is marked IsPrimaryKey, so LINQ to SQL treats this type as having no
		/// identity: rows can be queried, but the DataContext will not insert, update or delete
		/// them.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ID", DbType="VarChar(25)")]
		public string ID
		{
			get
			{
				return this._ID;
			}
			set
			{
				// Ordinal string comparison: only a different sequence of characters raises the
				// notices.
				if ((this._ID != value))
				{
					// Fires while the old value is still in place, the order LINQ to SQL's change
					// tracker needs to keep the original state.
					this.SendPropertyChanging();
					this._ID = value;
					// Passes the literal property name, which must stay in step with the property
					// if it is ever renamed.
					this.SendPropertyChanged("ID");
				}
			}
		}
		
		/// <summary>
		/// Char(21) is fixed length: a value shorter than 21 characters comes back with trailing
		/// spaces, for example a 5-character value followed by 16 spaces.
		/// </summary>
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
					this.SendPropertyChanging();
					this._VCHRNMBR = value;
					this.SendPropertyChanged("VCHRNMBR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCNUMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._DOCNUMBR = value;
					this.SendPropertyChanged("DOCNUMBR");
				}
			}
		}
		
		/// <summary>
		/// SQL comparisons ignore that padding but C# string comparisons do not, so a loaded
		/// VENDORID must be trimmed before comparing it with a literal.
		/// </summary>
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
					this.SendPropertyChanging();
					this._VENDORID = value;
					this.SendPropertyChanged("VENDORID");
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
					this.SendPropertyChanging();
					this._VENDNAME = value;
					this.SendPropertyChanged("VENDNAME");
				}
			}
		}
		
		/// <summary>
		/// DOCDATE, DUEDATE and POSTEDDT keep the non-nullable DateTime of InvoiceHistory, unlike
		/// the two eDM dates further down.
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
					this.SendPropertyChanging();
					this._DOCDATE = value;
					this.SendPropertyChanged("DOCDATE");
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
					this.SendPropertyChanging();
					this._DUEDATE = value;
					this.SendPropertyChanged("DUEDATE");
				}
			}
		}
		
		/// <summary>
		/// GL_Code and GL_Desc may be null: their DbType has no NOT NULL and CanBeNull keeps its
		/// default.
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
					this.SendPropertyChanging();
					this._GL_Code = value;
					this.SendPropertyChanged("GL_Code");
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
					this.SendPropertyChanging();
					this._GL_Desc = value;
					this.SendPropertyChanged("GL_Desc");
				}
			}
		}
		
		/// <summary>
		/// At most one character, and NOT NULL in the column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MtchPO", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._MtchPO = value;
					this.SendPropertyChanged("MtchPO");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._TRXDSCRN = value;
					this.SendPropertyChanged("TRXDSCRN");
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
					this.SendPropertyChanging();
					this._PORDNMBR = value;
					this.SendPropertyChanged("PORDNMBR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._CURNCYID = value;
					this.SendPropertyChanged("CURNCYID");
				}
			}
		}
		
		/// <summary>
		/// VarChar(16): the INV names, up to 16 characters for "Shipment/Invoice", fit without
		/// truncation.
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
					this.SendPropertyChanging();
					this._DocumentType = value;
					this.SendPropertyChanged("DocumentType");
				}
			}
		}
		
		/// <summary>
		/// Five characters at most, stored without padding.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Company", DbType="VarChar(65) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Company = value;
					this.SendPropertyChanged("Company");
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
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}
		
		/// <summary>
		/// Status remains a non-nullable short, unlike DOCTYPE and SERIES further down.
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
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
				}
			}
		}
		
		/// <summary>
		/// TinyInt as byte: 0 to 255, and not nullable in this column, unlike paid.
		/// </summary>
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
					this.SendPropertyChanging();
					this._eDM_Image_Exists = value;
					this.SendPropertyChanged("eDM_Image_Exists");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._eDM_Document_Path = value;
					this.SendPropertyChanged("eDM_Document_Path");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._eDM_List_ID = value;
					this.SendPropertyChanged("eDM_List_ID");
				}
			}
		}
		
		/// <summary>
		/// NOTEINDX stays a non-nullable Decimal(19,5), while DOCAMNT and the other amounts below
		/// may be null.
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
					this.SendPropertyChanging();
					this._NOTEINDX = value;
					this.SendPropertyChanged("NOTEINDX");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._BACHNUMB = value;
					this.SendPropertyChanged("BACHNUMB");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POSTEDDT", DbType="DateTime NOT NULL")]
		public System.DateTime POSTEDDT
		{
			get
			{
				return this._POSTEDDT;
			}
			set
			{
				if ((this._POSTEDDT != value))
				{
					this.SendPropertyChanging();
					this._POSTEDDT = value;
					this.SendPropertyChanged("POSTEDDT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PTDUSRID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string PTDUSRID
		{
			get
			{
				return this._PTDUSRID;
			}
			set
			{
				if ((this._PTDUSRID != value))
				{
					this.SendPropertyChanging();
					this._PTDUSRID = value;
					this.SendPropertyChanged("PTDUSRID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Count_Series", DbType="Int NOT NULL")]
		public int eDM_Count_Series
		{
			get
			{
				return this._eDM_Count_Series;
			}
			set
			{
				if ((this._eDM_Count_Series != value))
				{
					this.SendPropertyChanging();
					this._eDM_Count_Series = value;
					this.SendPropertyChanged("eDM_Count_Series");
				}
			}
		}
		
		/// <summary>
		/// eDMBrSort is the last column mapped exactly as in InvoiceHistory; the nullable columns
		/// follow.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDMBrSort", DbType="VarChar(50)")]
		public string eDMBrSort
		{
			get
			{
				return this._eDMBrSort;
			}
			set
			{
				if ((this._eDMBrSort != value))
				{
					this.SendPropertyChanging();
					this._eDMBrSort = value;
					this.SendPropertyChanged("eDMBrSort");
				}
			}
		}
		
		/// <summary>
		/// A null DOCAMNT propagates through arithmetic: with DOCAMNT null, DOCAMNT * 2 is null,
		/// not 0, and DOCAMNT &gt; 0 is false.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCAMNT", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> DOCAMNT
		{
			get
			{
				return this._DOCAMNT;
			}
			set
			{
				// Lifted != on Nullable<T>: null against null counts as equal and raises nothing,
				// while null against 0 counts as changed and raises both notices.
				if ((this._DOCAMNT != value))
				{
					this.SendPropertyChanging();
					this._DOCAMNT = value;
					this.SendPropertyChanged("DOCAMNT");
				}
			}
		}
		
		/// <summary>
		/// A null SERIES and a SERIES of 0 are distinct here, whereas InvoiceHistory's short field
		/// cannot represent the null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIES", DbType="SmallInt")]
		public System.Nullable<short> SERIES
		{
			get
			{
				return this._SERIES;
			}
			set
			{
				if ((this._SERIES != value))
				{
					this.SendPropertyChanging();
					this._SERIES = value;
					this.SendPropertyChanged("SERIES");
				}
			}
		}
		
		/// <summary>
		/// Reading .Value on a null CommentAdded throws InvalidOperationException;
		/// GetValueOrDefault() returns 0 instead.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommentAdded", DbType="SmallInt")]
		public System.Nullable<short> CommentAdded
		{
			get
			{
				return this._CommentAdded;
			}
			set
			{
				if ((this._CommentAdded != value))
				{
					this.SendPropertyChanging();
					this._CommentAdded = value;
					this.SendPropertyChanged("CommentAdded");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="SmallInt")]
		public System.Nullable<short> eDM_List_Order
		{
			get
			{
				return this._eDM_List_Order;
			}
			set
			{
				if ((this._eDM_List_Order != value))
				{
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
				}
			}
		}
		
		/// <summary>
		/// Enumerable.Sum over Nullable&lt;decimal&gt; skips nulls, so summing ORDOCAMT over 100.5,
		/// null and 20 gives 120.5; when every value is null the sum is 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORDOCAMT", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> ORDOCAMT
		{
			get
			{
				return this._ORDOCAMT;
			}
			set
			{
				if ((this._ORDOCAMT != value))
				{
					this.SendPropertyChanging();
					this._ORDOCAMT = value;
					this.SendPropertyChanged("ORDOCAMT");
				}
			}
		}
		
		/// <summary>
		/// With XCHGRATE null, any product such as ORDOCAMT * XCHGRATE is null too, even when
		/// ORDOCAMT holds 250.00000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XCHGRATE", DbType="Decimal(19,7)")]
		public System.Nullable<decimal> XCHGRATE
		{
			get
			{
				return this._XCHGRATE;
			}
			set
			{
				if ((this._XCHGRATE != value))
				{
					this.SendPropertyChanging();
					this._XCHGRATE = value;
					this.SendPropertyChanged("XCHGRATE");
				}
			}
		}
		
		/// <summary>
		/// DOCTYPE may be null, unlike the string DocumentType column, which is NOT NULL.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="SmallInt")]
		public System.Nullable<short> DOCTYPE
		{
			get
			{
				return this._DOCTYPE;
			}
			set
			{
				if ((this._DOCTYPE != value))
				{
					this.SendPropertyChanging();
					this._DOCTYPE = value;
					this.SendPropertyChanged("DOCTYPE");
				}
			}
		}
		
		/// <summary>
		/// Nullable here where InvoiceHistory's eDM_Approval_Date is not; HasValue tells a missing
		/// date apart from a real one.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> eDM_Approval_Date
		{
			get
			{
				return this._eDM_Approval_Date;
			}
			set
			{
				// DateTime equality compares ticks and ignores DateTimeKind, so values one tick
				// apart raise both notices, while the same ticks with a different Kind raise
				// nothing.
				if ((this._eDM_Approval_Date != value))
				{
					this.SendPropertyChanging();
					this._eDM_Approval_Date = value;
					this.SendPropertyChanged("eDM_Approval_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Type_DDL", DbType="SmallInt")]
		public System.Nullable<short> eDM_List_Type_DDL
		{
			get
			{
				return this._eDM_List_Type_DDL;
			}
			set
			{
				if ((this._eDM_List_Type_DDL != value))
				{
					this.SendPropertyChanging();
					this._eDM_List_Type_DDL = value;
					this.SendPropertyChanged("eDM_List_Type_DDL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Message_Sent", DbType="SmallInt")]
		public System.Nullable<short> eDM_Message_Sent
		{
			get
			{
				return this._eDM_Message_Sent;
			}
			set
			{
				if ((this._eDM_Message_Sent != value))
				{
					this.SendPropertyChanging();
					this._eDM_Message_Sent = value;
					this.SendPropertyChanged("eDM_Message_Sent");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Received_Date", DbType="DateTime")]
		public System.Nullable<System.DateTime> eDM_Received_Date
		{
			get
			{
				return this._eDM_Received_Date;
			}
			set
			{
				if ((this._eDM_Received_Date != value))
				{
					this.SendPropertyChanging();
					this._eDM_Received_Date = value;
					this.SendPropertyChanged("eDM_Received_Date");
				}
			}
		}
		
		/// <summary>
		/// TinyInt as Nullable&lt;byte&gt;: 0 to 255 or null; (byte)300 in unchecked C# wraps to 44
		/// before it reaches this property.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paid", DbType="TinyInt")]
		public System.Nullable<byte> paid
		{
			get
			{
				return this._paid;
			}
			set
			{
				if ((this._paid != value))
				{
					this.SendPropertyChanging();
					this._paid = value;
					this.SendPropertyChanged("paid");
				}
			}
		}
		
		/// <summary>
		/// Raised by every setter just before a changed value is stored.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		/// <summary>
		/// Raised by every setter just after a changed value is stored, carrying the property name.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change how notices go out; it receives no property name,
		/// because the shared args carry none.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			// Returns silently when nothing is subscribed.
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds a fresh PropertyChangedEventArgs on every call so each notice names its own
		/// property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
