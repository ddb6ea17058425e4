/*
 * Forwards session reads and writes, by index or by name, to the current request's ASP.NET
 * session. The session is looked up through HttpContext.Current on every access.
 */
using System;
using System.Web;
using System.Web.SessionState;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement
{
    public class HttpSessionWrapper:IHttpSessionWrapper
    {
         /// <summary>
         /// Explicit interface implementation, so both indexers can be reached only through an
         /// IHttpSessionWrapper reference.
         /// </summary>
         object IHttpSessionWrapper.this[int index]
        {
            get
            {
                return HttpContext.Current.Session[index];

            }
            set
            {
                HttpContext.Current.Session[index] = value;
            }
        }

         object IHttpSessionWrapper.this[string name]
        {
            get
            {
                return HttpContext.Current.Session[name];

            }
            set
            {
                HttpContext.Current.Session[name] = value;
            }
        }
   

        public string SessionID
        {
            get
            {
                return HttpContext.Current.Session.SessionID;
            }
        }

        /// <summary>
        /// Always throws NotSupportedException; the session ID can only be read, through SessionID.
        /// </summary>
        public void SetSessionID(string sessionId)
        {
            throw new NotSupportedException();
        }
    }
}
