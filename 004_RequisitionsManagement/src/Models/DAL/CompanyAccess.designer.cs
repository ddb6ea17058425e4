using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace RequisitionsManagement.Models.DAL
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM60100")]
	public class CompanyAccess : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private byte _TRKUSER;
		
		private string _USERID;
		
		private short _CMPANYID;
		
		private System.Data.Linq.Binary _SRBCHSEC_1;
		
		private System.Data.Linq.Binary _SRBCHSEC_2;
		
		private System.Data.Linq.Binary _SRBCHSEC_3;
		
		private System.Data.Linq.Binary _SRBCHSEC_4;
		
		private System.Data.Linq.Binary _SRBCHSEC_5;
		
		private System.Data.Linq.Binary _SRBCHSEC_6;
		
		private System.Data.Linq.Binary _SRBCHSEC_7;
		
		private System.Data.Linq.Binary _SRSFNSEC_1;
		
		private System.Data.Linq.Binary _SRSFNSEC_2;
		
		private System.Data.Linq.Binary _SRSFNSEC_3;
		
		private System.Data.Linq.Binary _SRSFNSEC_4;
		
		private System.Data.Linq.Binary _SRSFNSEC_5;
		
		private System.Data.Linq.Binary _SRSFNSEC_6;
		
		private System.Data.Linq.Binary _SRSFNSEC_7;
		
		private System.Data.Linq.Binary _MSCPRMIS;
		
		private int _DEX_ROW_ID;
		
    public CompanyAccess()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_TRKUSER", DbType="TinyInt NOT NULL")]
		public byte TRKUSER
		{
			get
			{
				return this._TRKUSER;
			}
			set
			{
				if ((this._TRKUSER != value))
				{
					this.SendPropertyChanging();
					this._TRKUSER = value;
					this.SendPropertyChanged("TRKUSER");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(15) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CMPANYID", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short CMPANYID
		{
			get
			{
				return this._CMPANYID;
			}
			set
			{
				if ((this._CMPANYID != value))
				{
					this.SendPropertyChanging();
					this._CMPANYID = value;
					this.SendPropertyChanged("CMPANYID");
				}
			}
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRBCHSEC_1", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRBCHSEC_1
		{
			get
			{
				return this._SRBCHSEC_1;
			}
			set
			{
				if ((this._SRBCHSEC_1 != value))
				{
					this.SendPropertyChanging();
					this._SRBCHSEC_1 = value;
					this.SendPropertyChanged("SRBCHSEC_1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRBCHSEC_2", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRBCHSEC_2
		{
			get
			{
				return this._SRBCHSEC_2;
			}
			set
			{
				if ((this._SRBCHSEC_2 != value))
				{
					this.SendPropertyChanging();
					this._SRBCHSEC_2 = value;
					this.SendPropertyChanged("SRBCHSEC_2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRBCHSEC_3", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRBCHSEC_3
		{
			get
			{
				return this._SRBCHSEC_3;
			}
			set
			{
				if ((this._SRBCHSEC_3 != value))
				{
					this.SendPropertyChanging();
					this._SRBCHSEC_3 = value;
					this.SendPropertyChanged("SRBCHSEC_3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRBCHSEC_4", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRBCHSEC_4
		{
			get
			{
				return this._SRBCHSEC_4;
			}
			set
			{
				if ((this._SRBCHSEC_4 != value))
				{
					this.SendPropertyChanging();
					this._SRBCHSEC_4 = value;
					this.SendPropertyChanged("SRBCHSEC_4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRBCHSEC_5", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRBCHSEC_5
		{
			get
			{
				return this._SRBCHSEC_5;
			}
			set
			{
				if ((this._SRBCHSEC_5 != value))
				{
					this.SendPropertyChanging();
					this._SRBCHSEC_5 = value;
					this.SendPropertyChanged("SRBCHSEC_5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRBCHSEC_6", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRBCHSEC_6
		{
			get
			{
				return this._SRBCHSEC_6;
			}
			set
			{
				if ((this._SRBCHSEC_6 != value))
				{
					this.SendPropertyChanging();
					this._SRBCHSEC_6 = value;
					this.SendPropertyChanged("SRBCHSEC_6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRBCHSEC_7", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRBCHSEC_7
		{
			get
			{
				return this._SRBCHSEC_7;
			}
			set
			{
				if ((this._SRBCHSEC_7 != value))
				{
					this.SendPropertyChanging();
					this._SRBCHSEC_7 = value;
					this.SendPropertyChanged("SRBCHSEC_7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRSFNSEC_1", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRSFNSEC_1
		{
			get
			{
				return this._SRSFNSEC_1;
			}
			set
			{
				if ((this._SRSFNSEC_1 != value))
				{
					this.SendPropertyChanging();
					this._SRSFNSEC_1 = value;
					this.SendPropertyChanged("SRSFNSEC_1");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRSFNSEC_2", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRSFNSEC_2
		{
			get
			{
				return this._SRSFNSEC_2;
			}
			set
			{
				if ((this._SRSFNSEC_2 != value))
				{
					this.SendPropertyChanging();
					this._SRSFNSEC_2 = value;
					this.SendPropertyChanged("SRSFNSEC_2");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRSFNSEC_3", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRSFNSEC_3
		{
			get
			{
				return this._SRSFNSEC_3;
			}
			set
			{
				if ((this._SRSFNSEC_3 != value))
				{
					this.SendPropertyChanging();
					this._SRSFNSEC_3 = value;
					this.SendPropertyChanged("SRSFNSEC_3");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRSFNSEC_4", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRSFNSEC_4
		{
			get
			{
				return this._SRSFNSEC_4;
			}
			set
			{
				if ((this._SRSFNSEC_4 != value))
				{
					this.SendPropertyChanging();
					this._SRSFNSEC_4 = value;
					this.SendPropertyChanged("SRSFNSEC_4");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRSFNSEC_5", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRSFNSEC_5
		{
			get
			{
				return this._SRSFNSEC_5;
			}
			set
			{
				if ((this._SRSFNSEC_5 != value))
				{
					this.SendPropertyChanging();
					this._SRSFNSEC_5 = value;
					this.SendPropertyChanged("SRSFNSEC_5");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRSFNSEC_6", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRSFNSEC_6
		{
			get
			{
				return this._SRSFNSEC_6;
			}
			set
			{
				if ((this._SRSFNSEC_6 != value))
				{
					this.SendPropertyChanging();
					this._SRSFNSEC_6 = value;
					this.SendPropertyChanged("SRSFNSEC_6");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SRSFNSEC_7", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary SRSFNSEC_7
		{
			get
			{
				return this._SRSFNSEC_7;
			}
			set
			{
				if ((this._SRSFNSEC_7 != value))
				{
					this.SendPropertyChanging();
					this._SRSFNSEC_7 = value;
					this.SendPropertyChanged("SRSFNSEC_7");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_MSCPRMIS", DbType="Binary(4) NOT NULL", CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		public System.Data.Linq.Binary MSCPRMIS
		{
			get
			{
				return this._MSCPRMIS;
			}
			set
			{
				if ((this._MSCPRMIS != value))
				{
					this.SendPropertyChanging();
					this._MSCPRMIS = value;
					this.SendPropertyChanged("MSCPRMIS");
				}
			}
		}
		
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
#pragma warning restore 1591
