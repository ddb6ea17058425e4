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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM10600")]
	public class Expense : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Expense_ID;
		
		private int _DOCTYPE;
		
		private System.DateTime _DOCDATE;
		
		private decimal _SUBTOTAL;
		
		private decimal _ORSUBTOT;
		
		private string _CURNCYID;
		
		private int _Status;
		
		private string _eDM_Document_Path;
		
		private string _INTERID;
		
		private string _USERID;
		
		private System.Nullable<decimal> _TaxAmount;
		
		private System.Nullable<decimal> _OriginatingTaxAmount;
		
		private string _TaxScheduleID;

        private EntitySet<ExpenseComment> _ExpenseComments;

        private EntitySet<ExpenseLine> _ExpenseLines;
		
		public Expense()
		{
			this._ExpenseComments = new EntitySet<ExpenseComment>(new Action<ExpenseComment>(this.attach_ExpenseComments), new Action<ExpenseComment>(this.detach_ExpenseComments));
			this._ExpenseLines = new EntitySet<ExpenseLine>(new Action<ExpenseLine>(this.attach_ExpenseLines), new Action<ExpenseLine>(this.detach_ExpenseLines));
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
					this.SendPropertyChanging();
					this._eDM_Expense_ID = value;
					this.SendPropertyChanged("eDM_Expense_ID");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SUBTOTAL", DbType="Decimal(19,5) NOT NULL")]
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
					this.SendPropertyChanging();
					this._SUBTOTAL = value;
					this.SendPropertyChanged("SUBTOTAL");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORSUBTOT", DbType="Decimal(19,5) NOT NULL")]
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
					this.SendPropertyChanging();
					this._ORSUBTOT = value;
					this.SendPropertyChanged("ORSUBTOT");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TaxScheduleID", DbType="VarChar(15)")]
		public string TaxScheduleID
		{
			get
			{
				return this._TaxScheduleID;
			}
			set
			{
				if ((this._TaxScheduleID != value))
				{
					this.SendPropertyChanging();
					this._TaxScheduleID = value;
					this.SendPropertyChanged("TaxScheduleID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Expense_ExpenseComment", Storage="_ExpenseComments", ThisKey="eDM_Expense_ID", OtherKey="eDM_Expense_ID")]
        public EntitySet<ExpenseComment> ExpenseComments
		{
			get
			{
				return this._ExpenseComments;
			}
			set
			{
				this._ExpenseComments.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Expense_ExpenseLine", Storage="_ExpenseLines", ThisKey="eDM_Expense_ID", OtherKey="eDM_Expense_ID")]
        public EntitySet<ExpenseLine> ExpenseLines
		{
			get
			{
				return this._ExpenseLines;
			}
			set
			{
				this._ExpenseLines.Assign(value);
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
		
        private void attach_ExpenseComments(ExpenseComment entity)
		{
			this.SendPropertyChanging();
			entity.Expense = this;
		}
		
        private void detach_ExpenseComments(ExpenseComment entity)
		{
			this.SendPropertyChanging();
			entity.Expense = null;
		}
		
        private void attach_ExpenseLines(ExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.Expense = this;
		}
		
        private void detach_ExpenseLines(ExpenseLine entity)
		{
			this.SendPropertyChanging();
			entity.Expense = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM03901")]
    public class ExpenseLineComments : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Expense_ID;
		
		private int _ORD;
		
		private int _CommentID;
		
		private string _USERID;
		
		private System.DateTime _DateTimeEntered;
		
		private bool _Autogenerated;
		
		private string _eDM_Req_Comment;
		
        private EntityRef<ExpenseLine> _ExpenseLine;
		
		public ExpenseLineComments()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommentID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CommentID
		{
			get
			{
				return this._CommentID;
			}
			set
			{
				if ((this._CommentID != value))
				{
					this.SendPropertyChanging();
					this._CommentID = value;
					this.SendPropertyChanged("CommentID");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTimeEntered", DbType="DateTime NOT NULL")]
		public System.DateTime DateTimeEntered
		{
			get
			{
				return this._DateTimeEntered;
			}
			set
			{
				if ((this._DateTimeEntered != value))
				{
					this.SendPropertyChanging();
					this._DateTimeEntered = value;
					this.SendPropertyChanged("DateTimeEntered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Autogenerated", DbType="Bit NOT NULL")]
		public bool Autogenerated
		{
			get
			{
				return this._Autogenerated;
			}
			set
			{
				if ((this._Autogenerated != value))
				{
					this.SendPropertyChanging();
					this._Autogenerated = value;
					this.SendPropertyChanged("Autogenerated");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Req_Comment", DbType="NVarChar(500)")]
		public string eDM_Req_Comment
		{
			get
			{
				return this._eDM_Req_Comment;
			}
			set
			{
				if ((this._eDM_Req_Comment != value))
				{
					this.SendPropertyChanging();
					this._eDM_Req_Comment = value;
					this.SendPropertyChanged("eDM_Req_Comment");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="ExpenseLine_ExpenseLineComments", Storage="_ExpenseLine", ThisKey="eDM_Expense_ID,ORD", OtherKey="eDM_Expense_ID,ORD", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
                        previousValue.ExpenseLineComments.Remove(this);
					}
                    this._ExpenseLine.Entity = value;
					if ((value != null))
					{
                        value.ExpenseLineComments.Add(this);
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_ExpenseComments")]
    public class ExpenseComment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _eDM_Expense_ID;
		
		private int _CommentID;
		
		private string _USERID;
		
		private System.DateTime _DateTimeEntered;
		
		private string _Note;
		
        private EntityRef<Expense> _Expense;
		
		public ExpenseComment()
		{
            this._Expense = default(EntityRef<Expense>);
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommentID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int CommentID
		{
			get
			{
				return this._CommentID;
			}
			set
			{
				if ((this._CommentID != value))
				{
					this.SendPropertyChanging();
					this._CommentID = value;
					this.SendPropertyChanged("CommentID");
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DateTimeEntered", DbType="DateTime NOT NULL")]
		public System.DateTime DateTimeEntered
		{
			get
			{
				return this._DateTimeEntered;
			}
			set
			{
				if ((this._DateTimeEntered != value))
				{
					this.SendPropertyChanging();
					this._DateTimeEntered = value;
					this.SendPropertyChanged("DateTimeEntered");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Note", DbType="NVarChar(500)")]
		public string Note
		{
			get
			{
				return this._Note;
			}
			set
			{
				if ((this._Note != value))
				{
					this.SendPropertyChanging();
					this._Note = value;
					this.SendPropertyChanged("Note");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="Expense_ExpenseComment", Storage="_Expense", ThisKey="eDM_Expense_ID", OtherKey="eDM_Expense_ID", IsForeignKey=true, DeleteOnNull=true, DeleteRule="CASCADE")]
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
                        previousValue.ExpenseComments.Remove(this);
					}
                    this._Expense.Entity = value;
					if ((value != null))
					{
                        value.ExpenseComments.Add(this);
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_ExpensesAttachments")]
    public class ExpensesAttachment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _FILEGUID;
		
		private string _eDM_Expense_ID;
		
		private int _ORD;
		
		private string _FileName;
		
		private string _Description;
		
		private string _Path;
		
		private string _Extension;
		
		public ExpensesAttachment()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FILEGUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid FILEGUID
		{
			get
			{
				return this._FILEGUID;
			}
			set
			{
				if ((this._FILEGUID != value))
				{
					this.SendPropertyChanging();
					this._FILEGUID = value;
					this.SendPropertyChanged("FILEGUID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Expense_ID", DbType="VarChar(21) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._eDM_Expense_ID = value;
					this.SendPropertyChanged("eDM_Expense_ID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				if ((this._FileName != value))
				{
					this.SendPropertyChanging();
					this._FileName = value;
					this.SendPropertyChanged("FileName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Path", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string Path
		{
			get
			{
				return this._Path;
			}
			set
			{
				if ((this._Path != value))
				{
					this.SendPropertyChanging();
					this._Path = value;
					this.SendPropertyChanged("Path");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Extension", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Extension
		{
			get
			{
				return this._Extension;
			}
			set
			{
				if ((this._Extension != value))
				{
					this.SendPropertyChanging();
					this._Extension = value;
					this.SendPropertyChanged("Extension");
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
