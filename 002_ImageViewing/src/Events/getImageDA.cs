/*
 * Copies all attachments linked to one sales document out of the database into the web Docs folder
 * and reports where to view them. getURL first clears the user's older files through
 * deleteUserFiles. It then streams each attachment's binary column to disk in 100-byte chunks and
 * lists every copy in an XML metadata file. The result is empty when nothing is found, the web URL
 * of the file when exactly one is found, and a "multi:" reference to the metadata file otherwise.
 */
using System;
using System.Linq;
using System.Web;
using System.IO;
using System.Data;
using System.Data.SqlClient;
using System.Xml;
using System.Text;

namespace ImageViewing.Events
{
    class getImageDA
    {
        string user;

        public getImageDA(string user)
        {
            this.user = user;
        }

        /// <summary>
        /// Gets the url for a Sales Order Image
        /// </summary>
        /// <param name="id"> The Sales Order Number </param>
        /// <param name="conn"> The connection string.</param>
        public string getURL(string id, string conn, string cmp, int note, string inPath, string urlPath, ref string error)
        {
            string imgURL = "";
            string errMsg = "";

            //Connect and execute the sql command
            SqlConnection myConn = new SqlConnection(conn);
            string selSQL = "select a.Attachment_ID,a.fileName,FileType,BinaryBlob "
                            + "from coAttachmentItems a "
                            + "inner join CO00105 c "
                            + "on a.Attachment_ID = c.Attachment_ID "
                            + " where c.DOCNUMBR = @id";

            SqlCommand sqlComm = new SqlCommand(selSQL, myConn);
            sqlComm.Parameters.Add("@id", System.Data.SqlDbType.NVarChar, 21).Value = id;

            //Files and locations
            FileStream stream;
            BinaryWriter writer;
            int bufferSize = 100;
            byte[] buffer = new byte[bufferSize];
            long recievedBytes;
            long startIndex = 0;

            //Names
            string fileName = "";

            myConn.Open();
            // SequentialAccess streams the blob instead of buffering whole rows, so columns must
            // be read in increasing ordinal order: the file name at 1 before the bytes at 3.
            SqlDataReader myReader = sqlComm.ExecuteReader(CommandBehavior.SequentialAccess);

            //Create an xml document for the cfg file.
            string newFile = System.Guid.NewGuid().ToString().Trim();
            // inPath is joined here with no separator, so it needs a trailing one.
            string destination1 = inPath + "Docs";

            //Delete existing files
            deleteUserFiles del = new deleteUserFiles(user);
            
            try
            {
                del.deleteFiles(destination1, ref errMsg);
            }
            catch
            {
                //do nothing
            }

            destination1 += @"\" + user.Trim() + "_" + newFile;
            urlPath += user.Trim() + "_" + newFile;

            string docPath = destination1 + "ImageMetaData.xml";
            XmlWriter xmlDoc = XmlWriter.Create(docPath);
            int counter = 0;

            try
            {
                xmlDoc.WriteStartElement("images");


                //Loop through until all readable is read
                while (myReader.Read())
                {
                    fileName = Path.GetFileName(myReader.GetString(1).ToString());
                    string path1 = destination1 + fileName;
                    imgURL = urlPath + fileName;

                    counter += 1;

                    //Copy the images from the database to the web filesystem.
                    stream = new FileStream(path1, FileMode.OpenOrCreate, FileAccess.Write);
                    writer = new BinaryWriter(stream);

                    startIndex = 0;
                    // Chunked copy: a 250-byte blob reads 100, 100, then 50, so the loop writes
                    // two full buffers and the final write adds the last 50. A 200-byte blob ends
                    // on a 0-byte read and the final write adds nothing.
                    recievedBytes = myReader.GetBytes(3, startIndex, buffer, 0, bufferSize);
                    while (recievedBytes == bufferSize)
                    {
                        writer.Write(buffer);
                        writer.Flush();

                        startIndex += bufferSize;
                        recievedBytes = myReader.GetBytes(3, startIndex, buffer, 0, bufferSize);
                    }

                    writer.Write(buffer, 0, (int)recievedBytes);
                    writer.Flush();
                    writer.Close();
                    stream.Close();

                    xmlDoc.WriteStartElement("image");
                    xmlDoc.WriteStartElement("filename");
                    xmlDoc.WriteString(path1.Trim());
                    xmlDoc.WriteEndElement();
                    xmlDoc.WriteStartElement("description");
                    xmlDoc.WriteString(fileName.Trim());
                    xmlDoc.WriteEndElement();
                    xmlDoc.WriteEndElement();
                }
                xmlDoc.WriteEndElement();
                xmlDoc.WriteEndDocument();
                xmlDoc.Close();

                // The multi value carries only the metadata file name, not its folder. Zero rows
                // give an empty string and one row gives urlPath plus that file's name.
                imgURL = "multi:" + user.Trim() + "_" + newFile + "ImageMetaData.xml";
                if (counter <= 1)
                {
                    imgURL = counter == 0 ? "" : urlPath + fileName;
                }
            }
            catch
            {
                //do nothing.

            }
            // Any failure inside the loop is swallowed, so the value returned is whatever imgURL
            // held then, such as the last row's URL.
            myReader.Close();
            myConn.Close();

            return imgURL;
        }

    }
}
