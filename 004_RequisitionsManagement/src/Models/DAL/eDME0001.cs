/*
 * Maps the dbo.eDME0001 table to a LINQ to SQL entity keyed by the single SmallInt KEYNUMBR
 * column, with four TinyInt values exposed as byte properties and a database-generated row
 * identifier. Setters use the same compare, notify-changing, assign, notify-changed sequence, so a
 * tracking DataContext sees the old value before it is replaced.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDME0001")]
	public class eDME0001 : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name arguments, so PropertyChanging listeners cannot tell which of these
		/// properties is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private short _KEYNUMBR;
		
		private byte _eDM_Mileage_UofM;
		
		private byte _eDM_Multicurrency;
		
		private byte _eDM_Analytical_Accountin;
		
		private byte _eDM_AutoCreateCreditors;
		
		private int _DEX_ROW_ID;
		
		public eDME0001()
		{
		}
		
		/// <summary>
		/// The only key member here, so a single KEYNUMBR value identifies a row; as a short it
		/// ranges from -32768 through 32767.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_KEYNUMBR", DbType="SmallInt NOT NULL", IsPrimaryKey=true)]
		public short KEYNUMBR
		{
			get
			{
				return this._KEYNUMBR;
			}
			set
			{
				if ((this._KEYNUMBR != value))
				{
					this.SendPropertyChanging();
					this._KEYNUMBR = value;
					this.SendPropertyChanged("KEYNUMBR");
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, range 0 through 255; the setter raises no events when the same
		/// byte is assigned again.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Mileage_UofM", DbType="TinyInt NOT NULL")]
		public byte eDM_Mileage_UofM
		{
			get
			{
				return this._eDM_Mileage_UofM;
			}
			set
			{
				if ((this._eDM_Mileage_UofM != value))
				{
					this.SendPropertyChanging();
					this._eDM_Mileage_UofM = value;
					this.SendPropertyChanged("eDM_Mileage_UofM");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Multicurrency", DbType="TinyInt NOT NULL")]
		public byte eDM_Multicurrency
		{
			get
			{
				return this._eDM_Multicurrency;
			}
			set
			{
				if ((this._eDM_Multicurrency != value))
				{
					this.SendPropertyChanging();
					this._eDM_Multicurrency = value;
					this.SendPropertyChanged("eDM_Multicurrency");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Analytical_Accountin", DbType="TinyInt NOT NULL")]
		public byte eDM_Analytical_Accountin
		{
			get
			{
				return this._eDM_Analytical_Accountin;
			}
			set
			{
				if ((this._eDM_Analytical_Accountin != value))
				{
					this.SendPropertyChanging();
					this._eDM_Analytical_Accountin = value;
					this.SendPropertyChanged("eDM_Analytical_Accountin");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_AutoCreateCreditors", DbType="TinyInt NOT NULL")]
		public byte eDM_AutoCreateCreditors
		{
			get
			{
				return this._eDM_AutoCreateCreditors;
			}
			set
			{
				if ((this._eDM_AutoCreateCreditors != value))
				{
					this.SendPropertyChanging();
					this._eDM_AutoCreateCreditors = value;
					this.SendPropertyChanged("eDM_AutoCreateCreditors");
				}
			}
		}
		
		/// <summary>
		/// Database-generated identity, omitted from inserts and refreshed into the field after
		/// each insert and update because of AutoSync.Always.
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
		/// No-op without subscribers; invoked before the backing field changes, so the prior value
		/// is still readable by the handler.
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
			// Raises PropertyChanged with the exact property name each setter passes in, which
			// must stay in sync with the property identifiers.
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
	
}
