#pragma warning disable 1591

namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_ExpensesSetup")]
	public class ExpensesSetup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _setupID;
		
		private bool _DisplayDescription;
		
		private bool _DisplayExpenseDate;
		
		private bool _DisplayExpenseType;
		
		private bool _DisplayHasRcpt;
		
		private bool _DisplayMileage;
		
		private bool _DisplayExchangeRate;
		
		private bool _DisplayGLCode;
		
		private bool _DisplayGLDesc;
		
		private bool _DisplayProjectNumber;
		
		private bool _DisplayProjectName;
		
		private bool _DisplayCostCategory;
		
		private bool _DisplayCurrency;
		
		private bool _DisplayBillable;
		
		private bool _DisplayReimburse;
		
		private bool _DisplayCustomer;
		
		private bool _DisplayExpenseTotal;
		
		private bool _DisplayBudgetAmount;
		
		private bool _DisplayTaxAmount;

		private bool _DisplayAACode;
		
		private bool _BudgetCheckActive;
		
		private bool _BudgetOverrideActive;
		
		private bool _AutoEmail;

        private bool _ApproveAllActive;

		private string _LabelDescription;
		
		private string _LabelExpenseDate;
		
		private string _LabelExpenseType;
		
		private string _LabelHasRcpt;
		
		private string _LabelMileage;
		
		private string _LabelExchangeRate;
		
		private string _LabelGLCode;
		
		private string _LabelGLDesc;
		
		private string _LabelProjectNumber;
		
		private string _LabelProjectName;
		
		private string _LabelCostCategory;
		
		private string _LabelCurrency;
		
		private string _LabelBillable;
		
		private string _LabelReimburse;
		
		private string _LabelCustomer;
		
		private string _LabelExpenseTotal;
		
		private string _LabelBudgetAmount;
		
		private string _LabelTaxAmount;

		private string _LabelAACode;
		
		private EntitySet<ExpensesFinanceUser> _ExpensesFinanceUsers;

		public ExpensesSetup()
		{
			this._ExpensesFinanceUsers = new EntitySet<ExpensesFinanceUser>(new Action<ExpensesFinanceUser>(this.attach_ExpensesFinanceUsers), new Action<ExpensesFinanceUser>(this.detach_ExpensesFinanceUsers));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_setupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int setupID
		{
			get
			{
				return this._setupID;
			}
			set
			{
				if ((this._setupID != value))
				{
					this.SendPropertyChanging();
					this._setupID = value;
					this.SendPropertyChanged("setupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayDescription", DbType="Bit NOT NULL")]
		public bool DisplayDescription
		{
			get
			{
				return this._DisplayDescription;
			}
			set
			{
				if ((this._DisplayDescription != value))
				{
					this.SendPropertyChanging();
					this._DisplayDescription = value;
					this.SendPropertyChanged("DisplayDescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayExpenseDate", DbType="Bit NOT NULL")]
		public bool DisplayExpenseDate
		{
			get
			{
				return this._DisplayExpenseDate;
			}
			set
			{
				if ((this._DisplayExpenseDate != value))
				{
					this.SendPropertyChanging();
					this._DisplayExpenseDate = value;
					this.SendPropertyChanged("DisplayExpenseDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayExpenseType", DbType="Bit NOT NULL")]
		public bool DisplayExpenseType
		{
			get
			{
				return this._DisplayExpenseType;
			}
			set
			{
				if ((this._DisplayExpenseType != value))
				{
					this.SendPropertyChanging();
					this._DisplayExpenseType = value;
					this.SendPropertyChanged("DisplayExpenseType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayHasRcpt", DbType="Bit NOT NULL")]
		public bool DisplayHasRcpt
		{
			get
			{
				return this._DisplayHasRcpt;
			}
			set
			{
				if ((this._DisplayHasRcpt != value))
				{
					this.SendPropertyChanging();
					this._DisplayHasRcpt = value;
					this.SendPropertyChanged("DisplayHasRcpt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayMileage", DbType="Bit NOT NULL")]
		public bool DisplayMileage
		{
			get
			{
				return this._DisplayMileage;
			}
			set
			{
				if ((this._DisplayMileage != value))
				{
					this.SendPropertyChanging();
					this._DisplayMileage = value;
					this.SendPropertyChanged("DisplayMileage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayExchangeRate", DbType="Bit NOT NULL")]
		public bool DisplayExchangeRate
		{
			get
			{
				return this._DisplayExchangeRate;
			}
			set
			{
				if ((this._DisplayExchangeRate != value))
				{
					this.SendPropertyChanging();
					this._DisplayExchangeRate = value;
					this.SendPropertyChanged("DisplayExchangeRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayGLCode", DbType="Bit NOT NULL")]
		public bool DisplayGLCode
		{
			get
			{
				return this._DisplayGLCode;
			}
			set
			{
				if ((this._DisplayGLCode != value))
				{
					this.SendPropertyChanging();
					this._DisplayGLCode = value;
					this.SendPropertyChanged("DisplayGLCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayGLDesc", DbType="Bit NOT NULL")]
		public bool DisplayGLDesc
		{
			get
			{
				return this._DisplayGLDesc;
			}
			set
			{
				if ((this._DisplayGLDesc != value))
				{
					this.SendPropertyChanging();
					this._DisplayGLDesc = value;
					this.SendPropertyChanged("DisplayGLDesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayProjectNumber", DbType="Bit NOT NULL")]
		public bool DisplayProjectNumber
		{
			get
			{
				return this._DisplayProjectNumber;
			}
			set
			{
				if ((this._DisplayProjectNumber != value))
				{
					this.SendPropertyChanging();
					this._DisplayProjectNumber = value;
					this.SendPropertyChanged("DisplayProjectNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayProjectName", DbType="Bit NOT NULL")]
		public bool DisplayProjectName
		{
			get
			{
				return this._DisplayProjectName;
			}
			set
			{
				if ((this._DisplayProjectName != value))
				{
					this.SendPropertyChanging();
					this._DisplayProjectName = value;
					this.SendPropertyChanged("DisplayProjectName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayCostCategory", DbType="Bit NOT NULL")]
		public bool DisplayCostCategory
		{
			get
			{
				return this._DisplayCostCategory;
			}
			set
			{
				if ((this._DisplayCostCategory != value))
				{
					this.SendPropertyChanging();
					this._DisplayCostCategory = value;
					this.SendPropertyChanged("DisplayCostCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayCurrency", DbType="Bit NOT NULL")]
		public bool DisplayCurrency
		{
			get
			{
				return this._DisplayCurrency;
			}
			set
			{
				if ((this._DisplayCurrency != value))
				{
					this.SendPropertyChanging();
					this._DisplayCurrency = value;
					this.SendPropertyChanged("DisplayCurrency");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayBillable", DbType="Bit NOT NULL")]
		public bool DisplayBillable
		{
			get
			{
				return this._DisplayBillable;
			}
			set
			{
				if ((this._DisplayBillable != value))
				{
					this.SendPropertyChanging();
					this._DisplayBillable = value;
					this.SendPropertyChanged("DisplayBillable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayReimburse", DbType="Bit NOT NULL")]
		public bool DisplayReimburse
		{
			get
			{
				return this._DisplayReimburse;
			}
			set
			{
				if ((this._DisplayReimburse != value))
				{
					this.SendPropertyChanging();
					this._DisplayReimburse = value;
					this.SendPropertyChanged("DisplayReimburse");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayCustomer", DbType="Bit NOT NULL")]
		public bool DisplayCustomer
		{
			get
			{
				return this._DisplayCustomer;
			}
			set
			{
				if ((this._DisplayCustomer != value))
				{
					this.SendPropertyChanging();
					this._DisplayCustomer = value;
					this.SendPropertyChanged("DisplayCustomer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayExpenseTotal", DbType="Bit NOT NULL")]
		public bool DisplayExpenseTotal
		{
			get
			{
				return this._DisplayExpenseTotal;
			}
			set
			{
				if ((this._DisplayExpenseTotal != value))
				{
					this.SendPropertyChanging();
					this._DisplayExpenseTotal = value;
					this.SendPropertyChanged("DisplayExpenseTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayBudgetAmount", DbType="Bit NOT NULL")]
		public bool DisplayBudgetAmount
		{
			get
			{
				return this._DisplayBudgetAmount;
			}
			set
			{
				if ((this._DisplayBudgetAmount != value))
				{
					this.SendPropertyChanging();
					this._DisplayBudgetAmount = value;
					this.SendPropertyChanged("DisplayBudgetAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayTaxAmount", DbType="Bit NOT NULL")]
		public bool DisplayTaxAmount
		{
			get
			{
				return this._DisplayTaxAmount;
			}
			set
			{
				if ((this._DisplayTaxAmount != value))
				{
					this.SendPropertyChanging();
					this._DisplayTaxAmount = value;
					this.SendPropertyChanged("DisplayTaxAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayAACode", DbType="Bit NOT NULL")]
		public bool DisplayAACode
		{
			get
			{
				return this._DisplayAACode;
			}
			set
			{
				if ((this._DisplayAACode != value))
				{
					this.SendPropertyChanging();
					this._DisplayAACode = value;
					this.SendPropertyChanged("DisplayAACode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetCheckActive", DbType="Bit NOT NULL")]
		public bool BudgetCheckActive
		{
			get
			{
				return this._BudgetCheckActive;
			}
			set
			{
				if ((this._BudgetCheckActive != value))
				{
					this.SendPropertyChanging();
					this._BudgetCheckActive = value;
					this.SendPropertyChanged("BudgetCheckActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetOverrideActive", DbType="Bit NOT NULL")]
		public bool BudgetOverrideActive
		{
			get
			{
				return this._BudgetOverrideActive;
			}
			set
			{
				if ((this._BudgetOverrideActive != value))
				{
					this.SendPropertyChanging();
					this._BudgetOverrideActive = value;
					this.SendPropertyChanged("BudgetOverrideActive");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AutoEmail", DbType="Bit NOT NULL")]
		public bool AutoEmail
		{
			get
			{
				return this._AutoEmail;
			}
			set
			{
				if ((this._AutoEmail != value))
				{
					this.SendPropertyChanging();
					this._AutoEmail = value;
					this.SendPropertyChanged("AutoEmail");
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ApproveAllActive", DbType="Bit NOT NULL")]
        public bool ApproveAllActive
        {
            get
            {
                return this._ApproveAllActive;
            }
            set
            {
                if ((this._ApproveAllActive != value))
                {
                    this.SendPropertyChanging();
                    this._ApproveAllActive = value;
                    this.SendPropertyChanged("ApproveAllActive");
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelDescription", DbType="VarChar(50)")]
		public string LabelDescription
		{
			get
			{
				return this._LabelDescription;
			}
			set
			{
				if ((this._LabelDescription != value))
				{
					this.SendPropertyChanging();
					this._LabelDescription = value;
					this.SendPropertyChanged("LabelDescription");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelExpenseDate", DbType="VarChar(50)")]
		public string LabelExpenseDate
		{
			get
			{
				return this._LabelExpenseDate;
			}
			set
			{
				if ((this._LabelExpenseDate != value))
				{
					this.SendPropertyChanging();
					this._LabelExpenseDate = value;
					this.SendPropertyChanged("LabelExpenseDate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelExpenseType", DbType="VarChar(50)")]
		public string LabelExpenseType
		{
			get
			{
				return this._LabelExpenseType;
			}
			set
			{
				if ((this._LabelExpenseType != value))
				{
					this.SendPropertyChanging();
					this._LabelExpenseType = value;
					this.SendPropertyChanged("LabelExpenseType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelHasRcpt", DbType="VarChar(50)")]
		public string LabelHasRcpt
		{
			get
			{
				return this._LabelHasRcpt;
			}
			set
			{
				if ((this._LabelHasRcpt != value))
				{
					this.SendPropertyChanging();
					this._LabelHasRcpt = value;
					this.SendPropertyChanged("LabelHasRcpt");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelMileage", DbType="VarChar(50)")]
		public string LabelMileage
		{
			get
			{
				return this._LabelMileage;
			}
			set
			{
				if ((this._LabelMileage != value))
				{
					this.SendPropertyChanging();
					this._LabelMileage = value;
					this.SendPropertyChanged("LabelMileage");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelExchangeRate", DbType="VarChar(50)")]
		public string LabelExchangeRate
		{
			get
			{
				return this._LabelExchangeRate;
			}
			set
			{
				if ((this._LabelExchangeRate != value))
				{
					this.SendPropertyChanging();
					this._LabelExchangeRate = value;
					this.SendPropertyChanged("LabelExchangeRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelGLCode", DbType="VarChar(50)")]
		public string LabelGLCode
		{
			get
			{
				return this._LabelGLCode;
			}
			set
			{
				if ((this._LabelGLCode != value))
				{
					this.SendPropertyChanging();
					this._LabelGLCode = value;
					this.SendPropertyChanged("LabelGLCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelGLDesc", DbType="VarChar(50)")]
		public string LabelGLDesc
		{
			get
			{
				return this._LabelGLDesc;
			}
			set
			{
				if ((this._LabelGLDesc != value))
				{
					this.SendPropertyChanging();
					this._LabelGLDesc = value;
					this.SendPropertyChanged("LabelGLDesc");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelProjectNumber", DbType="VarChar(50)")]
		public string LabelProjectNumber
		{
			get
			{
				return this._LabelProjectNumber;
			}
			set
			{
				if ((this._LabelProjectNumber != value))
				{
					this.SendPropertyChanging();
					this._LabelProjectNumber = value;
					this.SendPropertyChanged("LabelProjectNumber");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelProjectName", DbType="VarChar(50)")]
		public string LabelProjectName
		{
			get
			{
				return this._LabelProjectName;
			}
			set
			{
				if ((this._LabelProjectName != value))
				{
					this.SendPropertyChanging();
					this._LabelProjectName = value;
					this.SendPropertyChanged("LabelProjectName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelCostCategory", DbType="VarChar(50)")]
		public string LabelCostCategory
		{
			get
			{
				return this._LabelCostCategory;
			}
			set
			{
				if ((this._LabelCostCategory != value))
				{
					this.SendPropertyChanging();
					this._LabelCostCategory = value;
					this.SendPropertyChanged("LabelCostCategory");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelCurrency", DbType="VarChar(50)")]
		public string LabelCurrency
		{
			get
			{
				return this._LabelCurrency;
			}
			set
			{
				if ((this._LabelCurrency != value))
				{
					this.SendPropertyChanging();
					this._LabelCurrency = value;
					this.SendPropertyChanged("LabelCurrency");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelBillable", DbType="VarChar(50)")]
		public string LabelBillable
		{
			get
			{
				return this._LabelBillable;
			}
			set
			{
				if ((this._LabelBillable != value))
				{
					this.SendPropertyChanging();
					this._LabelBillable = value;
					this.SendPropertyChanged("LabelBillable");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelReimburse", DbType="VarChar(50)")]
		public string LabelReimburse
		{
			get
			{
				return this._LabelReimburse;
			}
			set
			{
				if ((this._LabelReimburse != value))
				{
					this.SendPropertyChanging();
					this._LabelReimburse = value;
					this.SendPropertyChanged("LabelReimburse");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelCustomer", DbType="VarChar(50)")]
		public string LabelCustomer
		{
			get
			{
				return this._LabelCustomer;
			}
			set
			{
				if ((this._LabelCustomer != value))
				{
					this.SendPropertyChanging();
					this._LabelCustomer = value;
					this.SendPropertyChanged("LabelCustomer");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelExpenseTotal", DbType="VarChar(50)")]
		public string LabelExpenseTotal
		{
			get
			{
				return this._LabelExpenseTotal;
			}
			set
			{
				if ((this._LabelExpenseTotal != value))
				{
					this.SendPropertyChanging();
					this._LabelExpenseTotal = value;
					this.SendPropertyChanged("LabelExpenseTotal");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelBudgetAmount", DbType="VarChar(50)")]
		public string LabelBudgetAmount
		{
			get
			{
				return this._LabelBudgetAmount;
			}
			set
			{
				if ((this._LabelBudgetAmount != value))
				{
					this.SendPropertyChanging();
					this._LabelBudgetAmount = value;
					this.SendPropertyChanged("LabelBudgetAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelTaxAmount", DbType="VarChar(50)")]
		public string LabelTaxAmount
		{
			get
			{
				return this._LabelTaxAmount;
			}
			set
			{
				if ((this._LabelTaxAmount != value))
				{
					this.SendPropertyChanging();
					this._LabelTaxAmount = value;
					this.SendPropertyChanged("LabelTaxAmount");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LabelAACode", DbType="VarChar(50)")]
		public string LabelAACode
		{
			get
			{
				return this._LabelAACode;
			}
			set
			{
				if ((this._LabelAACode != value))
				{
					this.SendPropertyChanging();
					this._LabelAACode = value;
					this.SendPropertyChanged("LabelAACode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ExpensesSetup_ExpensesFinanceUser", Storage="_ExpensesFinanceUsers", ThisKey="setupID", OtherKey="setupID")]
		public EntitySet<ExpensesFinanceUser> ExpensesFinanceUsers
		{
			get
			{
				return this._ExpensesFinanceUsers;
			}
			set
			{
				this._ExpensesFinanceUsers.Assign(value);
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

		private void attach_ExpensesFinanceUsers(ExpensesFinanceUser entity)
		{
			this.SendPropertyChanging();
			entity.ExpensesSetup = this;
		}
		
		private void detach_ExpensesFinanceUsers(ExpensesFinanceUser entity)
		{
			this.SendPropertyChanging();
			entity.ExpensesSetup = null;
		}
	}

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM40600")]
    public class ExpenseUserSetup : INotifyPropertyChanging, INotifyPropertyChanged
    {
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USERID;
		
		private string _INTERID;
		
		private string _PAPROJNUMBER;
		
		private string _PACOSTCATID;
		
		private int _DOCTYPE;
		
		private int _SORTTYPE;

		public ExpenseUserSetup()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="NVarChar(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_INTERID", DbType="NVarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PAPROJNUMBER", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_PACOSTCATID", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SORTTYPE", DbType="Int NOT NULL")]
		public int SORTTYPE
		{
			get
			{
				return this._SORTTYPE;
			}
			set
			{
				if ((this._SORTTYPE != value))
				{
					this.SendPropertyChanging();
					this._SORTTYPE = value;
					this.SendPropertyChanged("SORTTYPE");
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
