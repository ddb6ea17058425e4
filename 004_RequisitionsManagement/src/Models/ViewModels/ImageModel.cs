using System.Collections.Generic;
using System.IO;
using System.Xml;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.ViewModels
{
    /// <summary>
    /// The images that the Image view shows. With multi, fileName names the metadata file that an
    /// image back end (ImageViewing) writes for a document of several images into the site's Docs
    /// folder, under the same path it builds there; each of its image entries gives an address and
    /// a description. Without, fileName is the address of the one image.
    /// </summary>
    public class ImageModel
    {
        public ImageModel(bool multi, string fileName, IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger)
        {
            FileName = fileName ?? "";
            Images = new List<KeyValuePair<string, string>>();
            if (!multi)
            {
                Images.Add(new KeyValuePair<string, string>(FileName, Path.GetFileName(FileName)));
                return;
            }

            string projPath = httpContext.Server.MapPath("~/Views");
            projPath = projPath.Substring(0, projPath.ToUpper().IndexOf("VIEWS"));
            try
            {
                XmlDocument metaData = new XmlDocument();
                metaData.XmlResolver = null;
                metaData.Load(projPath + "Docs" + @"\" + Path.GetFileName(FileName));
                foreach (XmlNode image in metaData.SelectNodes("/images/image"))
                {
                    string address = image.SelectSingleNode("filename").InnerText.Trim();
                    // a file the back end wrote under the site is shown by its address in the site
                    if (address.StartsWith(projPath))
                    {
                        address = "~/" + address.Substring(projPath.Length);
                    }
                    Images.Add(new KeyValuePair<string, string>(address, image.SelectSingleNode("description").InnerText.Trim()));
                }
            }
            catch (System.Exception ex)
            {
                logger.Error(ex, "Image metadata " + FileName);
            }
        }

        public string FileName { get; private set; }

        /// <summary>
        /// Each image's address (key) and description (value).
        /// </summary>
        public List<KeyValuePair<string, string>> Images { get; private set; }
    }
}
