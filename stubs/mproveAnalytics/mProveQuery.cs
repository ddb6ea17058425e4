// Stand-in for the maker's analytics library: the conversions between the names of a saved
// query line's type, operation and link and the shorts that the line stores.
using System;

namespace mproveAnalytics
{
    public static class mProveQuery
    {
        private static readonly string[] QueryTypes = { "String", "Date", "Decimal", "(", ")" };
        private static readonly string[] LinkOperations = { "AND", "OR" };

        public static short QueryTypeShort(string name)
        {
            return (short)Array.IndexOf(QueryTypes, name);
        }

        public static short QueryOperationShort(string name)
        {
            QueryOperation op;
            return Enum.TryParse(name, out op) ? (short)op : (short)-1;
        }

        public static short LinkOperationShort(string name)
        {
            return (short)Array.IndexOf(LinkOperations, name);
        }
    }
}
