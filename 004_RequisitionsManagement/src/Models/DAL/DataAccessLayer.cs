using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.Search;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Utils.Security;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The lists and settings of the auto-complete look-ups and the record search: the master lists
    /// (sites, approvers, users), the lists by text (users, vendors, vendor states, sales
    /// territories, 1099 types), positions, the company's currency, and the sort fields the
    /// settings name.
    /// </summary>
    public static class DataAccessLayer
    {
        // The payables 1099 types of the ERP (a vendor's TEN99TYPE).
        private static readonly StructureLine[] Types1099 =
        {
            new StructureLine("1", "Not a 1099 vendor"), new StructureLine("2", "Dividend"),
            new StructureLine("3", "Interest"), new StructureLine("4", "Miscellaneous")
        };

        /// <summary>The functional currency of the signed-in user's company.</summary>
        public static string GetCompanyCurrencyid()
        {
            var unitOfWork = DependencyResolver.Current.GetService<IUnitOfWork>();
            string company = unitOfWork.UserRepository.GetUserDefaultCompany(CurrentUser.GetFormattedData().FormattedUser);
            return unitOfWork.CompanyRepository.GetFunctionalCurrency(company).Trim();
        }

        /// <summary>The sites, the approvers (users of the approval lists) or the users.</summary>
        public static List<MasterEntry> GetMstListItems(string listType)
        {
            string sql;
            switch (listType)
            {
                case ApplicationConstants.LOCATION_INPUT:
                    sql = "SELECT RTRIM([LOCNCODE]) AS [ID], RTRIM([LOCNDSCR]) AS [Description] FROM [dbo].[IV40700] ORDER BY [LOCNCODE]";
                    break;
                case ApplicationConstants.EVALUATOR:
                    sql = "SELECT RTRIM(u.[USERID]) AS [ID], RTRIM(u.[USERNAME]) AS [Description] FROM [dbo].[eDMUsers] u " +
                          "WHERE u.[USERID] IN (SELECT [USERID] FROM [dbo].[eDM0002]) ORDER BY u.[USERID]";
                    break;
                case ApplicationConstants.SUBMITTED_BY:
                    sql = "SELECT RTRIM([USERID]) AS [ID], RTRIM([USERNAME]) AS [Description] FROM [dbo].[eDMUsers] ORDER BY [USERID]";
                    break;
                default:
                    return new List<MasterEntry>();
            }
            return new eDM_eConnect().ExecuteQuery<MasterEntry>(sql).ToList();
        }

        /// <summary>
        /// The lines of a list type whose id or description holds the text: users (of the location,
        /// where one is given) for the requester and user name id, vendors for the name id, the
        /// states of the vendors' addresses, sales territories, 1099 types.
        /// </summary>
        public static IEnumerable<IEnumerable<StructureLine>> GetCategories(string text, string location, string listType)
        {
            string sql;
            switch (listType)
            {
                case ApplicationConstants.REQUESTOR:
                case ApplicationConstants.REQUESTER:
                case ApplicationConstants.U_NAMEID:
                    sql = "SELECT RTRIM([USERID]) AS [ID], RTRIM([USERNAME]) AS [Description] FROM [dbo].[eDMUsers] " +
                          "WHERE ({1} = '' OR [LOCATNID] = {1}) AND ([USERID] LIKE '%' + {0} + '%' OR [USERNAME] LIKE '%' + {0} + '%') ORDER BY [USERID]";
                    break;
                case ApplicationConstants.NAMEID:
                    sql = "SELECT RTRIM([VENDORID]) AS [ID], RTRIM([VENDNAME]) AS [Description] FROM [dbo].[PM00200] " +
                          "WHERE [VENDORID] LIKE '%' + {0} + '%' OR [VENDNAME] LIKE '%' + {0} + '%' ORDER BY [VENDORID]";
                    break;
                case ApplicationConstants.VENDOR_STATE:
                    sql = "SELECT DISTINCT RTRIM([STATE]) AS [ID], RTRIM([STATE]) AS [Description] FROM [dbo].[PM00300] " +
                          "WHERE [STATE] <> '' AND [STATE] LIKE '%' + {0} + '%' ORDER BY 1";
                    break;
                case ApplicationConstants.TERRITORY:
                    sql = "SELECT RTRIM([SALSTERR]) AS [ID], RTRIM([SLTERDSC]) AS [Description] FROM [dbo].[RM00303] " +
                          "WHERE [SALSTERR] LIKE '%' + {0} + '%' OR [SLTERDSC] LIKE '%' + {0} + '%' ORDER BY [SALSTERR]";
                    break;
                case ApplicationConstants.U1099_TYPE:
                    return new[] { Types1099.Where(t => StringHelper.Contains(t.ID, text, System.StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(t.Description, text, System.StringComparison.CurrentCultureIgnoreCase)).ToList() };
                default:
                    return new List<IEnumerable<StructureLine>>();
            }
            var lines = new eDM_eConnect().ExecuteQuery<MasterEntry>(sql, text, location ?? string.Empty).Select(e => new StructureLine(e.ID, e.Description)).ToList();
            return new[] { lines };
        }

        /// <summary>The positions (eDM_Positions) whose id or description holds the text.</summary>
        public static List<MasterEntry> GetPostions(string text)
        {
            return new eDM_eConnect().ExecuteQuery<MasterEntry>(
                "SELECT DISTINCT CAST([PositionID] AS varchar(11)) AS [ID], RTRIM([DSCRIPTN]) AS [Description] FROM [dbo].[eDM_Positions] " +
                "WHERE CAST([PositionID] AS varchar(11)) LIKE '%' + {0} + '%' OR [DSCRIPTN] LIKE '%' + {0} + '%' ORDER BY 1", text).ToList();
        }

        /// <summary>The field the record search's results are sorted by (setting "SearchOrderBy").</summary>
        public static string GetSpecificOrderBy()
        {
            return ApplicationContext.GlobalSettings.get("SearchOrderBy").DefaultIfEmpty("PostingDate");
        }

        /// <summary>
        /// The field of a module's coding dimension codes that they are sorted by (setting
        /// "CategoryDimensionField.&lt;module&gt;"; the code where none is set).
        /// </summary>
        public static string GetCategoryDimensionFieldName(string module)
        {
            return ApplicationContext.GlobalSettings.get("CategoryDimensionField").get(module).DefaultIfEmpty("aaTrxDimCode");
        }
    }
}
