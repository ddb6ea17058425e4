// Stand-in for the sign-in library's exceptions (namespace AuthorizeUser.Exceptions) that the
// record search catches: the user may not see the records, or is not signed in.
using System;

namespace AuthorizeUser.Exceptions
{
    [Serializable]
    public class UnauthorizedException : Exception
    {
        public UnauthorizedException(string message)
            : base(message)
        {
        }
    }

    [Serializable]
    public class NotLoggedInException : Exception
    {
        public NotLoggedInException(string message)
            : base(message)
        {
        }
    }
}
