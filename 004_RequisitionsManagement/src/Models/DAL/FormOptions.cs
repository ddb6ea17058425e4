/*
 * Maps each row of dbo.eDMFormOptions through LINQ to SQL to an object with an integer ID and a
 * name. No column is marked IsPrimaryKey, so a DataContext can only query these rows and cannot
 * insert, update or delete them.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Maintains row data for the table: eDMFormOptions
    /// </summary>
    [Table(Name = "dbo.eDMFormOptions")]
    public class FormOptions
    {
        private int _ID;

        private string _NAME;

        public FormOptions()
        {
        }

        [Column(Storage = "_ID", DbType = "Int NOT NULL")]
        public int ID
        {
            get
            {
                return this._ID;
            }
            set
            {
                if ((this._ID != value))
                {
                    this._ID = value;
                }
            }
        }

        /// <summary>
        /// VarChar(19) NOT NULL gives names of up to 19 characters with no space padding, and a
        /// name is never null when read.
        /// </summary>
        [Column(Storage = "_NAME", DbType = "VarChar(19) NOT NULL", CanBeNull = false)]
        public string NAME
        {
            get
            {
                return this._NAME;
            }
            set
            {
                if ((this._NAME != value))
                {
                    this._NAME = value;
                }
            }
        }
    }
}
