// Stand-in for the maker's analytics library: the names of a saved query line's type, operation
// and link, and the shorts a query line (eDMQueryDetails) stores for them.
using System;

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
    }
}
