// Stand-in for ELMAH (not served): signalling an error that the code caught itself, so it is
// logged like an unhandled one (the error log of the current request's application).
using System;
using System.Web;

namespace Elmah
{
    public class ErrorSignal
    {
        private readonly HttpContext _context;

        private ErrorSignal(HttpContext context)
        {
            _context = context;
        }

        public static ErrorSignal FromCurrentContext()
        {
            return new ErrorSignal(HttpContext.Current);
        }

        public void Raise(Exception exception)
        {
            ErrorLog.Default.Log(exception, _context);
        }
    }
}
