/*
 * Maps one row of dbo.eDM_RequisitionsAttachments for LINQ to SQL: the GUID key, the owning
 * requisition id, the line ORD and the file's name, description, path and extension. Every column
 * setter follows the same sequence. It does nothing when the value is equal; otherwise it calls
 * the partial Changing hook, raises PropertyChanging, stores the field, raises PropertyChanged
 * with the property's name and calls the Changed hook. Raising PropertyChanging before the store
 * lets a tracking data context keep the original values, so on submit it can tell which rows and
 * columns changed.
 */
namespace RequisitionsManagement.Models.DAL
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Linq;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;
	
	/// <summary>
	/// File attached to a requisition (ORD 0) or to one of its lines, kept under Uploads and
	/// named by its FILEGUID.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.eDM_RequisitionsAttachments")]
	public partial class RequisitionsAttachment : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared argument object with an empty property name serves every PropertyChanging
		/// event, so no object is built per change. Listeners learn that the entity is about to
		/// change, but not which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// This is the table's primary key. The class never generates it, so whoever creates an
		/// attachment must assign it.
		/// </summary>
		private System.Guid _FILEGUID;
		
		private string _eDM_Requisition_ID;
		
		private int _ORD;
		
		private string _FileName;
		
		private string _Description;
		
		private string _Path;
		
		private string _Extension;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These partial methods have no bodies here. A partial method that no part of the class
    /// implements is removed together with every call to it, so the hooks cost nothing unless
    /// another part of RequisitionsAttachment defines them.
    /// </summary>
    partial void OnLoaded();
    partial void OnValidate(System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnFILEGUIDChanging(System.Guid value);
    partial void OnFILEGUIDChanged();
    partial void OneDM_Requisition_IDChanging(string value);
    partial void OneDM_Requisition_IDChanged();
    partial void OnORDChanging(int value);
    partial void OnORDChanged();
    partial void OnFileNameChanging(string value);
    partial void OnFileNameChanged();
    partial void OnDescriptionChanging(string value);
    partial void OnDescriptionChanged();
    partial void OnPathChanging(string value);
    partial void OnPathChanged();
    partial void OnExtensionChanging(string value);
    partial void OnExtensionChanged();
    #endregion
		
		/// <summary>
		/// OnCreated runs on every construction, including when the data context builds the object
		/// from a row it has read.
		/// </summary>
		public RequisitionsAttachment()
		{
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FILEGUID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid FILEGUID
		{
			get
			{
				return this._FILEGUID;
			}
			set
			{
				// When the value equals the current one, neither the hooks nor the events fire.
				if ((this._FILEGUID != value))
				{
					this.OnFILEGUIDChanging(value);
					this.SendPropertyChanging();
					this._FILEGUID = value;
					this.SendPropertyChanged("FILEGUID");
					this.OnFILEGUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// The column is VarChar(21) NOT NULL. The setter does not check the length or null, so
		/// those limits are enforced only when the row is written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Requisition_ID", DbType="VarChar(21) NOT NULL", CanBeNull=false)]
		public string eDM_Requisition_ID
		{
			get
			{
				return this._eDM_Requisition_ID;
			}
			set
			{
				if ((this._eDM_Requisition_ID != value))
				{
					this.OneDM_Requisition_IDChanging(value);
					this.SendPropertyChanging();
					this._eDM_Requisition_ID = value;
					this.SendPropertyChanged("eDM_Requisition_ID");
					this.OneDM_Requisition_IDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ORD", DbType="Int NOT NULL")]
		public int ORD
		{
			get
			{
				return this._ORD;
			}
			set
			{
				if ((this._ORD != value))
				{
					this.OnORDChanging(value);
					this.SendPropertyChanging();
					this._ORD = value;
					this.SendPropertyChanged("ORD");
					this.OnORDChanged();
				}
			}
		}
		
		/// <summary>
		/// FileName, Description and Path are each VarChar(255) NOT NULL, and Extension is
		/// VarChar(50) NOT NULL. None of these setters checks the length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				if ((this._FileName != value))
				{
					this.OnFileNameChanging(value);
					this.SendPropertyChanging();
					this._FileName = value;
					this.SendPropertyChanged("FileName");
					this.OnFileNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Description", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string Description
		{
			get
			{
				return this._Description;
			}
			set
			{
				if ((this._Description != value))
				{
					this.OnDescriptionChanging(value);
					this.SendPropertyChanging();
					this._Description = value;
					this.SendPropertyChanged("Description");
					this.OnDescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Path", DbType="VarChar(255) NOT NULL", CanBeNull=false)]
		public string Path
		{
			get
			{
				return this._Path;
			}
			set
			{
				if ((this._Path != value))
				{
					this.OnPathChanging(value);
					this.SendPropertyChanging();
					this._Path = value;
					this.SendPropertyChanged("Path");
					this.OnPathChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Extension", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string Extension
		{
			get
			{
				return this._Extension;
			}
			set
			{
				if ((this._Extension != value))
				{
					this.OnExtensionChanging(value);
					this.SendPropertyChanging();
					this._Extension = value;
					this.SendPropertyChanged("Extension");
					this.OnExtensionChanged();
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// This is raised before the field changes and carries no property name, because it reuses
		/// the shared argument.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Unlike PropertyChanging, each call builds a new argument holding the changed property's
		/// name, for example "FileName".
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
