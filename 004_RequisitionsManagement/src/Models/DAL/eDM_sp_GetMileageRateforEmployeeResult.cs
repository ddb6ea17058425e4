/*
 * Carries one row of a ten-column LINQ to SQL result in which every column is declared NOT NULL,
 * so no string property is null once a row is mapped. The mapper writes into the private fields
 * named by Storage, and the setters only replace a differing value, notifying no one. The row
 * pairs Char identifiers and text with three Decimal(19,5) amounts, two DateTime values and two
 * Decimal(5,2) values.
 */
namespace RequisitionsManagement.Models.DAL
{
	public partial class eDM_sp_GetMileageRateforEmployeeResult
	{
		
		private string _eDM_Mileage_Rate_ID;
		
		private string _eDM_Mileage_Rate_Desc;
		
		private decimal _AmountperMR1;
		
		private string _eDM_Next_Mileage_Rate;
		
		private decimal _AmountperMR2;
		
		private System.DateTime _D1;
		
		private decimal _A1;
		
		private System.DateTime _D2;
		
		private decimal _A2;
		
		private decimal _eDM_Maximum_Mileage;

		public eDM_sp_GetMileageRateforEmployeeResult()
		{
		}

		/// <summary>
		/// Char(15) pads with trailing spaces, so a 4-character ID arrives with 11 spaces appended.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Mileage_Rate_ID", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string eDM_Mileage_Rate_ID
		{
			get
			{
				return this._eDM_Mileage_Rate_ID;
			}
			set
			{
				if ((this._eDM_Mileage_Rate_ID != value))
				{
					this._eDM_Mileage_Rate_ID = value;
				}
			}
		}
		
		/// <summary>
		/// Char(51) pads the same way, so a 30-character description carries 21 trailing spaces.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Mileage_Rate_Desc", DbType="Char(51) NOT NULL", CanBeNull=false)]
		public string eDM_Mileage_Rate_Desc
		{
			get
			{
				return this._eDM_Mileage_Rate_Desc;
			}
			set
			{
				if ((this._eDM_Mileage_Rate_Desc != value))
				{
					this._eDM_Mileage_Rate_Desc = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(19,5) keeps five decimal places, so 0.45 arrives as 0.45000.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountperMR1", DbType="Decimal(19,5) NOT NULL")]
		public decimal AmountperMR1
		{
			get
			{
				return this._AmountperMR1;
			}
			set
			{
				if ((this._AmountperMR1 != value))
				{
					this._AmountperMR1 = value;
				}
			}
		}
		
		/// <summary>
		/// Has the same Char(15) type as eDM_Mileage_Rate_ID, so the two pad identically and can be
		/// compared directly or after trimming both.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Next_Mileage_Rate", DbType="Char(15) NOT NULL", CanBeNull=false)]
		public string eDM_Next_Mileage_Rate
		{
			get
			{
				return this._eDM_Next_Mileage_Rate;
			}
			set
			{
				if ((this._eDM_Next_Mileage_Rate != value))
				{
					this._eDM_Next_Mileage_Rate = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_AmountperMR2", DbType="Decimal(19,5) NOT NULL")]
		public decimal AmountperMR2
		{
			get
			{
				return this._AmountperMR2;
			}
			set
			{
				if ((this._AmountperMR2 != value))
				{
					this._AmountperMR2 = value;
				}
			}
		}
		
		/// <summary>
		/// A non-null DateTime that holds DateTime.MinValue before mapping.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_D1", DbType="DateTime NOT NULL")]
		public System.DateTime D1
		{
			get
			{
				return this._D1;
			}
			set
			{
				if ((this._D1 != value))
				{
					this._D1 = value;
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,2) allows at most three digits before the point, so the largest value is
		/// 999.99, and 1.5 arrives as 1.50.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A1", DbType="Decimal(5,2) NOT NULL")]
		public decimal A1
		{
			get
			{
				return this._A1;
			}
			set
			{
				if ((this._A1 != value))
				{
					this._A1 = value;
				}
			}
		}
		
		/// <summary>
		/// Same type as D1, and DateTime.MinValue on a fresh instance.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_D2", DbType="DateTime NOT NULL")]
		public System.DateTime D2
		{
			get
			{
				return this._D2;
			}
			set
			{
				if ((this._D2 != value))
				{
					this._D2 = value;
				}
			}
		}
		
		/// <summary>
		/// Same Decimal(5,2) limits as A1.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_A2", DbType="Decimal(5,2) NOT NULL")]
		public decimal A2
		{
			get
			{
				return this._A2;
			}
			set
			{
				if ((this._A2 != value))
				{
					this._A2 = value;
				}
			}
		}
		
		/// <summary>
		/// Uses the Decimal(19,5) scale of the two AmountperMR values.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_eDM_Maximum_Mileage", DbType="Decimal(19,5) NOT NULL")]
		public decimal eDM_Maximum_Mileage
		{
			get
			{
				return this._eDM_Maximum_Mileage;
			}
			set
			{
				if ((this._eDM_Maximum_Mileage != value))
				{
					this._eDM_Maximum_Mileage = value;
				}
			}
		}
	}
}
