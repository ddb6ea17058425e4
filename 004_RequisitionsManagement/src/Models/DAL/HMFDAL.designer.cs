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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10601")]
	public class ExpenseLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Expense_ID;
		
		private int _ORD;
		
		private string _eDM_ExpenseType_ID;
		
		private System.Nullable<System.DateTime> _EXPDATE;
		
		private short _HasReceipt;
		
		private decimal _Mileage;
		
		private decimal _MileRate;
		
		private int _ExtraPerson;
		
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
		
		private string _eDM_Document_Path;
		
		private System.Nullable<int> _DPCurrency;
		
		private System.Nullable<int> _DPCurrencyOriginating;
		
		private System.Nullable<decimal> _TaxAmount;
		
		private System.Nullable<decimal> _OriginatingTaxAmount;
		
		private System.Nullable<decimal> _BudgetAmount;
		
		private System.Nullable<decimal> _OrigBudgetAmount;
		
		private string _TaxDetail;
		
		private EntitySet<ExpenseLineComments> _ExpenseLineComments;
		
		private EntitySet<ExpenseApprovals> _ExpenseApprovals;
		
		private EntityRef<Expense> _Expense;

		#region PropertyChanged Events
		public event PropertyChangingEventHandler PropertyChanging;

		public event PropertyChangedEventHandler PropertyChanged;
		#endregion

		public ExpenseLine()
		{
			this._ExpenseLineComments = new EntitySet<ExpenseLineComments>(new Action<ExpenseLineComments>(this.attach_ExpenseLineComments), new Action<ExpenseLineComments>(this.detach_ExpenseLineComments));
			this._ExpenseApprovals = new EntitySet<ExpenseApprovals>(new Action<ExpenseApprovals>(this.attach_ExpenseApprovals), new Action<ExpenseApprovals>(this.detach_ExpenseApprovals));
			this._Expense = default(EntityRef<Expense>);
		}

		#region Primary Key Columns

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
					if (this._Expense.HasLoadedOrAssignedValue)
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
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
				}
			}
		}
		#endregion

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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_EXPDATE", DbType="DateTime")]
		public System.Nullable<System.DateTime> EXPDATE
		{
			get
			{
				return this._EXPDATE;
			}
			set
			{
				if ((this._EXPDATE != value))
				{
					this.SendPropertyChanging();
					this._EXPDATE = value;
					this.SendPropertyChanged("EXPDATE");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MileRate", DbType="Decimal(19,2) NOT NULL")]
		public decimal MileRate
		{
			get
			{
				return this._MileRate;
			}
			set
			{
				if ((this._MileRate != value))
				{
					this.SendPropertyChanging();
					this._MileRate = value;
					this.SendPropertyChanged("MileRate");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ExtraPerson", DbType="Int NOT NULL")]
		public int ExtraPerson
		{
			get
			{
				return this._ExtraPerson;
			}
			set
			{
				if ((this._ExtraPerson != value))
				{
					this.SendPropertyChanging();
					this._ExtraPerson = value;
					this.SendPropertyChanged("ExtraPerson");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Document_Path", DbType="NVarChar(255)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPCurrency", DbType="Int")]
		public System.Nullable<int> DPCurrency
		{
			get
			{
				return this._DPCurrency;
			}
			set
			{
				if ((this._DPCurrency != value))
				{
					this.SendPropertyChanging();
					this._DPCurrency = value;
					this.SendPropertyChanged("DPCurrency");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DPCurrencyOriginating", DbType="Int")]
		public System.Nullable<int> DPCurrencyOriginating
		{
			get
			{
				return this._DPCurrencyOriginating;
			}
			set
			{
				if ((this._DPCurrencyOriginating != value))
				{
					this.SendPropertyChanging();
					this._DPCurrencyOriginating = value;
					this.SendPropertyChanged("DPCurrencyOriginating");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxAmount", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> TaxAmount
		{
			get
			{
				return this._TaxAmount;
			}
			set
			{
				if ((this._TaxAmount != value))
				{
					this.SendPropertyChanging();
					this._TaxAmount = value;
					this.SendPropertyChanged("TaxAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OriginatingTaxAmount", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> OriginatingTaxAmount
		{
			get
			{
				return this._OriginatingTaxAmount;
			}
			set
			{
				if ((this._OriginatingTaxAmount != value))
				{
					this.SendPropertyChanging();
					this._OriginatingTaxAmount = value;
					this.SendPropertyChanged("OriginatingTaxAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_BudgetAmount", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> BudgetAmount
		{
			get
			{
				return this._BudgetAmount;
			}
			set
			{
				if ((this._BudgetAmount != value))
				{
					this.SendPropertyChanging();
					this._BudgetAmount = value;
					this.SendPropertyChanged("BudgetAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_OrigBudgetAmount", DbType="Decimal(19,5)")]
		public System.Nullable<decimal> OrigBudgetAmount
		{
			get
			{
				return this._OrigBudgetAmount;
			}
			set
			{
				if ((this._OrigBudgetAmount != value))
				{
					this.SendPropertyChanging();
					this._OrigBudgetAmount = value;
					this.SendPropertyChanged("OrigBudgetAmount");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxDetail", DbType="VarChar(15)")]
		public string TaxDetail
		{
			get
			{
				return this._TaxDetail;
			}
			set
			{
				if ((this._TaxDetail != value))
				{
					this.SendPropertyChanging();
					this._TaxDetail = value;
					this.SendPropertyChanged("TaxDetail");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ExpenseLine_ExpenseLineComments", Storage="_ExpenseLineComments", ThisKey="eDM_Expense_ID,ORD", OtherKey="eDM_Expense_ID,ORD")]
		public EntitySet<ExpenseLineComments> ExpenseLineComments
		{
			get
			{
				return this._ExpenseLineComments;
			}
			set
			{
				this._ExpenseLineComments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ExpenseLine_ExpenseApprovals", Storage="_ExpenseApprovals", ThisKey="eDM_Expense_ID,ORD", OtherKey="eDM_Expense_ID,ORD")]
		public EntitySet<ExpenseApprovals> ExpenseApprovals
		{
			get
			{
				return this._ExpenseApprovals;
			}
			set
			{
				this._ExpenseApprovals.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Expense_ExpenseLine", Storage="_Expense", ThisKey="eDM_Expense_ID", OtherKey="eDM_Expense_ID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
		public Expense Expense
		{
			get
			{
				return this._Expense.Entity;
			}
			set
			{
				Expense previousValue = this._Expense.Entity;
				if (((previousValue != value) 
							|| (this._Expense.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._Expense.Entity = null;
						previousValue.ExpenseLines.Remove(this);
					}
					this._Expense.Entity = value;
					if ((value != null))
					{
						value.ExpenseLines.Add(this);
						this._eDM_Expense_ID = value.eDM_Expense_ID;
					}
					else
					{
						this._eDM_Expense_ID = default(string);
					}
					this.SendPropertyChanged("Expense");
				}
			}
		}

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

		private void attach_ExpenseLineComments(ExpenseLineComments entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseLine = this;
		}

		private void detach_ExpenseLineComments(ExpenseLineComments entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseLine = null;
		}

		private void attach_ExpenseApprovals(ExpenseApprovals entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseLine = this;
		}

		private void detach_ExpenseApprovals(ExpenseApprovals entity)
		{
			this.SendPropertyChanging();
			entity.ExpenseLine = null;
		}
	}

	public class eDM_sp_GetNextExpenseIDForUserResult
	{
		
		private string _NextID;
		
		public eDM_sp_GetNextExpenseIDForUserResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_NextID", DbType="Char(21)")]
		public string NextID
		{
			get
			{
				return this._NextID;
			}
			set
			{
				if ((this._NextID != value))
				{
					this._NextID = value;
				}
			}
		}
	}

	public class eDM_sp_GetExpTypeUserDefaultsResult
	{
		
		private string _eDM_ExpenseType_ID;
		
		private int _LNITMSEQ;
		
		private string _FIELDNAM;
		
		private byte _Visible;
		
		private byte _eDM_Mandetory;
		
		private string _eDM_New_Name;
		
		private byte _eDM_Hint;
		
		private string _eDM_Hint_Description;
		
		public eDM_sp_GetExpTypeUserDefaultsResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_ExpenseType_ID", DbType="Char(15) NOT NULL", CanBeNull=false)]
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
					this._eDM_ExpenseType_ID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LNITMSEQ", DbType="Int NOT NULL")]
		public int LNITMSEQ
		{
			get
			{
				return this._LNITMSEQ;
			}
			set
			{
				if ((this._LNITMSEQ != value))
				{
					this._LNITMSEQ = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FIELDNAM", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string FIELDNAM
		{
			get
			{
				return this._FIELDNAM;
			}
			set
			{
				if ((this._FIELDNAM != value))
				{
					this._FIELDNAM = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Visible", DbType="TinyInt NOT NULL")]
		public byte Visible
		{
			get
			{
				return this._Visible;
			}
			set
			{
				if ((this._Visible != value))
				{
					this._Visible = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Mandetory", DbType="TinyInt NOT NULL")]
		public byte eDM_Mandetory
		{
			get
			{
				return this._eDM_Mandetory;
			}
			set
			{
				if ((this._eDM_Mandetory != value))
				{
					this._eDM_Mandetory = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_New_Name", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string eDM_New_Name
		{
			get
			{
				return this._eDM_New_Name;
			}
			set
			{
				if ((this._eDM_New_Name != value))
				{
					this._eDM_New_Name = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Hint", DbType="TinyInt NOT NULL")]
		public byte eDM_Hint
		{
			get
			{
				return this._eDM_Hint;
			}
			set
			{
				if ((this._eDM_Hint != value))
				{
					this._eDM_Hint = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Hint_Description", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string eDM_Hint_Description
		{
			get
			{
				return this._eDM_Hint_Description;
			}
			set
			{
				if ((this._eDM_Hint_Description != value))
				{
					this._eDM_Hint_Description = value;
				}
			}
		}
	}

	public class eDM_sp_GetCurrentExchangeRatesResult
	{
		
		private decimal _XCHGRATE;
		
		public eDM_sp_GetCurrentExchangeRatesResult()
		{
		}
		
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
					this._XCHGRATE = value;
				}
			}
		}
	}

	public class eDM_sp_GetExpenseTypeAccountResult
	{
		
		private string _acctNo;
		
		public eDM_sp_GetExpenseTypeAccountResult()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_acctNo", DbType="VarChar(29)")]
		public string acctNo
		{
			get
			{
				return this._acctNo;
			}
			set
			{
				if ((this._acctNo != value))
				{
					this._acctNo = value;
				}
			}
		}
	}
}
#pragma warning restore 1591
