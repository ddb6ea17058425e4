// Stand-in for the maker's shared library: the session's items and id.
namespace ValriTix.Shared.Interfaces
{
    public interface IHttpSessionWrapper
    {
        object this[int index] { get; set; }
        object this[string name] { get; set; }
        string SessionID { get; }
        void SetSessionID(string sessionId);
    }
}
