// Stand-in for the maker's shared library: the request's address.
using System;

namespace ValriTix.Shared.Interfaces
{
    public interface IHttpRequestWrapper
    {
        Uri Url { get; }
    }
}
