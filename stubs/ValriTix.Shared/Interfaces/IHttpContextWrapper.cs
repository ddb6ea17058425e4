// Stand-in for the maker's shared library: the parts of the current request that the program reads.
using System.Security.Principal;
using System.Web;

namespace ValriTix.Shared.Interfaces
{
    public interface IHttpContextWrapper
    {
        IHttpServerUtilityWrapper Server { get; }
        IHttpRequestWrapper Request { get; }
        HttpResponse Response { get; }
        IHttpSessionWrapper Session { get; }
        IPrincipal User { get; }
    }
}
