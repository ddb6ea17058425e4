/*
 * Works with a document service through its configuration, search and document web-service
 * proxies: a logon call obtains a security token, which the search and image-retrieval calls then
 * send. Build an instance with the service base URL and credentials, call ktLogon first, then
 * searchKT or displayImage; both pass the stored token and the fixed callingId. searchKT
 * serializes its criteria to XML, sends them, and turns the deserialized reply into
 * "barcode;hasVersions;dateScanned" strings. displayImage fetches one image as XML, passes the
 * target folder to deleteUserFiles, decodes the Base64 image into a new file named with the user
 * and a GUID, and returns its URL.
 */
using System;
using CyvaVik.Events;
using System.Net;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Configuration;
using System.IO;

namespace ImageViewing.Events
{
    /// <summary>
    /// Keeps the base URL, the credentials and the token from ktLogon. The token starts empty, so
    /// calls made before a successful logon send an empty token.
    /// </summary>
    class getImageKT
    {
        /// <summary>
        /// Sent unchanged as the calling id to Auth, DocumentTypeValues and RetrieveImage.
        /// </summary>
        private const string callingId = "00000000-0000-0000-0000-000000000000";

        public string userName;
        public string password;
        public string url;
        private string token = "";

        public getImageKT(string _url, string _userName, string _password)
        {
            url = _url;
            userName = _userName;
            password = _password;
        }
        public bool ktLogon(ref string err)
        {
            bool returnBool = false;
            ImageViewing.KTConfiguration.Configuration logon = new ImageViewing.KTConfiguration.Configuration(); //Authenticate user with token
            logon.Url = url + "/configuration.asmx";

            try
            {
                // The trace shows the user name but masks the password.
                if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                {
                    err = err + "Auth-CallingId:" + callingId + ";token: ;domain: ;userName:" + userName + ";password:****;";
                }
                // Token and domain go empty here because this is the call whose reply supplies the
                // token.
                string xmlresult = logon.Auth(callingId, "", "", userName, password);
                XmlNode tempNode;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.LoadXml(xmlresult);
                // A reply without a Success node leaves tempNode null, and the resulting exception
                // is reported through the catch below like any other failure.
                tempNode = xmlDoc.SelectSingleNode("//Success");
                if (tempNode.InnerText == "true")
                {
                    XmlNode node = xmlDoc.SelectSingleNode("//Token");
                    // The token is kept in the field for searchKT and getImage. A failed logon
                    // leaves any earlier token in place.
                    token = node.InnerText;
                    returnBool = true;
                }
                else
                {
                    err = err + "Unable to get security token";
                }
            }
            catch (Exception m)
            {
                // This is the exception if incorrect URL,Username or Password is passed
                err = err + "Exception calling Auth service because: " + m.ToString();
            }
            return returnBool;
        }
        /// <summary>
        /// Returns the number of documents found, or 0 on bad input or an unsuccessful reply.
        /// results is filled only on success.
        /// </summary>
        public int searchKT(string docType, string site, string docTypeID, string searchField, string searchValue, ref List<string> results, ref string err)
        {
            bool searchValues = true;
            int returnNumber = 0;
            // Input is valid when a search field is given together with either docType plus a
            // site, or, when docType is blank, a docTypeID. For example, docType "Invoice" with
            // site "" fails, while docType "" with docTypeID "12" passes.
            if (!string.IsNullOrEmpty(docType.Trim()))
            {
                if (string.IsNullOrEmpty(site.Trim()))
                {
                    searchValues = false;
                }
            }
            else
            {
                if (string.IsNullOrEmpty(docTypeID.Trim()))
                {
                    searchValues = false;
                }
            }
            if (string.IsNullOrEmpty(searchField.Trim()))
            {
                searchValues = false;
            }
            if (searchValues)
            {
                ImageViewing.KTSearchByDocumentTypeValues.Search search = new ImageViewing.KTSearchByDocumentTypeValues.Search();
                search.Url = url + "/search.asmx";

                // The criteria hold one operation with one name/value field, matched by field name
                // (Fieldtype "name"); scCntr indexes the single slot.
                Searchcriteria sc = new Searchcriteria();
                sc.Items = new SearchcriteriaOperations[1];
                SearchcriteriaOperations sco = new SearchcriteriaOperations();
                int scCntr = 0;
                SearchcriteriaOperationsFieldsField[] scof = new SearchcriteriaOperationsFieldsField[1];
                SearchcriteriaOperationsFieldsField f1 = new SearchcriteriaOperationsFieldsField();
                f1.Name = searchField.Trim();
                f1.Value = searchValue.Trim();
                scof[0] = f1;
                sco.Fieldtype = "name";
                sco.Fields = scof;
                sc.Items[scCntr++] = sco;

                // The criteria are sent as a serialized XML string, not as an object.
                string fieldsToSend = @SerializeToXml(sc);
                if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                {
                    err = err + "DocumentTypeValues-CallingId:" + callingId
                       + ";SecurityToken:" + token + ";userName:" + userName + ";DocumentTypeID:" + docTypeID
                       + ";DocumentType:" + docType + "; Site:" + site
                       + "; Fields:" + fieldsToSend + ";";
                }
                string getXML = search.DocumentTypeValues(
                   callingId,
                   this.token,
                   userName.Trim(),
                   docTypeID.Trim(),
                   docType.Trim(),
                   site.Trim(),
                   fieldsToSend);
                if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                {
                    err = err + getXML;
                }
                // Nothing here catches a failed deserialization, so a reply that does not fit
                // XferDocumentRetrieveList throws out of this method.
                XferDocumentRetrieveList launchedDocList = (XferDocumentRetrieveList)DeserializeFromXml(getXML, typeof(XferDocumentRetrieveList));

                if (launchedDocList.Success)
                {
                    returnNumber = launchedDocList.Documents.Count;
                    List<string> barCodes = new List<string>();
                    for (int b = 0; b < returnNumber; b++)
                    {
                        // Each entry joins Barcode, HasVersions and DateScanned with ";", e.g.
                        // "AB12;False;" followed by the scan date text.
                        string tStr = launchedDocList.Documents[b].Barcode + ";" + launchedDocList.Documents[b].HasVersions + ";" + launchedDocList.Documents[b].DateScanned;
                        barCodes.Add(tStr);
                    }
                    // results is replaced by the new list, not appended to.
                    results = barCodes;
                }
                else
                {
                    err = err + launchedDocList.ErrorMessage;
                }
            }
            else
            {
                err = err + "You have invalid parameters";
            }
            return returnNumber;
        }
        public string SerializeToXml(object obj)
        {
            // This function converts the object to an XML string

            string outputString = string.Empty;
            // The serializer is built from obj's runtime type, so a null obj throws here.
            XmlSerializer s = new XmlSerializer(obj.GetType());
            Stream mem = new MemoryStream();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = System.Text.Encoding.UTF8;
            settings.OmitXmlDeclaration = false;
            s.Serialize(XmlWriter.Create(mem, settings), obj);
            // StreamToString seeks back to the start before reading, because serialization leaves
            // the stream position at the end.
            outputString = this.StreamToString(mem);
            mem.Close();
            return outputString;
        }
        private string StreamToString(Stream stream)
        {
            if (stream == null)
                return string.Empty;

            stream.Seek(0, SeekOrigin.Begin);
            using (StreamReader streamReader = new StreamReader(stream))
                return streamReader.ReadToEnd();
        }

