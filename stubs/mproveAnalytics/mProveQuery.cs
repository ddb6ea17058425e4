// Stand-in for the maker's analytics library: the names of a saved query line's type, operation
// and link, and the shorts a query line (eDMQueryDetails) stores for them.
using System;
using System.Collections.Generic;
using System.Linq;

namespace mproveAnalytics
{
    public static class mProveQuery
    {
        static readonly string[] QueryTypes = { "String", "Date", "Decimal", "(", ")" };
        static readonly string[] QueryOperations = { "Equals", "Between", "AND", "OR" };
        static readonly string[] LinkOperations = { "AND", "OR" };

        public static short QueryTypeShort(string name)
        {
            return (short)Array.IndexOf(QueryTypes, name.Trim());
        }

        public static short QueryOperationShort(string name)
        {
            return (short)Array.IndexOf(QueryOperations, name.Trim());
        }

        public static short LinkOperationShort(string name)
        {
            return (short)Array.IndexOf(LinkOperations, name.Trim());
        }

        public static string QueryTypeStr(short code)
        {
            return QueryTypes[code];
        }

        public static string QueryOperationSTR(short code)
        {
            return QueryOperations[code];
        }

        public static string LinkOperationSTR(short code)
        {
            return LinkOperations[code];
        }

        // The fields an enquiry filters on (the enquiry page's names, and those the screens' own
        // queries use), with the query type of each; then the fields of the item searches.
        static readonly Tuple<string, string>[] Fields =
        {
            Tuple.Create("Vendor ID", "String"), Tuple.Create("Vendor Name", "String"), Tuple.Create("Company ID", "String"),
            Tuple.Create("Company Name", "String"), Tuple.Create("Currency ID", "String"), Tuple.Create("Approver", "String"),
            Tuple.Create("Creator", "String"), Tuple.Create("Requisitioner", "String"), Tuple.Create("Document_Status", "String"),
            Tuple.Create("Batch_Number", "String"), Tuple.Create("Batch_Source", "String")
        };
        static readonly Tuple<string, string>[] ItemFields =
        {
            Tuple.Create("Item Number", "String"), Tuple.Create("Item Description", "String"), Tuple.Create("Cost Category", "String"),
            Tuple.Create("Location", "String"), Tuple.Create("Project Number", "String")
        };

        public static List<Tuple<string, string>> GetFieldNamesList()
        {
            return Fields.ToList();
        }

        public static List<string> GetItemFieldNames()
        {
            return ItemFields.Select(f => f.Item1).ToList();
        }

        public static List<string> GetQueryTypes()
        {
            return QueryTypes.ToList();
        }

        public static List<string> GetQueryOperations()
        {
            return QueryOperations.ToList();
        }

        /// <summary>The query type of an enquiry field ("String" for a field it does not know).</summary>
        public static string GetQueryType(string fieldName)
        {
            return TypeOf(Fields, fieldName);
        }

        /// <summary>The query type of an item search field ("String" for a field it does not know).</summary>
        public static string GetQueryItemType(string fieldName)
        {
            return TypeOf(ItemFields, fieldName);
        }

        static string TypeOf(Tuple<string, string>[] fields, string fieldName)
        {
            var field = fields.FirstOrDefault(f => f.Item1 == (fieldName ?? string.Empty).Trim());
            return field == null ? QueryTypes[0] : field.Item2;
        }
    }
}
