namespace RequisitionsManagement.Models.DAL {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.POP10306")]
	public class POP10306 : INotifyPropertyChanging, INotifyPropertyChanged	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _POPRCTNM;
		
		private string _User_Defined_List01;
		
		private string _User_Defined_List02;
		
		private string _User_Defined_List03;
		
		private string _User_Defined_List04;
		
		private string _User_Defined_List05;
		
		private string _User_Defined_Text01;
		
		private string _User_Defined_Text02;
		
		private string _User_Defined_Text03;
		
		private string _User_Defined_Text04;
		
		private string _User_Defined_Text05;
		
		private string _User_Defined_Text06;
		
		private string _User_Defined_Text07;
		
		private string _User_Defined_Text08;
		
		private string _User_Defined_Text09;
		
		private string _User_Defined_Text10;
		
		private System.DateTime _User_Defined_Date01;
		
		private System.DateTime _User_Defined_Date02;
		
		private System.DateTime _User_Defined_Date03;
		
		private System.DateTime _User_Defined_Date04;
		
		private System.DateTime _User_Defined_Date05;
		
		private System.DateTime _User_Defined_Date06;
		
		private System.DateTime _User_Defined_Date07;
		
		private System.DateTime _User_Defined_Date08;
		
		private System.DateTime _User_Defined_Date09;
		
		private System.DateTime _User_Defined_Date10;
		
		private System.DateTime _User_Defined_Date11;
		
		private System.DateTime _User_Defined_Date12;
		
		private System.DateTime _User_Defined_Date13;
		
		private System.DateTime _User_Defined_Date14;
		
		private System.DateTime _User_Defined_Date15;
		
		private System.DateTime _User_Defined_Date16;
		
		private System.DateTime _User_Defined_Date17;
		
		private System.DateTime _User_Defined_Date18;
		
		private System.DateTime _User_Defined_Date19;
		
		private System.DateTime _User_Defined_Date20;
		
		private int _DEX_ROW_ID;
		
