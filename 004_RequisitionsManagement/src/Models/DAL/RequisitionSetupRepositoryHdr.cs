/*
 * Reads column display rows for headers, filtered by trimmed column name and a series number.
 * Get(string) fixes the series at 20, and Get(string, int) takes it as a parameter. getHdrDisplay
 * loads every row for one series, and GetByID always throws.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Resources.Views;

namespace RequisitionsManagement.Models.DAL
{
    public class RequisitionSetupRepositoryHdr : GenericRepository<QueryColumn_ForHdrDisplay>, IRequisitionSetupRepositoryHdr
    {
        public RequisitionSetupRepositoryHdr(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public override QueryColumn_ForHdrDisplay GetByID(object id)
        {
            throw new NotImplementedException("This method should not be used to get an instance of this object. Use Get instead.");
        }

        public QueryColumn_ForHdrDisplay Get(string column)
        {
            // Behaves like Get(column, 20): both names are trimmed before comparing, and the
            // result is null when no row matches.
            QueryColumn_ForHdrDisplay setup = context.QueryColumn_ForHdrDisplays.Where(reqsetup => reqsetup.ColumnName.Trim()==column.Trim() && reqsetup.SERIES==20).FirstOrDefault();
            return setup;
        }

        public IEnumerable<QueryColumn_ForHdrDisplay> getHdrDisplay(int series)
        {
            // ToList runs the query immediately, so callers get a fixed snapshot.
            return context.QueryColumn_ForHdrDisplays.Where(hdr => hdr.SERIES == series).ToList();
        }

        public QueryColumn_ForHdrDisplay Get(string column, int series)
        {
            return context.QueryColumn_ForHdrDisplays.Where(hdr => hdr.ColumnName.Trim() == column.Trim() && hdr.SERIES == series).FirstOrDefault();
        }
    }
}
