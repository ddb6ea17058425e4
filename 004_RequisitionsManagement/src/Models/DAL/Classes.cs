/*
 * Maps two SQL Server tables, dbo.SY03900 and dbo.eDM30004, onto LINQ to SQL entity classes, with
 * compiler warning 1591 for undocumented public members switched off until the matching restore at
 * the end. Each column attribute names its backing field in Storage, so the DataContext reads and
 * writes those fields directly when it materializes rows and does not run the setters. Code that
 * assigns through a setter gets a fixed sequence: compare, raise PropertyChanging, assign, raise
 * PropertyChanged. The change tracker relies on that sequence to snapshot original values and to
 * decide which entities SubmitChanges must update. The two classes declare no association, so a
 * link between them through NOTEINDX has to be written as an explicit join.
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
	/// Entity for dbo.SY03900, keyed by NOTEINDX alone, so within one DataContext two queries
	/// returning the same NOTEINDX yield the same cached object.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.SY03900")]
	public class Notes : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One instance is shared by every Notes object and every property, because the tracker
		/// only needs to know that some change is coming, not which one; this avoids an allocation
		/// per assignment.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private decimal _NOTEINDX;
		
		private System.DateTime _DATE1;
		
		private System.DateTime _TIME1;
		
		private int _DEX_ROW_ID;
		
		private string _TXTFIELD;
		
		/// <summary>
		/// Every field keeps its CLR default: zero numbers, a null TXTFIELD and DateTime.MinValue
		/// dates, which is what an insert sends for anything left unset.
		/// </summary>
		public Notes()
		{
		}
		
		/// <summary>
		/// The column keeps five fractional digits, so a key such as 1.234567 held in memory no
		/// longer matches the stored key after a round trip.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NOTEINDX", DbType="Decimal(19,5) NOT NULL", IsPrimaryKey=true)]
		public decimal NOTEINDX
		{
			get
			{
				return this._NOTEINDX;
			}
			set
			{
				// Assigning the value already held raises no events, so the entity is not marked
				// modified and SubmitChanges issues no UPDATE for it.
				if ((this._NOTEINDX != value))
				{
					// This has to fire before the assignment, because the DataContext copies the
					// original values when it sees it; firing afterwards would record the new
					// value as the original.
					this.SendPropertyChanging();
					this._NOTEINDX = value;
					this.SendPropertyChanged("NOTEINDX");
				}
			}
		}
		
		/// <summary>
		/// DateTime.MinValue, the default from the constructor, is below the smallest value SQL
		/// Server's datetime type accepts, so inserting a row with this left unset fails on submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DATE1", DbType="DateTime NOT NULL")]
		public System.DateTime DATE1
		{
			get
			{
				return this._DATE1;
			}
			set
			{
				if ((this._DATE1 != value))
				{
					this.SendPropertyChanging();
					this._DATE1 = value;
					this.SendPropertyChanged("DATE1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TIME1", DbType="DateTime NOT NULL")]
		public System.DateTime TIME1
		{
			get
			{
				return this._TIME1;
			}
			set
			{
				if ((this._TIME1 != value))
				{
					this.SendPropertyChanging();
					this._TIME1 = value;
					this.SendPropertyChanged("TIME1");
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated keeps this column out of INSERT statements, and AutoSync.Always makes the
		/// DataContext read the value back after each insert and update; a value assigned by hand
		/// to a new entity is not what ends up stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._DEX_ROW_ID = value;
					this.SendPropertyChanged("DEX_ROW_ID");
				}
			}
		}
		
		/// <summary>
		/// SQL Server cannot compare Text values with =, so UpdateCheck.Never keeps this column out
		/// of the optimistic-concurrency WHERE clause; an edit by someone else to the text alone is
		/// not detected, and the last submit wins.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TXTFIELD", DbType="Text NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public string TXTFIELD
		{
			get
			{
				return this._TXTFIELD;
			}
			set
			{
				if ((this._TXTFIELD != value))
				{
					this.SendPropertyChanging();
					this._TXTFIELD = value;
					this.SendPropertyChanged("TXTFIELD");
				}
			}
		}
		
		/// <summary>
		/// The DataContext subscribes here to defer copying originals until the first change; with
		/// no subscriber the raise method does nothing.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// An override must still raise the event before the first change, or the tracker never
		/// learns the entity was modified.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// New args are built on each call because, unlike the changing notice, subscribers such as
		/// data bindings use the name to refresh just that property.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}

	/// <summary>
	/// Entity for dbo.eDM30004 with a four-part key: VCHRNMBR, eDM_List_ID, eDM_List_Order and
	/// eDM_Count_Series together identify a row and its cached object, and LINQ to SQL refuses to
	/// submit a change to any of them on an entity it already tracks.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM30004")]
	public class eDM30004 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// Each class holds its own copy of this shared empty-named args object; the two are used
		/// the same way.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _DOCNUMBR;
		
		private string _VENDORID;
		
		private string _VCHRNMBR;
		
		private string _BACHNUMB;
		
		private decimal _DOCAMNT;
		
		private decimal _ORDOCAMT;
		
		private string _CURNCYID;
		
		private decimal _XCHGRATE;
		
		private short _DOCTYPE;
		
		private short _SERIES;
		
		private string _USERID;
		
		private short _Status;
		
		private string _eDM_List_ID;
		
		private short _eDM_List_Order;
		
		private System.DateTime _POSTEDDT;
		
		private string _PTDUSRID;
		
		private System.DateTime _eDM_Approval_Date;
		
		private string _eDM_Document_Path;
		
		private System.DateTime _DOCDATE;
		
		private System.DateTime _DUEDATE;
		
		private short _eDM_List_Type_DDL;
		
		private string _eDM_Count_Series;
		
		private short _eDMBrSort;
		
		private byte _eDM_Image_Exists;
		
		private short _eDM_Message_Sent;
		
		private System.DateTime _eDM_Received_Date;
		
		private string _TRXDSCRN;
		
		private string _PORDNMBR;
		
		private decimal _NOTEINDX;
		
		private int _DEX_ROW_ID;
		
		/// <summary>
		/// All twelve string fields start null although every string column is NOT NULL, and all
		/// five DateTime fields start at DateTime.MinValue, so a new row needs each of them set
		/// before it can be inserted.
		/// </summary>
		public eDM30004()
		{
		}
		
		/// <summary>
		/// SQL Server pads fixed-width char values with spaces, so "ABC" stored here comes back as
		/// ABC followed by 18 spaces; SQL comparisons ignore the padding, but C# string comparisons
		/// do not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCNUMBR", DbType="Char(21) NOT NULL", CanBeNull=false)]
		public string DOCNUMBR
		{
			get
			{
				return this._DOCNUMBR;
			}
			set
			{
				// String != compares ordinally, so assigning the trimmed form of a padded value
				// read from the database counts as a change and schedules an UPDATE.
				if ((this._DOCNUMBR != value))
				{
					this.SendPropertyChanging();
					this._DOCNUMBR = value;
					this.SendPropertyChanged("DOCNUMBR");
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
					this.SendPropertyChanging();
					this._VENDORID = value;
					this.SendPropertyChanged("VENDORID");
				}
			}
		}
		
		/// <summary>
		/// Key member, so it is part of the WHERE clause of every UPDATE and DELETE this entity
		/// issues.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_VCHRNMBR", DbType="Char(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		/// <summary>
		/// Decimal keeps amounts exact in memory: 10.1 plus 20.2 stays 30.3, where double would
		/// drift; the column itself stores five fractional digits.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCAMNT", DbType="Decimal(19,5) NOT NULL")]
		public decimal DOCAMNT
		{
			get
			{
				return this._DOCAMNT;
			}
			set
			{
				if ((this._DOCAMNT != value))
				{
					this.SendPropertyChanging();
					this._DOCAMNT = value;
					this.SendPropertyChanged("DOCAMNT");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORDOCAMT", DbType="Decimal(19,5) NOT NULL")]
		public decimal ORDOCAMT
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
		/// Seven fractional digits, two more than the amount columns, so a rate such as 1.23456789
		/// keeps only seven of its eight fractional digits once stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XCHGRATE", DbType="Decimal(19,7) NOT NULL")]
		public decimal XCHGRATE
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
		/// SmallInt maps to short, so values outside -32768 to 32767 cannot be represented here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="SmallInt NOT NULL")]
		public short DOCTYPE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIES", DbType="SmallInt NOT NULL")]
		public short SERIES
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_ID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Date", DbType="DateTime NOT NULL")]
		public System.DateTime eDM_Approval_Date
		{
			get
			{
				return this._eDM_Approval_Date;
			}
			set
			{
				if ((this._eDM_Approval_Date != value))
				{
					this.SendPropertyChanging();
					this._eDM_Approval_Date = value;
					this.SendPropertyChanged("eDM_Approval_Date");
				}
			}
		}
		
		/// <summary>
		/// Padded to 255 characters like the other char columns, so a value read back needs
		/// trimming before it is compared or used as a path.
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
					this.SendPropertyChanging();
					this._eDM_Document_Path = value;
					this.SendPropertyChanged("eDM_Document_Path");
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
					this.SendPropertyChanging();
					this._eDM_List_Type_DDL = value;
					this.SendPropertyChanged("eDM_List_Type_DDL");
				}
			}
		}
		
		/// <summary>
		/// Char key member: a LINQ query filtering on it is compared in SQL, where trailing spaces
		/// are ignored, while an in-memory comparison of the padded value is not.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Count_Series", DbType="Char(25) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Count_Series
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
					this.SendPropertyChanging();
					this._eDMBrSort = value;
					this.SendPropertyChanged("eDMBrSort");
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, 0 to 255; an explicit cast from int wraps silently in an unchecked
		/// context, so 256 becomes 0.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Message_Sent", DbType="SmallInt NOT NULL")]
		public short eDM_Message_Sent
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
					this.SendPropertyChanging();
					this._eDM_Received_Date = value;
					this.SendPropertyChanged("eDM_Received_Date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRXDSCRN", DbType="Char(31) NOT NULL", CanBeNull=false)]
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
		
		/// <summary>
		/// Same Decimal(19,5) type as the Notes key, so values match exactly in a join; here it is
		/// not a key member, so it may change on a tracked entity.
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
		
		/// <summary>
		/// Identity value read back after each insert and update as in Notes; no column in this
		/// class sets UpdateCheck, so all of them, this one included, go into the concurrency WHERE
		/// clause of every UPDATE.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_ID", AutoSync=AutoSync.Always, DbType="Int NOT NULL IDENTITY", IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._DEX_ROW_ID = value;
					this.SendPropertyChanged("DEX_ROW_ID");
				}
			}
		}
		
		/// <summary>
		/// The DataContext hooks this to snapshot originals on the first change of a tracked
		/// eDM30004.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Same contract as in Notes: an override has to raise the event before the first change,
		/// or modifications go unnoticed.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A fresh args object carries each property name so that bindings can refresh one column
		/// at a time.
		/// </summary>
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