        public static object DeserializeFromXml(string xml, System.Type type)
        {
            XmlSerializer s = new XmlSerializer(type);
            // XmlSerializer.Deserialize throws InvalidOperationException when xml does not match
            // type; callers cast the result to the type they passed in.
            return s.Deserialize(new StringReader(xml));
        }
        /// <summary>
        /// Saves the image for barcode under inPath's document folder as userName + "_" + GUID +
        /// "." + extension, and returns the matching URL under httpPath. It returns "" when the
        /// reply is empty or Success is false.
        /// </summary>
        public string displayImage(string barcode, NetworkCredential wuserdef, string inPath, string httpPath, string drawerName, ref string err)
        {
            string pic = "";
            string docPath = "";
            string xmlresult = this.getImage(wuserdef, barcode, drawerName);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            // Only the empty-reply case adds a message to err; a false Success adds none.
            if (!xmlresult.Trim().Equals(""))
            {
                xmlDoc.LoadXml(xmlresult);
                if (Convert.ToBoolean(xmlDoc.SelectSingleNode("KwikTag/Success").InnerText))
                {
                    string extStr = xmlDoc.SelectSingleNode("KwikTag/Extension").InnerText;
                    // The folder follows the same rule as the Filestream fetch: inPath plus the
                    // FSDocPath app setting, joined with no separator.
                    docPath = inPath + ConfigurationManager.AppSettings.Get("FSDocPath").Trim();
                    err = err + ";" + docPath;
                    // deleteUserFiles gets this instance's userName, and its exceptions are
                    // ignored so the save goes ahead.
                    deleteUserFiles deleteKT = new deleteUserFiles(userName);
                    try
                    {
                        deleteKT.deleteFiles(docPath, ref err);
                    }
                    catch { }
                    string fileName;
                    Guid fileGuid = Guid.NewGuid();
                    fileName = fileGuid.ToString();
                    docPath = docPath + userName.Trim() + "_" + fileName + "." + extStr;
                    // The file is written before pic is built, and pic points at the same file
                    // name under httpPath.
                    imageCreate(xmlresult, docPath, ref  err);
                    pic = httpPath + userName.Trim() + "_" + fileName + "." + extStr;
                }
            }
            else
            {
                err = err + "No image exists";
            }
            return pic;
        }
        private string getImage(NetworkCredential wuserdef, string barcode, string drawerName)
        {
            string result = "";
            ImageViewing.KTDocument.Document getDoc = new ImageViewing.KTDocument.Document();
            getDoc.Url = this.url + "/Document.asmx?wsdl";
            getDoc.Timeout = 60000;
            // Only the Domain of wuserdef is read. When it is non-empty, the request sends the
            // process's default credentials with pre-authentication, not wuserdef's name and
            // password.
            if (wuserdef.Domain != "")
            {
                getDoc.PreAuthenticate = true;
                getDoc.Credentials = CredentialCache.DefaultCredentials;
            }
            int posStr2 = 0;
            int posStr3 = 0;
            string barcode1 = "";
            try
            {
                // The lookup key is the text before "- V". For "ABC- Version: 12", "- V" is at 3
                // and "n: " at 11, so barcode1 is "ABC" and "12" parses. A barcode missing either
                // marker, or with non-numeric text after "n: ", throws, and the whole barcode is
                // used instead.
                posStr2 = barcode.IndexOf("- V");
                posStr3 = barcode.IndexOf("n: ");
                barcode1 = barcode.Substring(0, posStr2);
                // The parsed number is discarded; the call serves only as a check whose failure
                // sends the code to the full-barcode fallback.
                Convert.ToInt16(barcode.Substring(posStr3 + 3, Math.Min(2, barcode.Length - (posStr3 + 3))));
            }
            catch
            {
                barcode1 = barcode;
            }
            // dtName and scanDate come from getConnectionString(2, 3) and (3, 3) and are passed to
            // RetrieveImage as they are.
            string dtName = ConnectionDetails.getConnectionString(2, 3);
            string scanDate = ConnectionDetails.getConnectionString(3, 3);
            string dtId = ConnectionDetails.getConnectionString(4, 3);
            result = getDoc.RetrieveImage(dtName, scanDate, this.token, barcode1, "0", callingId);
            return result;
        }
        private void imageCreate(string result, string strFileName, ref string err)
        {
            err = err + "start image create call; ";
            // Reads the Base64 encode image from xml and writes it as an image
            XmlTextReader reader = new XmlTextReader(result, XmlNodeType.Document, null);
            reader.XmlResolver = null;
            reader.WhitespaceHandling = WhitespaceHandling.None;
            // The reply string is parsed as a document, and this loop skips nodes until the reader
            // is on the Image element.
            while (reader.Read())
            {
                if (reader.Name == "Image")
                {
                    reader.MoveToElement();
                    break;
                }
            }
            // FileMode.Create overwrites any file already at strFileName.
            FileStream fs = new FileStream(strFileName, FileMode.Create);
            int bytesCounter = 0;
            byte[] bytes = new byte[1000];
            do
            {
                // ReadBase64 decodes at most 50 bytes per pass into the 1000-byte buffer and
                // returns 0 once the element's content is used up. The loop ends when the reader
                // has moved past Image.
                bytesCounter = reader.ReadBase64(bytes, 0, 50);
                for (int i = 0; i < bytesCounter; i++)
                {
                    fs.WriteByte(bytes[i]);
                }
            } while (reader.Name == "Image");
            reader.Close();
            fs.Close();
        }

    }
}
