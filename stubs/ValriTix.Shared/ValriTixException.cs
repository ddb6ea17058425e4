// Stand-in for the maker's shared library: the program's own exception, thrown with a message or
// around another exception (whose message it carries).
using System;

namespace ValriTix.Shared
{
    [Serializable]
    public class ValriTixException : Exception
    {
        public ValriTixException(string message)
            : base(message)
        {
        }

        public ValriTixException(string format, params object[] args)
            : base(args == null || args.Length == 0 ? format : string.Format(format, args))
        {
        }

        public ValriTixException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public ValriTixException(Exception innerException)
            : base(innerException == null ? null : innerException.Message, innerException)
        {
        }
    }
}
