namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_ExpensesApprovalsHeader_TEMP")]
	public partial class ExpensesApprovalsHeader_TEMP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Expense_ID;
		
		private int _ApprovalsOrder;
		
		private int _eDM_List_Order;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		private int _eDM_Approval_Hold;
		
		private string _Requestor;
		
		private decimal _TotalPrice;
		
		private string _INTERID;
		
		private bool _Approved;
		
		private bool _Rejected;
		
		private bool _Processed;
		
		private System.DateTime _eDM_Received_Date;
		
		private bool _Visible;
		
		private EntitySet<ExpensesApprovalsDetails_TEMP> _ExpensesApprovalsDetails_TEMPs;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OneDM_Expense_IDChanging(string value);
		partial void OneDM_Expense_IDChanged();
		partial void OnApprovalsOrderChanging(int value);
		partial void OnApprovalsOrderChanged();
		partial void OneDM_List_OrderChanging(int value);
		partial void OneDM_List_OrderChanged();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
		partial void OneDM_List_IDChanging(string value);
		partial void OneDM_List_IDChanged();
		partial void OneDM_Approval_HoldChanging(int value);
		partial void OneDM_Approval_HoldChanged();
		partial void OnRequestorChanging(string value);
		partial void OnRequestorChanged();
		partial void OnTotalPriceChanging(decimal value);
		partial void OnTotalPriceChanged();
		partial void OnINTERIDChanging(string value);
		partial void OnINTERIDChanged();
		partial void OnApprovedChanging(bool value);
		partial void OnApprovedChanged();
		partial void OnRejectedChanging(bool value);
		partial void OnRejectedChanged();
		partial void OnProcessedChanging(bool value);
		partial void OnProcessedChanged();
		partial void OneDM_Received_DateChanging(System.DateTime value);
		partial void OneDM_Received_DateChanged();
		partial void OnVisibleChanging(bool value);
		partial void OnVisibleChanged();
		#endregion
		
		public ExpensesApprovalsHeader_TEMP()
		{
			this._ExpensesApprovalsDetails_TEMPs = new EntitySet<ExpensesApprovalsDetails_TEMP>(new Action<ExpensesApprovalsDetails_TEMP>(this.attach_ExpensesApprovalsDetails_TEMPs), new Action<ExpensesApprovalsDetails_TEMP>(this.detach_ExpensesApprovalsDetails_TEMPs));
			OnCreated();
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
					this.OneDM_Expense_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Expense_ID = value;
					this.SendPropertyChanged("eDM_Expense_ID");
					this.OneDM_Expense_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalsOrder", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnApprovalsOrderChanging(value);
					this.SendPropertyChanging();
					this._ApprovalsOrder = value;
					this.SendPropertyChanged("ApprovalsOrder");
					this.OnApprovalsOrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="Int NOT NULL")]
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
					this.OneDM_List_OrderChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
					this.OneDM_List_OrderChanged();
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
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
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
					this.OneDM_List_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_ID = value;
					this.SendPropertyChanged("eDM_List_ID");
					this.OneDM_List_IDChanged();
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
					this.OneDM_Approval_HoldChanging(value);
					this.SendPropertyChanging();
					this._eDM_Approval_Hold = value;
					this.SendPropertyChanged("eDM_Approval_Hold");
					this.OneDM_Approval_HoldChanged();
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
					this.OnRequestorChanging(value);
					this.SendPropertyChanging();
					this._Requestor = value;
					this.SendPropertyChanged("Requestor");
					this.OnRequestorChanged();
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
					this.OnTotalPriceChanging(value);
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
					this.OnTotalPriceChanged();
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
					this.OnINTERIDChanging(value);
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
					this.OnINTERIDChanged();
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
					this.OnApprovedChanging(value);
					this.SendPropertyChanging();
					this._Approved = value;
					this.SendPropertyChanged("Approved");
					this.OnApprovedChanged();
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
					this.OnRejectedChanging(value);
					this.SendPropertyChanging();
					this._Rejected = value;
					this.SendPropertyChanged("Rejected");
					this.OnRejectedChanged();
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
					this.OnProcessedChanging(value);
					this.SendPropertyChanging();
					this._Processed = value;
					this.SendPropertyChanged("Processed");
					this.OnProcessedChanged();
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
					this.OneDM_Received_DateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Received_Date = value;
					this.SendPropertyChanged("eDM_Received_Date");
					this.OneDM_Received_DateChanged();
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
					this.OnVisibleChanging(value);
					this.SendPropertyChanging();
					this._Visible = value;
					this.SendPropertyChanged("Visible");
					this.OnVisibleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ExpensesApprovalsHeader_TEMP_ExpensesApprovalsDetails_TEMP", Storage="_ExpensesApprovalsDetails_TEMPs", ThisKey="eDM_Expense_ID,ApprovalsOrder", OtherKey="eDM_Expense_ID,ApprovalsOrder")]
		public EntitySet<ExpensesApprovalsDetails_TEMP> ExpensesApprovalsDetails_TEMPs
		{
			get
			{
				return this._ExpensesApprovalsDetails_TEMPs;
			}
			set
			{
				this._ExpensesApprovalsDetails_TEMPs.Assign(value);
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

		private void attach_ExpensesApprovalsDetails_TEMPs(ExpensesApprovalsDetails_TEMP entity)
		{
			this.SendPropertyChanging();
			entity.ExpensesApprovalsHeader_TEMP = this;
		}
		
		private void detach_ExpensesApprovalsDetails_TEMPs(ExpensesApprovalsDetails_TEMP entity)
		{
			this.SendPropertyChanging();
			entity.ExpensesApprovalsHeader_TEMP = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_ExpensesApprovalsDetails_TEMP")]
	public partial class ExpensesApprovalsDetails_TEMP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Expense_ID;
		
		private int _ApprovalsOrder;
		
		private int _ORD;
		
		private int _eDM_List_Order;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		private int _eDM_Approval_Hold;
		
		private bool _Approved;
		
		private bool _Rejected;
		
		private EntityRef<ExpensesApprovalsHeader_TEMP> _ExpensesApprovalsHeader_TEMP;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OneDM_Expense_IDChanging(string value);
		partial void OneDM_Expense_IDChanged();
		partial void OnApprovalsOrderChanging(int value);
		partial void OnApprovalsOrderChanged();
		partial void OnORDChanging(int value);
		partial void OnORDChanged();
		partial void OneDM_List_OrderChanging(int value);
		partial void OneDM_List_OrderChanged();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
		partial void OneDM_List_IDChanging(string value);
		partial void OneDM_List_IDChanged();
		partial void OneDM_Approval_HoldChanging(int value);
		partial void OneDM_Approval_HoldChanged();
		partial void OnApprovedChanging(bool value);
		partial void OnApprovedChanged();
		partial void OnRejectedChanging(bool value);
		partial void OnRejectedChanged();
		#endregion
		
		public ExpensesApprovalsDetails_TEMP()
		{
			this._ExpensesApprovalsHeader_TEMP = default(EntityRef<ExpensesApprovalsHeader_TEMP>);
			OnCreated();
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
					if (this._ExpensesApprovalsHeader_TEMP.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OneDM_Expense_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Expense_ID = value;
					this.SendPropertyChanged("eDM_Expense_ID");
					this.OneDM_Expense_IDChanged();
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
					this.OnApprovalsOrderChanging(value);
					this.SendPropertyChanging();
					this._ApprovalsOrder = value;
					this.SendPropertyChanged("ApprovalsOrder");
					this.OnApprovalsOrderChanged();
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
					this.OnORDChanging(value);
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
					this.OnORDChanged();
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
					this.OneDM_List_OrderChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
					this.OneDM_List_OrderChanged();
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
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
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
					this.OneDM_List_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_ID = value;
					this.SendPropertyChanged("eDM_List_ID");
					this.OneDM_List_IDChanged();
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
					this.OneDM_Approval_HoldChanging(value);
					this.SendPropertyChanging();
					this._eDM_Approval_Hold = value;
					this.SendPropertyChanged("eDM_Approval_Hold");
					this.OneDM_Approval_HoldChanged();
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
					this.OnApprovedChanging(value);
					this.SendPropertyChanging();
					this._Approved = value;
					this.SendPropertyChanged("Approved");
					this.OnApprovedChanged();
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
					this.OnRejectedChanging(value);
					this.SendPropertyChanging();
					this._Rejected = value;
					this.SendPropertyChanged("Rejected");
					this.OnRejectedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ExpensesApprovalsHeader_TEMP_ExpensesApprovalsDetails_TEMP", Storage="_ExpensesApprovalsHeader_TEMP", ThisKey="eDM_Expense_ID,ApprovalsOrder", OtherKey="eDM_Expense_ID,ApprovalsOrder", IsForeignKey=true)]
		public ExpensesApprovalsHeader_TEMP ExpensesApprovalsHeader_TEMP
		{
			get
			{
				return this._ExpensesApprovalsHeader_TEMP.Entity;
			}
			set
			{
				ExpensesApprovalsHeader_TEMP previousValue = this._ExpensesApprovalsHeader_TEMP.Entity;
				if (((previousValue != value) 
							|| (this._ExpensesApprovalsHeader_TEMP.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._ExpensesApprovalsHeader_TEMP.Entity = null;
						previousValue.ExpensesApprovalsDetails_TEMPs.Remove(this);
					}
					this._ExpensesApprovalsHeader_TEMP.Entity = value;
					if ((value != null))
					{
						value.ExpensesApprovalsDetails_TEMPs.Add(this);
						this._eDM_Expense_ID = value.eDM_Expense_ID;
						this._ApprovalsOrder = value.ApprovalsOrder;
					}
					else
					{
						this._eDM_Expense_ID = default(string);
						this._ApprovalsOrder = default(int);
					}
					this.SendPropertyChanged("ExpensesApprovalsHeader_TEMP");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_SalesApprovalsHeader_TEMP")]
	public partial class SalesApprovalsHeader_TEMP : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Sales_ID;
		
		private int _ApprovalsOrder;
		
		private int _eDM_List_Order;
		
		private string _USERID;
		
		private string _eDM_List_ID;
		
		private int _eDM_Approval_Hold;
		
		private string _Requestor;
		
		private decimal _TotalPrice;
		
		private string _INTERID;
		
		private bool _Approved;
		
		private bool _Rejected;
		
		private bool _Processed;
		
		private System.DateTime _eDM_Received_Date;
		
		private bool _Visible;
		
		private EntitySet<SalesApprovalsDetails_TEMP> _SalesApprovalsDetails_TEMPs;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OneDM_Sales_IDChanging(string value);
		partial void OneDM_Sales_IDChanged();
		partial void OnApprovalsOrderChanging(int value);
		partial void OnApprovalsOrderChanged();
		partial void OneDM_List_OrderChanging(int value);
		partial void OneDM_List_OrderChanged();
		partial void OnUSERIDChanging(string value);
		partial void OnUSERIDChanged();
		partial void OneDM_List_IDChanging(string value);
		partial void OneDM_List_IDChanged();
		partial void OneDM_Approval_HoldChanging(int value);
		partial void OneDM_Approval_HoldChanged();
		partial void OnRequestorChanging(string value);
		partial void OnRequestorChanged();
		partial void OnTotalPriceChanging(decimal value);
		partial void OnTotalPriceChanged();
		partial void OnINTERIDChanging(string value);
		partial void OnINTERIDChanged();
		partial void OnApprovedChanging(bool value);
		partial void OnApprovedChanged();
		partial void OnRejectedChanging(bool value);
		partial void OnRejectedChanged();
		partial void OnProcessedChanging(bool value);
		partial void OnProcessedChanged();
		partial void OneDM_Received_DateChanging(System.DateTime value);
		partial void OneDM_Received_DateChanged();
		partial void OnVisibleChanging(bool value);
		partial void OnVisibleChanged();
		#endregion
		
		public SalesApprovalsHeader_TEMP()
		{
			this._SalesApprovalsDetails_TEMPs = new EntitySet<SalesApprovalsDetails_TEMP>(new Action<SalesApprovalsDetails_TEMP>(this.attach_SalesApprovalsDetails_TEMPs), new Action<SalesApprovalsDetails_TEMP>(this.detach_SalesApprovalsDetails_TEMPs));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Sales_ID", DbType="NVarChar(21) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.OneDM_Sales_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Sales_ID = value;
					this.SendPropertyChanged("eDM_Sales_ID");
					this.OneDM_Sales_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApprovalsOrder", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnApprovalsOrderChanging(value);
					this.SendPropertyChanging();
					this._ApprovalsOrder = value;
					this.SendPropertyChanged("ApprovalsOrder");
					this.OnApprovalsOrderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_List_Order", DbType="Int NOT NULL")]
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
					this.OneDM_List_OrderChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_Order = value;
					this.SendPropertyChanged("eDM_List_Order");
					this.OneDM_List_OrderChanged();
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
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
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
					this.OneDM_List_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_List_ID = value;
					this.SendPropertyChanged("eDM_List_ID");
					this.OneDM_List_IDChanged();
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
					this.OneDM_Approval_HoldChanging(value);
					this.SendPropertyChanging();
					this._eDM_Approval_Hold = value;
					this.SendPropertyChanged("eDM_Approval_Hold");
					this.OneDM_Approval_HoldChanged();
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
					this.OnRequestorChanging(value);
					this.SendPropertyChanging();
					this._Requestor = value;
					this.SendPropertyChanged("Requestor");
					this.OnRequestorChanged();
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
					this.OnTotalPriceChanging(value);
					this.SendPropertyChanging();
					this._TotalPrice = value;
					this.SendPropertyChanged("TotalPrice");
					this.OnTotalPriceChanged();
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
					this.OnINTERIDChanging(value);
					this.SendPropertyChanging();
					this._INTERID = value;
					this.SendPropertyChanged("INTERID");
					this.OnINTERIDChanged();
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
					this.OnApprovedChanging(value);
					this.SendPropertyChanging();
					this._Approved = value;
					this.SendPropertyChanged("Approved");
					this.OnApprovedChanged();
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
					this.OnRejectedChanging(value);
					this.SendPropertyChanging();
					this._Rejected = value;
					this.SendPropertyChanged("Rejected");
					this.OnRejectedChanged();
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
					this.OnProcessedChanging(value);
					this.SendPropertyChanging();
					this._Processed = value;
					this.SendPropertyChanged("Processed");
					this.OnProcessedChanged();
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
					this.OneDM_Received_DateChanging(value);
					this.SendPropertyChanging();
					this._eDM_Received_Date = value;
					this.SendPropertyChanged("eDM_Received_Date");
					this.OneDM_Received_DateChanged();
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
					this.OnVisibleChanging(value);
					this.SendPropertyChanging();
					this._Visible = value;
					this.SendPropertyChanged("Visible");
					this.OnVisibleChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SalesApprovalsHeader_TEMP_SalesApprovalsDetails_TEMP", Storage="_SalesApprovalsDetails_TEMPs", ThisKey="eDM_Sales_ID,ApprovalsOrder", OtherKey="eDM_Sales_ID,ApprovalsOrder")]
		public EntitySet<SalesApprovalsDetails_TEMP> SalesApprovalsDetails_TEMPs
		{
			get
			{
				return this._SalesApprovalsDetails_TEMPs;
			}
			set
			{
				this._SalesApprovalsDetails_TEMPs.Assign(value);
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

		private void attach_SalesApprovalsDetails_TEMPs(SalesApprovalsDetails_TEMP entity)
		{
			this.SendPropertyChanging();
			entity.SalesApprovalsHeader_TEMP = this;
		}
		
		private void detach_SalesApprovalsDetails_TEMPs(SalesApprovalsDetails_TEMP entity)
		{
			this.SendPropertyChanging();
			entity.SalesApprovalsHeader_TEMP = null;
		}
	}
}
#pragma warning restore 1591
