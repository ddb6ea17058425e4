/*
 * Maps rows of table dbo.eDM40001 to objects through LINQ to SQL attributes, with USERID as the
 * key and an identity column filled by the database. Each property setter compares the new value
 * with the stored field. Only if they differ does it raise PropertyChanging, assign the field,
 * then raise PropertyChanged with the property name, which lets a DataContext track edits for
 * later submission.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM40001")]
	public class ApproversALS : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// One shared instance with an empty name serves every PropertyChanging event, so no object
		/// is allocated per set and listeners cannot tell from it which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USERID;
		
		private string _ALS_User_ID;
		
		private byte _eDM_Enable_Add_AccountPM;
		
		private byte _eDM_Enable_Add_AccountPO;
		
		private byte _eDM_Enable_Add_AccountPA;
		
		private int _DEX_ROW_ID;
		
		public ApproversALS()
		{
		}

		/// <summary>
		/// USERID is the only column marked as primary key, so LINQ to SQL uses it to identify each
		/// row in updates and deletes.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string USERID
		{
			get
			{
				return this._USERID;
			}
			set
			{
				// Strings compare by value here, so assigning an equal value raises no events and
				// leaves the row unmarked.
				if ((this._USERID != value))
				{
					// Raised before the field changes, so a listener still sees the old value.
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ALS_User_ID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string ALS_User_ID
		{
			get
			{
				return this._ALS_User_ID;
			}
			set
			{
				if ((this._ALS_User_ID != value))
				{
					this.SendPropertyChanging();
					this._ALS_User_ID = value;
					this.SendPropertyChanged("ALS_User_ID");
				}
			}
		}
		
		/// <summary>
		/// The three flags are plain bytes from TinyInt columns; any value from 0 to 255 is
		/// accepted without checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Enable_Add_AccountPM", DbType="TinyInt NOT NULL")]
		public byte eDM_Enable_Add_AccountPM
		{
			get
			{
				return this._eDM_Enable_Add_AccountPM;
			}
			set
			{
				if ((this._eDM_Enable_Add_AccountPM != value))
				{
					this.SendPropertyChanging();
					this._eDM_Enable_Add_AccountPM = value;
					this.SendPropertyChanged("eDM_Enable_Add_AccountPM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Enable_Add_AccountPO", DbType="TinyInt NOT NULL")]
		public byte eDM_Enable_Add_AccountPO
		{
			get
			{
				return this._eDM_Enable_Add_AccountPO;
			}
			set
			{
				if ((this._eDM_Enable_Add_AccountPO != value))
				{
					this.SendPropertyChanging();
					this._eDM_Enable_Add_AccountPO = value;
					this.SendPropertyChanged("eDM_Enable_Add_AccountPO");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Enable_Add_AccountPA", DbType="TinyInt NOT NULL")]
		public byte eDM_Enable_Add_AccountPA
		{
			get
			{
				return this._eDM_Enable_Add_AccountPA;
			}
			set
			{
				if ((this._eDM_Enable_Add_AccountPA != value))
				{
					this.SendPropertyChanging();
					this._eDM_Enable_Add_AccountPA = value;
					this.SendPropertyChanged("eDM_Enable_Add_AccountPA");
				}
			}
		}
		
		/// <summary>
		/// The database assigns this identity value; with AutoSync.Always LINQ to SQL reads it back
		/// after each insert and update and writes it straight into the _DEX_ROW_ID field named by
		/// Storage.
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
