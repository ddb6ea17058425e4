#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM40601")]
	public partial class ExpenseFavouriteItem : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _FavouriteID;
		
		private string _USERID;
		
		private int _DOCTYPE;
		
		private string _INTERID;
		
		private string _eDM_ExpenseType_ID;
		
		private short _HasReceipt;
		
		private decimal _Mileage;
		
		private string _CURNCYID;
		
		private decimal _XCHGRATE;
		
		private short _eDM_Reimbursable;
		
		private short _eDM_Billable;
		
		private string _CUSTNMBR;
		
		private string _AA_Dim_Code;
		
		private string _AA_Analysis_Code;
		
		private string _PAPROJNUMBER;
		
		private string _PACOSTCATID;
		
		private string _DSCRIPTN;
		
		private System.Nullable<int> _ACTINDX;
		
		private string _USERDEF1;
		
		private System.Nullable<System.DateTime> _USRDAT01;
		
		private System.Nullable<int> _User_Defined_Int01;
		
		private System.Nullable<short> _User_Defined_Chk01;
		
		private string _USERDEF2;
		
		private System.Nullable<System.DateTime> _USRDAT02;
		
		private System.Nullable<int> _User_Defined_Int02;
		
		private System.Nullable<short> _User_Defined_Chk02;
		
		private decimal _EXTDCOST;
		
		private decimal _OREXTCST;
		
		public ExpenseFavouriteItem()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FavouriteID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int FavouriteID
		{
			get
			{
				return this._FavouriteID;
			}
			set
			{
				if ((this._FavouriteID != value))
				{
					this.SendPropertyChanging();
					this._FavouriteID = value;
					this.SendPropertyChanged("FavouriteID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DOCTYPE", DbType="Int NOT NULL")]
		public int DOCTYPE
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_ExpenseType_ID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string eDM_ExpenseType_ID
		{
			get
			{
				return this._eDM_ExpenseType_ID;
			}
			set
			{
				if ((this._eDM_ExpenseType_ID != value))
				{
					this.SendPropertyChanging();
					this._eDM_ExpenseType_ID = value;
					this.SendPropertyChanged("eDM_ExpenseType_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_HasReceipt", DbType="SmallInt NOT NULL")]
		public short HasReceipt
		{
			get
			{
				return this._HasReceipt;
			}
			set
			{
				if ((this._HasReceipt != value))
				{
					this.SendPropertyChanging();
					this._HasReceipt = value;
					this.SendPropertyChanged("HasReceipt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Mileage", DbType="Decimal(19,2) NOT NULL")]
		public decimal Mileage
		{
			get
			{
				return this._Mileage;
			}
			set
			{
				if ((this._Mileage != value))
				{
					this.SendPropertyChanging();
					this._Mileage = value;
					this.SendPropertyChanged("Mileage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CURNCYID", DbType="NVarChar(15)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_XCHGRATE", DbType="Decimal(19,5) NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Reimbursable", DbType="SmallInt NOT NULL")]
		public short eDM_Reimbursable
		{
			get
			{
				return this._eDM_Reimbursable;
			}
			set
			{
				if ((this._eDM_Reimbursable != value))
				{
					this.SendPropertyChanging();
					this._eDM_Reimbursable = value;
					this.SendPropertyChanged("eDM_Reimbursable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Billable", DbType="SmallInt NOT NULL")]
		public short eDM_Billable
		{
			get
			{
				return this._eDM_Billable;
			}
			set
			{
				if ((this._eDM_Billable != value))
				{
					this.SendPropertyChanging();
					this._eDM_Billable = value;
					this.SendPropertyChanged("eDM_Billable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CUSTNMBR", DbType="NVarChar(15)")]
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
					this.SendPropertyChanging();
					this._CUSTNMBR = value;
					this.SendPropertyChanged("CUSTNMBR");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AA_Dim_Code", DbType="NVarChar(15)")]
		public string AA_Dim_Code
		{
			get
			{
				return this._AA_Dim_Code;
			}
			set
			{
				if ((this._AA_Dim_Code != value))
				{
					this.SendPropertyChanging();
					this._AA_Dim_Code = value;
					this.SendPropertyChanged("AA_Dim_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AA_Analysis_Code", DbType="NVarChar(15)")]
		public string AA_Analysis_Code
		{
			get
			{
				return this._AA_Analysis_Code;
			}
			set
			{
				if ((this._AA_Analysis_Code != value))
				{
					this.SendPropertyChanging();
					this._AA_Analysis_Code = value;
					this.SendPropertyChanged("AA_Analysis_Code");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAPROJNUMBER", DbType="NVarChar(15)")]
		public string PAPROJNUMBER
		{
			get
			{
				return this._PAPROJNUMBER;
			}
			set
			{
				if ((this._PAPROJNUMBER != value))
				{
					this.SendPropertyChanging();
					this._PAPROJNUMBER = value;
					this.SendPropertyChanged("PAPROJNUMBER");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATID", DbType="NVarChar(15)")]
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
					this.SendPropertyChanging();
					this._PACOSTCATID = value;
					this.SendPropertyChanged("PACOSTCATID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DSCRIPTN", DbType="NVarChar(100)")]
		public string DSCRIPTN
		{
			get
			{
				return this._DSCRIPTN;
			}
			set
			{
				if ((this._DSCRIPTN != value))
				{
					this.SendPropertyChanging();
					this._DSCRIPTN = value;
					this.SendPropertyChanged("DSCRIPTN");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int")]
		public System.Nullable<int> ACTINDX
		{
			get
			{
				return this._ACTINDX;
			}
			set
			{
				if ((this._ACTINDX != value))
				{
					this.SendPropertyChanging();
					this._ACTINDX = value;
					this.SendPropertyChanged("ACTINDX");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF1", DbType="NVarChar(20)")]
		public string USERDEF1
		{
			get
			{
				return this._USERDEF1;
			}
			set
			{
				if ((this._USERDEF1 != value))
				{
					this.SendPropertyChanging();
					this._USERDEF1 = value;
					this.SendPropertyChanged("USERDEF1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDAT01", DbType="DateTime")]
		public System.Nullable<System.DateTime> USRDAT01
		{
			get
			{
				return this._USRDAT01;
			}
			set
			{
				if ((this._USRDAT01 != value))
				{
					this.SendPropertyChanging();
					this._USRDAT01 = value;
					this.SendPropertyChanged("USRDAT01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Int01", DbType="Int")]
		public System.Nullable<int> User_Defined_Int01
		{
			get
			{
				return this._User_Defined_Int01;
			}
			set
			{
				if ((this._User_Defined_Int01 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Int01 = value;
					this.SendPropertyChanged("User_Defined_Int01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Chk01", DbType="SmallInt")]
		public System.Nullable<short> User_Defined_Chk01
		{
			get
			{
				return this._User_Defined_Chk01;
			}
			set
			{
				if ((this._User_Defined_Chk01 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Chk01 = value;
					this.SendPropertyChanged("User_Defined_Chk01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERDEF2", DbType="NVarChar(20)")]
		public string USERDEF2
		{
			get
			{
				return this._USERDEF2;
			}
			set
			{
				if ((this._USERDEF2 != value))
				{
					this.SendPropertyChanging();
					this._USERDEF2 = value;
					this.SendPropertyChanged("USERDEF2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USRDAT02", DbType="DateTime")]
		public System.Nullable<System.DateTime> USRDAT02
		{
			get
			{
				return this._USRDAT02;
			}
			set
			{
				if ((this._USRDAT02 != value))
				{
					this.SendPropertyChanging();
					this._USRDAT02 = value;
					this.SendPropertyChanged("USRDAT02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Int02", DbType="Int")]
		public System.Nullable<int> User_Defined_Int02
		{
			get
			{
				return this._User_Defined_Int02;
			}
			set
			{
				if ((this._User_Defined_Int02 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Int02 = value;
					this.SendPropertyChanged("User_Defined_Int02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Chk02", DbType="SmallInt")]
		public System.Nullable<short> User_Defined_Chk02
		{
			get
			{
				return this._User_Defined_Chk02;
			}
			set
			{
				if ((this._User_Defined_Chk02 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Chk02 = value;
					this.SendPropertyChanged("User_Defined_Chk02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXTDCOST", DbType="Decimal(19,5) NOT NULL")]
		public decimal EXTDCOST
		{
			get
			{
				return this._EXTDCOST;
			}
			set
			{
				if ((this._EXTDCOST != value))
				{
					this.SendPropertyChanging();
					this._EXTDCOST = value;
					this.SendPropertyChanged("EXTDCOST");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OREXTCST", DbType="Decimal(19,5) NOT NULL")]
		public decimal OREXTCST
		{
			get
			{
				return this._OREXTCST;
			}
			set
			{
				if ((this._OREXTCST != value))
				{
					this.SendPropertyChanging();
					this._OREXTCST = value;
					this.SendPropertyChanged("OREXTCST");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10602")]
	public class ExpenseApprovals : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Expense_ID;
		
		private int _ORD;
		
		private int _eDM_List_Order;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		private int _eDM_Approval_Hold;
		
		private int _Status;
		
		private System.DateTime _eDM_Received_Date;
		
		private System.DateTime _eDM_Approval_Date;
		
		private int _ApprovalsOrder;
		
		private string _Requestor;
		
		private decimal _TotalPrice;
		
		private string _INTERID;
		
		private bool _Approved;
		
		private bool _Rejected;
		
		private bool _Processed;
		
		private bool _Visible;
		
		private EntityRef<ExpenseLine> _ExpenseLine;
		
		public ExpenseApprovals()
		{
			this._ExpenseLine = default(EntityRef<ExpenseLine>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Expense_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string eDM_Expense_ID
		{
			get
			{
				return this._eDM_Expense_ID;
			}
			set
			{
				if ((this._eDM_Expense_ID != value))
				{
					if (this._ExpenseLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._eDM_Expense_ID = value;
					this.SendPropertyChanged("eDM_Expense_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int ORD
		{
			get
			{
				return this._ORD;
			}
			set
			{
				if ((this._ORD != value))
				{
					if (this._ExpenseLine.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int eDM_List_Order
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_ID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Approval_Hold", DbType="Int NOT NULL")]
		public int eDM_Approval_Hold
		{
			get
			{
				return this._eDM_Approval_Hold;
			}
			set
			{
				if ((this._eDM_Approval_Hold != value))
				{
					this.SendPropertyChanging();
					this._eDM_Approval_Hold = value;
					this.SendPropertyChanged("eDM_Approval_Hold");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Status", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._Status = value;
					this.SendPropertyChanged("Status");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalsOrder", DbType="Int NOT NULL")]
		public int ApprovalsOrder
		{
			get
			{
				return this._ApprovalsOrder;
			}
			set
			{
				if ((this._ApprovalsOrder != value))
				{
					this.SendPropertyChanging();
					this._ApprovalsOrder = value;
					this.SendPropertyChanged("ApprovalsOrder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Requestor", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._Requestor = value;
					this.SendPropertyChanged("Requestor");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TotalPrice", DbType="Decimal(19,5) NOT NULL")]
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
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Approved", DbType="Bit NOT NULL")]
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
					this.SendPropertyChanging();
					this._Approved = value;
					this.SendPropertyChanged("Approved");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Rejected", DbType="Bit NOT NULL")]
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
					this.SendPropertyChanging();
					this._Rejected = value;
					this.SendPropertyChanged("Rejected");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Processed", DbType="Bit NOT NULL")]
		public bool Processed
		{
			get
			{
				return this._Processed;
			}
			set
			{
				if ((this._Processed != value))
				{
					this.SendPropertyChanging();
					this._Processed = value;
					this.SendPropertyChanged("Processed");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visible", DbType="Bit NOT NULL")]
		public bool Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				if ((this._Visible != value))
				{
					this.SendPropertyChanging();
					this._Visible = value;
					this.SendPropertyChanged("Visible");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ExpenseLine_ExpenseApprovals", Storage="_ExpenseLine", ThisKey="eDM_Expense_ID,ORD", OtherKey="eDM_Expense_ID,ORD", IsForeignKey=true)]
		public ExpenseLine ExpenseLine
		{
			get
			{
				return this._ExpenseLine.Entity;
			}
			set
			{
				ExpenseLine previousValue = this._ExpenseLine.Entity;
				if (((previousValue != value) 
							|| (this._ExpenseLine.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ExpenseLine.Entity = null;
						previousValue.ExpenseApprovals.Remove(this);
					}
					this._ExpenseLine.Entity = value;
					if ((value != null))
					{
						value.ExpenseApprovals.Add(this);
						this._eDM_Expense_ID = value.eDM_Expense_ID;
						this._ORD = value.ORD;
					}
					else
					{
						this._eDM_Expense_ID = default(string);
						this._ORD = default(int);
					}
					this.SendPropertyChanged("ExpenseLine");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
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
