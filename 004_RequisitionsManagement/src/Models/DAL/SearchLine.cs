/*
 * Maps a row of dbo.eDM00301 for LINQ to SQL: one line belonging to a SearchHeader, linked to it
 * by the QueryName and USERID pair and identified by its own database-assigned DEX_ROW_ID. Besides
 * FieldName, it carries paired From and To values in three types (string, date and decimal) and
 * three SmallInt values: QueryType, QueryOperation and LinkOperation. The SearchHeader property
 * holds the parent through an EntityRef and keeps the parent's SearchLines and the two key fields
 * in step. Once a parent is loaded or assigned, the key fields change only by assigning a
 * different parent.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM00301")]
	public partial class SearchLine : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single empty-name instance shared by every line, passed on each PropertyChanging.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _QueryName;
		
		private string _USERID;
		
		private string _FieldName;
		
		private short _QueryType;
		
		private short _QueryOperation;
		
		private string _FromString;
		
		private string _ToString;
		
		private System.DateTime _FromDate;
		
		private System.DateTime _ToDate;
		
		private decimal _FromDecimal;
		
		private decimal _ToDecimal;
		
		private short _LinkOperation;
		
		private int _DEX_ROW_ID;
		
		/// <summary>
		/// Reference to the parent header. Its HasLoadedOrAssignedValue decides whether QueryName
		/// and USERID may still be set directly.
		/// </summary>
		private EntityRef<SearchHeader> _eDM00300;
		
    #region Extensibility Method Definitions
    partial void OnCreated();
    partial void OnQueryNameChanging(string value);
    partial void OnQueryNameChanged();
    partial void OnUSERIDChanging(string value);
    partial void OnUSERIDChanged();
    partial void OnFieldNameChanging(string value);
    partial void OnFieldNameChanged();
    partial void OnQueryTypeChanging(short value);
    partial void OnQueryTypeChanged();
    partial void OnQueryOperationChanging(short value);
    partial void OnQueryOperationChanged();
    partial void OnFromStringChanging(string value);
    partial void OnFromStringChanged();
    partial void OnToStringChanging(string value);
    partial void OnToStringChanged();
    partial void OnFromDateChanging(System.DateTime value);
    partial void OnFromDateChanged();
    partial void OnToDateChanging(System.DateTime value);
    partial void OnToDateChanged();
    partial void OnFromDecimalChanging(decimal value);
    partial void OnFromDecimalChanged();
    partial void OnToDecimalChanging(decimal value);
    partial void OnToDecimalChanged();
    partial void OnLinkOperationChanging(short value);
    partial void OnLinkOperationChanged();
    partial void OnDEX_ROW_IDChanging(int value);
    partial void OnDEX_ROW_IDChanged();
    #endregion
		
		public SearchLine()
		{
			// Starts with nothing loaded or assigned, so QueryName and USERID stay writable until
			// a parent is attached or loaded.
			this._eDM00300 = default(EntityRef<SearchHeader>);
			OnCreated();
		}
		
		/// <summary>
		/// Half of the foreign key to SearchHeader. It is not part of this row's primary key, which
		/// is DEX_ROW_ID alone.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueryName", DbType="Char(50) NOT NULL", CanBeNull=false)]
		public string QueryName
		{
			get
			{
				return this._QueryName;
			}
			set
			{
				if ((this._QueryName != value))
				{
					// Once a parent is present, a new key value would disagree with that parent's
					// key, so the setter throws ForeignKeyReferenceAlreadyHasValueException.
					// Setting an equal value passes silently. To move the line, assign a different
					// SearchHeader, which rewrites both key fields.
					if (this._eDM00300.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnQueryNameChanging(value);
					this.SendPropertyChanging();
					this._QueryName = value;
					this.SendPropertyChanged("QueryName");
					this.OnQueryNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_USERID", DbType="Char(50) NOT NULL", CanBeNull=false)]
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
					// Same guard as QueryName, since USERID is the other half of the foreign key.
					if (this._eDM00300.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnUSERIDChanging(value);
					this.SendPropertyChanging();
					this._USERID = value;
					this.SendPropertyChanged("USERID");
					this.OnUSERIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Char(30) column, so values read back padded with spaces to 30 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FieldName", DbType="Char(30) NOT NULL", CanBeNull=false)]
		public string FieldName
		{
			get
			{
				return this._FieldName;
			}
			set
			{
				if ((this._FieldName != value))
				{
					this.OnFieldNameChanging(value);
					this.SendPropertyChanging();
					this._FieldName = value;
					this.SendPropertyChanged("FieldName");
					this.OnFieldNameChanged();
				}
			}
		}
		
		/// <summary>
		/// Stored as SmallInt. The setter accepts any short and checks no range.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueryType", DbType="SmallInt NOT NULL")]
		public short QueryType
		{
			get
			{
				return this._QueryType;
			}
			set
			{
				if ((this._QueryType != value))
				{
					this.OnQueryTypeChanging(value);
					this.SendPropertyChanging();
					this._QueryType = value;
					this.SendPropertyChanged("QueryType");
					this.OnQueryTypeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_QueryOperation", DbType="SmallInt NOT NULL")]
		public short QueryOperation
		{
			get
			{
				return this._QueryOperation;
			}
			set
			{
				if ((this._QueryOperation != value))
				{
					this.OnQueryOperationChanging(value);
					this.SendPropertyChanging();
					this._QueryOperation = value;
					this.SendPropertyChanged("QueryOperation");
					this.OnQueryOperationChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromString", DbType="Char(50) NOT NULL", CanBeNull=false)]
		public string FromString
		{
			get
			{
				return this._FromString;
			}
			set
			{
				if ((this._FromString != value))
				{
					this.OnFromStringChanging(value);
					this.SendPropertyChanging();
					this._FromString = value;
					this.SendPropertyChanged("FromString");
					this.OnFromStringChanged();
				}
			}
		}
		
		/// <summary>
		/// Like FromString, this Char(50) column returns values padded with trailing spaces, so a
		/// 3-character value comes back 50 characters long.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToString", DbType="Char(50) NOT NULL", CanBeNull=false)]
		public string ToString
		{
			get
			{
				return this._ToString;
			}
			set
			{
				if ((this._ToString != value))
				{
					this.OnToStringChanging(value);
					this.SendPropertyChanging();
					this._ToString = value;
					this.SendPropertyChanged("ToString");
					this.OnToStringChanged();
				}
			}
		}
		
		/// <summary>
		/// Non-nullable in both the class and the column. An unset date keeps DateTime's default,
		/// which lies below the smallest value the SQL datetime type accepts, so give FromDate and
		/// ToDate a value before the line is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromDate", DbType="DateTime NOT NULL")]
		public System.DateTime FromDate
		{
			get
			{
				return this._FromDate;
			}
			set
			{
				if ((this._FromDate != value))
				{
					this.OnFromDateChanging(value);
					this.SendPropertyChanging();
					this._FromDate = value;
					this.SendPropertyChanged("FromDate");
					this.OnFromDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToDate", DbType="DateTime NOT NULL")]
		public System.DateTime ToDate
		{
			get
			{
				return this._ToDate;
			}
			set
			{
				if ((this._ToDate != value))
				{
					this.OnToDateChanging(value);
					this.SendPropertyChanging();
					this._ToDate = value;
					this.SendPropertyChanged("ToDate");
					this.OnToDateChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) keeps five digits after the point and fourteen before it. For example,
		/// 123.456789 is stored as 123.45679, and values of 10^14 or more do not fit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FromDecimal", DbType="Decimal(19,5) NOT NULL")]
		public decimal FromDecimal
		{
			get
			{
				return this._FromDecimal;
			}
			set
			{
				if ((this._FromDecimal != value))
				{
					this.OnFromDecimalChanging(value);
					this.SendPropertyChanging();
					this._FromDecimal = value;
					this.SendPropertyChanged("FromDecimal");
					this.OnFromDecimalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ToDecimal", DbType="Decimal(19,5) NOT NULL")]
		public decimal ToDecimal
		{
			get
			{
				return this._ToDecimal;
			}
			set
			{
				if ((this._ToDecimal != value))
				{
					this.OnToDecimalChanging(value);
					this.SendPropertyChanging();
					this._ToDecimal = value;
					this.SendPropertyChanged("ToDecimal");
					this.OnToDecimalChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_LinkOperation", DbType="SmallInt NOT NULL")]
		public short LinkOperation
		{
			get
			{
				return this._LinkOperation;
			}
			set
			{
				if ((this._LinkOperation != value))
				{
					this.OnLinkOperationChanging(value);
					this.SendPropertyChanging();
					this._LinkOperation = value;
					this.SendPropertyChanged("LinkOperation");
					this.OnLinkOperationChanged();
				}
			}
		}
		
		/// <summary>
		/// Unlike in SearchHeader, this identity is the primary key. AutoSync.OnInsert reads the
		/// database value back only after an insert, so a new line holds 0 here until SubmitChanges
		/// inserts it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_DEX_ROW_ID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="SearchHeader_SearchLine", Storage="_eDM00300", ThisKey="QueryName,USERID", OtherKey="QueryName,USERID", IsForeignKey=true)]
		public SearchHeader SearchHeader
		{
			get
			{
				return this._eDM00300.Entity;
			}
			set
			{
				// Captured before anything changes, so the old parent can be unhooked below.
				SearchHeader previousValue = this._eDM00300.Entity;
				// Also runs when nothing has been loaded or assigned yet. The first assignment
				// therefore marks the reference as set even when the value equals the current
				// empty entity, such as null.
				if (((previousValue != value) 
							|| (this._eDM00300.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove. The detach callback then sets
						// SearchHeader to null again, finds old and new values both null with a
						// value assigned, and returns without doing anything.
						this._eDM00300.Entity = null;
						previousValue.SearchLines.Remove(this);
					}
					this._eDM00300.Entity = value;
					if ((value != null))
					{
						// Adding to the parent's set fires its attach callback, which assigns this
						// same header back. Because the entity was stored just above, that nested
						// call sees an equal value and does nothing.
						value.SearchLines.Add(this);
						// The key fields are written straight to storage because the QueryName and
						// USERID setters would throw now that the reference holds a value.
						// PropertyChanged is raised only for SearchHeader, not for these fields.
						// For example, a header with Q1 and U1 leaves this line with Q1 and U1.
						this._QueryName = value.QueryName;
						this._USERID = value.USERID;
					}
					else
					{
						// Without a parent, both key fields become null.
						this._QueryName = default(string);
						this._USERID = default(string);
					}
					this.SendPropertyChanged("SearchHeader");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// With no subscribers nothing is raised.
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
	}
}
