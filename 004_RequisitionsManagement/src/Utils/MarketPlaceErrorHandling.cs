namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// Turns the market place's status codes (cXML, HTTP-like) into a result and a message.
    /// </summary>
    public class MarketPlaceErrorHandling
    {
        /// <summary>True when the set-up request was accepted (2xx); else false with the reason.</summary>
        public bool HandshakeStatus(int status, ref string errorMessage)
        {
            if (status >= 200 && status < 300)
                return true;
            switch (status)
            {
                case 400: errorMessage = "The market place could not read the request."; break;
                case 401: errorMessage = "The market place did not accept the credentials."; break;
                case 403: errorMessage = "The market place refused the request."; break;
                case 500: errorMessage = "The market place had an internal error."; break;
                default: errorMessage = "The market place answered with status " + status + "."; break;
            }
            return false;
        }
    }
}
