// Stand-in for the KT document services' client (outside code, not to be had): the SOAP proxies
// that getImageKT calls, each at the address set in Url. Each web method takes its arguments in
// the order the callers pass them and answers the service's reply XML as a string.
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;

namespace ImageViewing.KTConfiguration
{
    [WebServiceBinding(Name = "ConfigurationSoap", Namespace = Configuration.Ns)]
    public class Configuration : SoapHttpClientProtocol
    {
        public const string Ns = "http://kt.example/";

        /// <summary>
        /// Signs a user in; the reply holds Success and, on success, the Token of the session.
        /// </summary>
        [SoapDocumentMethod(Ns + "Auth", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Auth(string callingId, string token, string domain, string userName, string password)
        {
            return (string)Invoke("Auth", new object[] { callingId, token, domain, userName, password })[0];
        }
    }
}

namespace ImageViewing.KTSearchByDocumentTypeValues
{
    [WebServiceBinding(Name = "SearchSoap", Namespace = KTConfiguration.Configuration.Ns)]
    public class Search : SoapHttpClientProtocol
    {
        private const string Ns = KTConfiguration.Configuration.Ns;

        /// <summary>
        /// Finds the documents of a document type (by name and site, or by id) whose fields match
        /// the serialized search criteria; the reply is an XferDocumentRetrieveList.
        /// </summary>
        [SoapDocumentMethod(Ns + "DocumentTypeValues", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string DocumentTypeValues(string callingId, string securityToken, string userName, string documentTypeId, string documentType, string site, string fields)
        {
            return (string)Invoke("DocumentTypeValues", new object[] { callingId, securityToken, userName, documentTypeId, documentType, site, fields })[0];
        }
    }
}

namespace ImageViewing.KTDocument
{
    [WebServiceBinding(Name = "DocumentSoap", Namespace = KTConfiguration.Configuration.Ns)]
    public class Document : SoapHttpClientProtocol
    {
        private const string Ns = KTConfiguration.Configuration.Ns;

        /// <summary>
        /// The image of a barcode; the reply holds Success, Extension and the Image in Base64.
        /// </summary>
        [SoapDocumentMethod(Ns + "RetrieveImage", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string RetrieveImage(string documentTypeName, string scanDate, string securityToken, string barcode, string version, string callingId)
        {
            return (string)Invoke("RetrieveImage", new object[] { documentTypeName, scanDate, securityToken, barcode, version, callingId })[0];
        }
    }
}
