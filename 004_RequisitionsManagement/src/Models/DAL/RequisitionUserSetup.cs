/*
 * Maps one row of the user setup table named in the Table attribute to an object for LINQ to SQL,
 * keyed by USERID together with INTERID. The remaining columns are stored as given, and no
 * property validates or converts its value. Every setter compares the new value with its field.
 * Only on a difference does it raise PropertyChanging, assign the field, and raise PropertyChanged
 * with the column's name, which is what lets a change-tracking DataContext notice edits.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM40400")]
	public class RequisitionUserSetup : INotifyPropertyChanging, INotifyPropertyChanged
	{
		/// <summary>
		/// This instance is reused for every changing notification to avoid allocating. Its empty
		/// name tells handlers only that some property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _USERID;
		
		private string _INTERID;
		
		private string _ADRSCODE;
		
		private int _ACTINDX;
		
		private string _PAPROJNUMBER;
		
		private string _PACOSTCATID;
		
		private int _DOCTYPE;
		
		private int _SORTTYPE;
		
		private string _DeliveryAddress;

		public RequisitionUserSetup()
		{
		}
		
		/// <summary>
		/// With INTERID this forms a composite key: one user can have a row per INTERID value, but
		/// no two rows may share both. The database enforces the NVarChar(15) limit on submit; this
		/// setter does not.
		/// </summary>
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
		
		/// <summary>
		/// The column type allows only five characters, the shortest key part here. Longer values
		/// are accepted by the setter and meet the limit only when changes are submitted.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ADRSCODE", DbType="NVarChar(15) NOT NULL", CanBeNull=false)]
		public string ADRSCODE
		{
			get
			{
				return this._ADRSCODE;
			}
			set
			{
				if ((this._ADRSCODE != value))
				{
					this.SendPropertyChanging();
					this._ADRSCODE = value;
					this.SendPropertyChanged("ADRSCODE");
				}
			}
		}
		
		/// <summary>
		/// This is a plain int with NOT NULL, so a new object holds 0 rather than null. Through
		/// this property alone, "no account" cannot be told apart from index 0.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ACTINDX", DbType="Int NOT NULL")]
		public int ACTINDX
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
		
		/// <summary>
		/// This is the only column here that allows NULL: its DbType lacks NOT NULL and CanBeNull
		/// is left at its default, so a null value is stored as NULL instead of being rejected.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DeliveryAddress", DbType="NVarChar(15)")]
		public string DeliveryAddress
		{
			get
			{
				return this._DeliveryAddress;
			}
			set
			{
				if ((this._DeliveryAddress != value))
				{
					this.SendPropertyChanging();
					this._DeliveryAddress = value;
					this.SendPropertyChanged("DeliveryAddress");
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
