/*
 * Maps rows of table dbo.eDM00201 to a LINQ to SQL entity keyed by a single Char(1) column,
 * carrying fourteen setting columns stored as TinyInt (byte) or SmallInt (short) plus a
 * database-generated row number. Each setter compares the new value with its backing field and,
 * only when they differ, raises PropertyChanging, stores the value and raises PropertyChanged
 * naming the property. That before-and-after pair is what a tracking DataContext uses to detect
 * edits, so a change must go through the properties to be written by SubmitChanges. None of the
 * numeric settings is interpreted here; the class only holds and reports them.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00201")]
	public class setupAdditions : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One cached args object with an empty property name serves every PropertyChanging raise,
		/// so listeners are told only that some property will change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Defaults to '\0' in a new instance, so the key must be set before insert; with a
		/// one-character key, each distinct character identifies at most one row.
		/// </summary>
		private char _UNIQKEY;
		
		private byte _eDM_Enable_Add_Account;
		
		private short _eDM_Force_Resubmit;
		
		private byte _eDM_Show_Admin_in_Web;
		
		private short _eDM_Force_Password;
		
		private short _eDM_Password_Time;
		
		private byte _eDM_Enable_Rules;
		
		private byte _eDM_Enable_Rule_Rebuild;
		
		private short _eDM_Holiday_Option;
		
		private byte _eDM_Windows_Auth;
		
		private short _eDM_Target_Approval_1;
		
		private short _eDM_Target_Approval_2;
		
		private short _eDM_Target_Approval_3;
		
		private short _eDM_Target_Approval_4;
		
		private short _eDM_Target_Approval_5;
		
		private int _DEX_ROW_ID;
		
    /// <summary>
    /// All fields start at zero, so a fresh object describes every setting as 0 until callers fill
    /// it in.
    /// </summary>
    public setupAdditions()
    {
    }
    
		/// <summary>
		/// Sole identity member; LINQ to SQL does not allow a key member of an entity it already
		/// tracks to be changed, so moving a row to another key means delete and re-insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNIQKEY", DbType="Char(1) NOT NULL", IsPrimaryKey=true)]
		public char UNIQKEY
		{
			get
			{
				return this._UNIQKEY;
			}
			set
			{
				// Char != compares UTF-16 code units, so 'a' and 'A' are different values and
				// swapping between them raises both events.
				if ((this._UNIQKEY != value))
				{
					this.SendPropertyChanging();
					this._UNIQKEY = value;
					this.SendPropertyChanged("UNIQKEY");
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, range 0 to 255; nothing here limits the value to 0 or 1, so any
		/// byte is stored as given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Enable_Add_Account", DbType="TinyInt NOT NULL")]
		public byte eDM_Enable_Add_Account
		{
			get
			{
				return this._eDM_Enable_Add_Account;
			}
			set
			{
				if ((this._eDM_Enable_Add_Account != value))
				{
					this.SendPropertyChanging();
					this._eDM_Enable_Add_Account = value;
					this.SendPropertyChanged("eDM_Enable_Add_Account");
				}
			}
		}
		
		/// <summary>
		/// SmallInt maps to short, range -32768 to 32767; an int needs a cast to be assigned, and
		/// an unchecked cast wraps, for example (short)40000 becomes -25536.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Force_Resubmit", DbType="SmallInt NOT NULL")]
		public short eDM_Force_Resubmit
		{
			get
			{
				return this._eDM_Force_Resubmit;
			}
			set
			{
				if ((this._eDM_Force_Resubmit != value))
				{
					this.SendPropertyChanging();
					this._eDM_Force_Resubmit = value;
					this.SendPropertyChanged("eDM_Force_Resubmit");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Show_Admin_in_Web", DbType="TinyInt NOT NULL")]
		public byte eDM_Show_Admin_in_Web
		{
			get
			{
				return this._eDM_Show_Admin_in_Web;
			}
			set
			{
				if ((this._eDM_Show_Admin_in_Web != value))
				{
					this.SendPropertyChanging();
					this._eDM_Show_Admin_in_Web = value;
					this.SendPropertyChanged("eDM_Show_Admin_in_Web");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Force_Password", DbType="SmallInt NOT NULL")]
		public short eDM_Force_Password
		{
			get
			{
				return this._eDM_Force_Password;
			}
			set
			{
				if ((this._eDM_Force_Password != value))
				{
					this.SendPropertyChanging();
					this._eDM_Force_Password = value;
					this.SendPropertyChanged("eDM_Force_Password");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Password_Time", DbType="SmallInt NOT NULL")]
		public short eDM_Password_Time
		{
			get
			{
				return this._eDM_Password_Time;
			}
			set
			{
				if ((this._eDM_Password_Time != value))
				{
					this.SendPropertyChanging();
					this._eDM_Password_Time = value;
					this.SendPropertyChanged("eDM_Password_Time");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Enable_Rules", DbType="TinyInt NOT NULL")]
		public byte eDM_Enable_Rules
		{
			get
			{
				return this._eDM_Enable_Rules;
			}
			set
			{
				if ((this._eDM_Enable_Rules != value))
				{
					this.SendPropertyChanging();
					this._eDM_Enable_Rules = value;
					this.SendPropertyChanged("eDM_Enable_Rules");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Enable_Rule_Rebuild", DbType="TinyInt NOT NULL")]
		public byte eDM_Enable_Rule_Rebuild
		{
			get
			{
				return this._eDM_Enable_Rule_Rebuild;
			}
			set
			{
				if ((this._eDM_Enable_Rule_Rebuild != value))
				{
					this.SendPropertyChanging();
					this._eDM_Enable_Rule_Rebuild = value;
					this.SendPropertyChanged("eDM_Enable_Rule_Rebuild");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Holiday_Option", DbType="SmallInt NOT NULL")]
		public short eDM_Holiday_Option
		{
			get
			{
				return this._eDM_Holiday_Option;
			}
			set
			{
				if ((this._eDM_Holiday_Option != value))
				{
					this.SendPropertyChanging();
					this._eDM_Holiday_Option = value;
					this.SendPropertyChanged("eDM_Holiday_Option");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Windows_Auth", DbType="TinyInt NOT NULL")]
		public byte eDM_Windows_Auth
		{
			get
			{
				return this._eDM_Windows_Auth;
			}
			set
			{
				if ((this._eDM_Windows_Auth != value))
				{
					this.SendPropertyChanging();
					this._eDM_Windows_Auth = value;
					this.SendPropertyChanged("eDM_Windows_Auth");
				}
			}
		}
		
		/// <summary>
		/// The five target-approval columns are independent shorts with identical setter logic;
		/// nothing here orders them or checks them against each other.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Target_Approval_1", DbType="SmallInt NOT NULL")]
		public short eDM_Target_Approval_1
		{
			get
			{
				return this._eDM_Target_Approval_1;
			}
			set
			{
				if ((this._eDM_Target_Approval_1 != value))
				{
					this.SendPropertyChanging();
					this._eDM_Target_Approval_1 = value;
					this.SendPropertyChanged("eDM_Target_Approval_1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Target_Approval_2", DbType="SmallInt NOT NULL")]
		public short eDM_Target_Approval_2
		{
			get
			{
				return this._eDM_Target_Approval_2;
			}
			set
			{
				if ((this._eDM_Target_Approval_2 != value))
				{
					this.SendPropertyChanging();
					this._eDM_Target_Approval_2 = value;
					this.SendPropertyChanged("eDM_Target_Approval_2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Target_Approval_3", DbType="SmallInt NOT NULL")]
		public short eDM_Target_Approval_3
		{
			get
			{
				return this._eDM_Target_Approval_3;
			}
			set
			{
				if ((this._eDM_Target_Approval_3 != value))
				{
					this.SendPropertyChanging();
					this._eDM_Target_Approval_3 = value;
					this.SendPropertyChanged("eDM_Target_Approval_3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Target_Approval_4", DbType="SmallInt NOT NULL")]
		public short eDM_Target_Approval_4
		{
			get
			{
				return this._eDM_Target_Approval_4;
			}
			set
			{
				if ((this._eDM_Target_Approval_4 != value))
				{
					this.SendPropertyChanging();
					this._eDM_Target_Approval_4 = value;
					this.SendPropertyChanged("eDM_Target_Approval_4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Target_Approval_5", DbType="SmallInt NOT NULL")]
		public short eDM_Target_Approval_5
		{
			get
			{
				return this._eDM_Target_Approval_5;
			}
			set
			{
				if ((this._eDM_Target_Approval_5 != value))
				{
					this.SendPropertyChanging();
					this._eDM_Target_Approval_5 = value;
					this.SendPropertyChanged("eDM_Target_Approval_5");
				}
			}
		}
		
		/// <summary>
		/// AutoSync.Always makes LINQ to SQL refresh this IDENTITY value from the database after
		/// each insert and update, replacing whatever the object held; rows are identified by
		/// UNIQKEY, not by this number.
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
		
		/// <summary>
		/// Fires before the backing field is written so a tracking DataContext can keep the
		/// original values for later comparison.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Builds new args on each call because each one names the changed property; the name must
		/// match the property exactly for listeners that filter on it.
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
