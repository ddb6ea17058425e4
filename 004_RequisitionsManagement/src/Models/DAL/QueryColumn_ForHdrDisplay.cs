/*
 * Maps rows of the header-display column table named in the Table attribute for LINQ to SQL. Each
 * row gives a column name, a visibility flag, a position and a label. ColumnName and SERIES
 * together form the primary key, so one column name may appear once per SERIES value. The setters
 * follow the same sequence as the other entities here: compare, raise the changing event, assign,
 * raise the changed event. Both events are skipped when the value is unchanged.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_QueryColumn_ForHdrDisplay")]
	public class QueryColumn_ForHdrDisplay : INotifyPropertyChanging, INotifyPropertyChanged
	{
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _ColumnName;
		
		private bool _Visible;
		
		private int _Position;
		
		private string _DisplayLabel;
		
		private int _SERIES;
		
		public QueryColumn_ForHdrDisplay()
		{
		}
		
		/// <summary>
		/// Together with SERIES this forms the key. The pair must be unique across rows, and LINQ
		/// to SQL uses the pair to identify a tracked object.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ColumnName", DbType="NVarChar(100) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string ColumnName
		{
			get
			{
				return this._ColumnName;
			}
			set
			{
				if ((this._ColumnName != value))
				{
					this.SendPropertyChanging();
					this._ColumnName = value;
					this.SendPropertyChanged("ColumnName");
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
					this.SendPropertyChanging();
					this._Visible = value;
					this.SendPropertyChanged("Visible");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Position", DbType="Int NOT NULL")]
		public int Position
		{
			get
			{
				return this._Position;
			}
			set
			{
				if ((this._Position != value))
				{
					this.SendPropertyChanging();
					this._Position = value;
					this.SendPropertyChanged("Position");
				}
			}
		}
		
		/// <summary>
		/// Char(20) is fixed width, so SQL Server pads shorter labels with trailing spaces and a
		/// value read back can differ from the one written. The setter's string comparison treats
		/// "Total" and a padded "Total" as different values and raises both events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DisplayLabel", DbType="Char(20) NOT NULL", CanBeNull=false)]
		public string DisplayLabel
		{
			get
			{
				return this._DisplayLabel;
			}
			set
			{
				if ((this._DisplayLabel != value))
				{
					this.SendPropertyChanging();
					this._DisplayLabel = value;
					this.SendPropertyChanged("DisplayLabel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_SERIES", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int SERIES
		{
			get
			{
				return this._SERIES;
			}
			set
			{
				if ((this._SERIES != value))
				{
					this.SendPropertyChanging();
					this._SERIES = value;
					this.SendPropertyChanged("SERIES");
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
