/*
 * Maps dbo.eDME0007 rows, keyed by a single UNIQKEY character, that hold three small-integer
 * settings: eDM_Admin_Final_Approval, eDM_Line_Level_Rejection and eDM_Import_Expenses_Into.
 * DEX_ROW_ID is an identity column that the database fills in and LINQ to SQL reads back. Each
 * setter compares with the current value, then runs the Changing hook, PropertyChanging, the
 * write, PropertyChanged and the Changed hook, in that order.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.ComponentModel;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDME0007")]
	public partial class eDME0007 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging event,
		/// which avoids an allocation per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// With a Char(1) key, the table can hold at most one row per distinct character. A new
		/// object holds the char value '\0' until this field is set.
		/// </summary>
		private char _UNIQKEY;
		
		private short _eDM_Admin_Final_Approval;
		
		private short _eDM_Line_Level_Rejection;
		
		private short _eDM_Import_Expenses_Into;
		
		private int _DEX_ROW_ID;

    public eDME0007()
    {
      OnCreated();
    }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_UNIQKEY", DbType="Char(1) NOT NULL", IsPrimaryKey=true)]
		public char UNIQKEY
		{
			get
			{
				return this._UNIQKEY;
			}
			set
			{
				if ((this._UNIQKEY != value))
				{
					this.OneUNIQKEYChanging(value);
					this.SendPropertyChanging();
					this._UNIQKEY = value;
					this.SendPropertyChanged("UNIQKEY");
					this.OneUNIQKEYChanged();
				}
			}
		}
		
		/// <summary>
		/// The settings are stored as SmallInt. The class accepts any short value and gives the
		/// numbers no meaning of its own.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Admin_Final_Approval", DbType="SmallInt NOT NULL")]
		public short eDM_Admin_Final_Approval
		{
			get
			{
				return this._eDM_Admin_Final_Approval;
			}
			set
			{
				if ((this._eDM_Admin_Final_Approval != value))
				{
					this.OneDM_Admin_Final_ApprovalChanging(value);
					this.SendPropertyChanging();
					this._eDM_Admin_Final_Approval = value;
					this.SendPropertyChanged("eDM_Admin_Final_Approval");
					this.OneDM_Admin_Final_ApprovalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Line_Level_Rejection", DbType="SmallInt NOT NULL")]
		public short eDM_Line_Level_Rejection
		{
			get
			{
				return this._eDM_Line_Level_Rejection;
			}
			set
			{
				if ((this._eDM_Line_Level_Rejection != value))
				{
					this.OneDM_Line_Level_RejectionChanging(value);
					this.SendPropertyChanging();
					this._eDM_Line_Level_Rejection = value;
					this.SendPropertyChanged("eDM_Line_Level_Rejection");
					this.OneDM_Line_Level_RejectionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Import_Expenses_Into", DbType="SmallInt NOT NULL")]
		public short eDM_Import_Expenses_Into
		{
			get
			{
				return this._eDM_Import_Expenses_Into;
			}
			set
			{
				if ((this._eDM_Import_Expenses_Into != value))
				{
					this.OneDM_Import_Expenses_IntoChanging(value);
					this.SendPropertyChanging();
					this._eDM_Import_Expenses_Into = value;
					this.SendPropertyChanged("eDM_Import_Expenses_Into");
					this.OneDM_Import_Expenses_IntoChanged();
				}
			}
		}
		
		/// <summary>
		/// IsDbGenerated means LINQ to SQL does not send this value on insert. AutoSync.Always
		/// makes it read the column back after every insert and update, overwriting whatever was
		/// set here.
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
				// LINQ to SQL writes the Storage field directly when it reads the value back,
				// which bypasses this setter. These events therefore fire only when code assigns
				// the property.
				if ((this._DEX_ROW_ID != value))
				{
					this.OneDEX_ROW_IDChanging(value);
					this.SendPropertyChanging();
					this._DEX_ROW_ID = value;
					this.SendPropertyChanged("DEX_ROW_ID");
					this.OneDEX_ROW_IDChanged();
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
		
		/// <summary>
		/// Each call builds a new PropertyChangedEventArgs that carries the property name, unlike
		/// the shared changing args.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

    #region Extensibility Method Definitions
    partial void OneUNIQKEYChanging(char value);
    partial void OneUNIQKEYChanged();
    partial void OneDM_Admin_Final_ApprovalChanging(short value);
    partial void OneDM_Admin_Final_ApprovalChanged();
    partial void OneDM_Line_Level_RejectionChanging(short value);
    partial void OneDM_Line_Level_RejectionChanged();
    partial void OneDM_Import_Expenses_IntoChanging(short value);
    partial void OneDM_Import_Expenses_IntoChanged();
    partial void OneDEX_ROW_IDChanging(int value);
    partial void OneDEX_ROW_IDChanged();
    partial void OnCreated();
    #endregion
  }
}
