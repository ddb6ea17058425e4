/*
 * Maps a row of dbo.eDM00300 for LINQ to SQL. The row is identified by the pair QueryName and
 * USERID, and its SearchLine rows are held in an EntitySet joined on that same pair. Each column
 * setter skips equal values. Otherwise it raises PropertyChanging before the write and
 * PropertyChanged after it, so a DataContext tracking the object can capture the old state and
 * mark the row changed. The set's attach and detach callbacks point each line back at this header,
 * and SearchLine's SearchHeader setter completes the link from the other side, so either end can
 * connect the two.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00300")]
	public partial class SearchHeader : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance with an empty property name is shared by every SearchHeader, so
		/// PropertyChanging tells listeners that something is about to change but not which
		/// property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _QueryName;
		
		private string _USERID;
		
		private string _QueryObject;
		
		private int _DEX_ROW_ID;
		
		/// <summary>
		/// Child lines whose QueryName and USERID match this header's key. It is created once in
		/// the constructor and never replaced.
		/// </summary>
		private EntitySet<SearchLine> _eDM00301s;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnQueryNameChanging(string value);
    partial void OnQueryNameChanged();
    partial void OnUSERIDChanging(string value);
    partial void OnUSERIDChanged();
    partial void OnQueryObjectChanging(string value);
    partial void OnQueryObjectChanged();
    partial void OnDEX_ROW_IDChanging(int value);
    partial void OnDEX_ROW_IDChanged();
    #endregion
		
		public SearchHeader()
		{
			// The set is built with this header's attach and detach callbacks, so every later Add
			// or Remove on SearchLines also updates the line's back reference.
			this._eDM00301s = new EntitySet<SearchLine>(new Action<SearchLine>(this.attach_eDM00301s), new Action<SearchLine>(this.detach_eDM00301s));
			OnCreated();
		}
		
		/// <summary>
		/// QueryName and USERID together form the primary key. Char(50) means SQL pads shorter
		/// values with spaces, so "ABC" reads back as ABC followed by 47 spaces, and a later !=
		/// against "ABC" sees a different value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueryName", DbType="Char(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string QueryName
		{
			get
			{
				return this._QueryName;
			}
			set
			{
				// Strings compare by value here, so assigning the same text raises no events and
				// leaves the row unchanged. The partial Changing hook runs before PropertyChanging
				// and the Changed hook after PropertyChanged, and each hook compiles away when no
				// other part of the class implements it.
				if ((this._QueryName != value))
				{
					this.OnQueryNameChanging(value);
					this.SendPropertyChanging();
					this._QueryName = value;
					this.SendPropertyChanged("QueryName");
					this.OnQueryNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(50) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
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
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueryObject", DbType="Char(50) NOT NULL", CanBeNull=false)]
		public string QueryObject
		{
			get
			{
				return this._QueryObject;
			}
			set
			{
				if ((this._QueryObject != value))
				{
					this.OnQueryObjectChanging(value);
					this.SendPropertyChanging();
					this._QueryObject = value;
					this.SendPropertyChanged("QueryObject");
					this.OnQueryObjectChanged();
				}
			}
		}
		
		/// <summary>
		/// This identity is not part of the key. AutoSync.Always makes LINQ to SQL read the
		/// database value back into _DEX_ROW_ID after every insert and update.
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
					this.OnDEX_ROW_IDChanging(value);
					this.SendPropertyChanging();
					this._DEX_ROW_ID = value;
					this.SendPropertyChanged("DEX_ROW_ID");
					this.OnDEX_ROW_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SearchHeader_SearchLine", Storage="_eDM00301s", ThisKey="QueryName,USERID", OtherKey="QueryName,USERID")]
		public EntitySet<SearchLine> SearchLines
		{
			get
			{
				return this._eDM00301s;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set itself, so
				// the callbacks wired in the constructor stay in place for the new lines.
				this._eDM00301s.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers nothing is raised. Otherwise listeners get the shared empty-name
		/// args.
		/// </summary>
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
		
		/// <summary>
		/// Runs when a line is added to SearchLines. Setting the line's SearchHeader copies this
		/// header's QueryName and USERID into the line's key fields, so the line is saved under
		/// this header. detach_eDM00301s does the reverse and leaves both fields null.
		/// </summary>
		private void attach_eDM00301s(SearchLine entity)
		{
			this.SendPropertyChanging();
			entity.SearchHeader = this;
		}
		
		private void detach_eDM00301s(SearchLine entity)
		{
			this.SendPropertyChanging();
			entity.SearchHeader = null;
		}
	}
}
