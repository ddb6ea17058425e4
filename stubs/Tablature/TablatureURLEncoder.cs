// Stand-in for the Tablature web viewer's classes (outside code, not to be had): the encoder of the
// one parameter that the viewer's address carries ("connection|company|series type|document~~user|password").
// Here the text is written as UTF-8, in Base64, escaped for a URL's query string.
using System;
using System.Text;

namespace VelriLor.WebViewerClasses
{
    public static class TablatureURLEncoder
    {
        public static string EncodeTablatureURLParam(string param)
        {
            return Uri.EscapeDataString(Convert.ToBase64String(Encoding.UTF8.GetBytes(param)));
        }
    }
}