		public POP10306()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_POPRCTNM", DbType="Char(17) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string POPRCTNM
		{
			get
			{
				return this._POPRCTNM;
			}
			set
			{
				if ((this._POPRCTNM != value))
				{
					this.SendPropertyChanging();
					this._POPRCTNM = value;
					this.SendPropertyChanged("POPRCTNM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_List01", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_List01
		{
			get
			{
				return this._User_Defined_List01;
			}
			set
			{
				if ((this._User_Defined_List01 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_List01 = value;
					this.SendPropertyChanged("User_Defined_List01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_List02", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_List02
		{
			get
			{
				return this._User_Defined_List02;
			}
			set
			{
				if ((this._User_Defined_List02 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_List02 = value;
					this.SendPropertyChanged("User_Defined_List02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_List03", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_List03
		{
			get
			{
				return this._User_Defined_List03;
			}
			set
			{
				if ((this._User_Defined_List03 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_List03 = value;
					this.SendPropertyChanged("User_Defined_List03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_List04", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_List04
		{
			get
			{
				return this._User_Defined_List04;
			}
			set
			{
				if ((this._User_Defined_List04 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_List04 = value;
					this.SendPropertyChanged("User_Defined_List04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_List05", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_List05
		{
			get
			{
				return this._User_Defined_List05;
			}
			set
			{
				if ((this._User_Defined_List05 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_List05 = value;
					this.SendPropertyChanged("User_Defined_List05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text01", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text01
		{
			get
			{
				return this._User_Defined_Text01;
			}
			set
			{
				if ((this._User_Defined_Text01 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text01 = value;
					this.SendPropertyChanged("User_Defined_Text01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text02", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text02
		{
			get
			{
				return this._User_Defined_Text02;
			}
			set
			{
				if ((this._User_Defined_Text02 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text02 = value;
					this.SendPropertyChanged("User_Defined_Text02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text03", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text03
		{
			get
			{
				return this._User_Defined_Text03;
			}
			set
			{
				if ((this._User_Defined_Text03 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text03 = value;
					this.SendPropertyChanged("User_Defined_Text03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text04", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text04
		{
			get
			{
				return this._User_Defined_Text04;
			}
			set
			{
				if ((this._User_Defined_Text04 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text04 = value;
					this.SendPropertyChanged("User_Defined_Text04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text05", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text05
		{
			get
			{
				return this._User_Defined_Text05;
			}
			set
			{
				if ((this._User_Defined_Text05 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text05 = value;
					this.SendPropertyChanged("User_Defined_Text05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text06", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text06
		{
			get
			{
				return this._User_Defined_Text06;
			}
			set
			{
				if ((this._User_Defined_Text06 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text06 = value;
					this.SendPropertyChanged("User_Defined_Text06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text07", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text07
		{
			get
			{
				return this._User_Defined_Text07;
			}
			set
			{
				if ((this._User_Defined_Text07 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text07 = value;
					this.SendPropertyChanged("User_Defined_Text07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text08", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text08
		{
			get
			{
				return this._User_Defined_Text08;
			}
			set
			{
				if ((this._User_Defined_Text08 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text08 = value;
					this.SendPropertyChanged("User_Defined_Text08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text09", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text09
		{
			get
			{
				return this._User_Defined_Text09;
			}
			set
			{
				if ((this._User_Defined_Text09 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text09 = value;
					this.SendPropertyChanged("User_Defined_Text09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Text10", DbType="Char(31) NOT NULL", CanBeNull=false)]
		public string User_Defined_Text10
		{
			get
			{
				return this._User_Defined_Text10;
			}
			set
			{
				if ((this._User_Defined_Text10 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Text10 = value;
					this.SendPropertyChanged("User_Defined_Text10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date01", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date01
		{
			get
			{
				return this._User_Defined_Date01;
			}
			set
			{
				if ((this._User_Defined_Date01 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date01 = value;
					this.SendPropertyChanged("User_Defined_Date01");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date02", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date02
		{
			get
			{
				return this._User_Defined_Date02;
			}
			set
			{
				if ((this._User_Defined_Date02 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date02 = value;
					this.SendPropertyChanged("User_Defined_Date02");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date03", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date03
		{
			get
			{
				return this._User_Defined_Date03;
			}
			set
			{
				if ((this._User_Defined_Date03 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date03 = value;
					this.SendPropertyChanged("User_Defined_Date03");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date04", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date04
		{
			get
			{
				return this._User_Defined_Date04;
			}
			set
			{
				if ((this._User_Defined_Date04 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date04 = value;
					this.SendPropertyChanged("User_Defined_Date04");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date05", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date05
		{
			get
			{
				return this._User_Defined_Date05;
			}
			set
			{
				if ((this._User_Defined_Date05 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date05 = value;
					this.SendPropertyChanged("User_Defined_Date05");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date06", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date06
		{
			get
			{
				return this._User_Defined_Date06;
			}
			set
			{
				if ((this._User_Defined_Date06 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date06 = value;
					this.SendPropertyChanged("User_Defined_Date06");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date07", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date07
		{
			get
			{
				return this._User_Defined_Date07;
			}
			set
			{
				if ((this._User_Defined_Date07 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date07 = value;
					this.SendPropertyChanged("User_Defined_Date07");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date08", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date08
		{
			get
			{
				return this._User_Defined_Date08;
			}
			set
			{
				if ((this._User_Defined_Date08 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date08 = value;
					this.SendPropertyChanged("User_Defined_Date08");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date09", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date09
		{
			get
			{
				return this._User_Defined_Date09;
			}
			set
			{
				if ((this._User_Defined_Date09 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date09 = value;
					this.SendPropertyChanged("User_Defined_Date09");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date10", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date10
		{
			get
			{
				return this._User_Defined_Date10;
			}
			set
			{
				if ((this._User_Defined_Date10 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date10 = value;
					this.SendPropertyChanged("User_Defined_Date10");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date11", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date11
		{
			get
			{
				return this._User_Defined_Date11;
			}
			set
			{
				if ((this._User_Defined_Date11 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date11 = value;
					this.SendPropertyChanged("User_Defined_Date11");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date12", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date12
		{
			get
			{
				return this._User_Defined_Date12;
			}
			set
			{
				if ((this._User_Defined_Date12 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date12 = value;
					this.SendPropertyChanged("User_Defined_Date12");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date13", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date13
		{
			get
			{
				return this._User_Defined_Date13;
			}
			set
			{
				if ((this._User_Defined_Date13 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date13 = value;
					this.SendPropertyChanged("User_Defined_Date13");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date14", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date14
		{
			get
			{
				return this._User_Defined_Date14;
			}
			set
			{
				if ((this._User_Defined_Date14 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date14 = value;
					this.SendPropertyChanged("User_Defined_Date14");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date15", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date15
		{
			get
			{
				return this._User_Defined_Date15;
			}
			set
			{
				if ((this._User_Defined_Date15 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date15 = value;
					this.SendPropertyChanged("User_Defined_Date15");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date16", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date16
		{
			get
			{
				return this._User_Defined_Date16;
			}
			set
			{
				if ((this._User_Defined_Date16 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date16 = value;
					this.SendPropertyChanged("User_Defined_Date16");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date17", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date17
		{
			get
			{
				return this._User_Defined_Date17;
			}
			set
			{
				if ((this._User_Defined_Date17 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date17 = value;
					this.SendPropertyChanged("User_Defined_Date17");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date18", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date18
		{
			get
			{
				return this._User_Defined_Date18;
			}
			set
			{
				if ((this._User_Defined_Date18 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date18 = value;
					this.SendPropertyChanged("User_Defined_Date18");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date19", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date19
		{
			get
			{
				return this._User_Defined_Date19;
			}
			set
			{
				if ((this._User_Defined_Date19 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date19 = value;
					this.SendPropertyChanged("User_Defined_Date19");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_User_Defined_Date20", DbType="DateTime NOT NULL")]
		public System.DateTime User_Defined_Date20
		{
			get
			{
				return this._User_Defined_Date20;
			}
			set
			{
				if ((this._User_Defined_Date20 != value))
				{
					this.SendPropertyChanging();
					this._User_Defined_Date20 = value;
					this.SendPropertyChanged("User_Defined_Date20");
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
