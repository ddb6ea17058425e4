/*
 * Deletes every file in the given folder whose name matches the trimmed user, an underscore and
 * anything after, so a user's earlier extracted images are cleared. A missing folder is added to
 * the message argument and returns false instead of throwing.
 */
using System;
using System.Linq;
using System.Web;
using System.IO;

namespace ImageViewing.Events
{
    class deleteUserFiles
    {
        string user;

        public deleteUserFiles(string user)
        {
            this.user = user;
        }

        public bool deleteFiles(string path, ref string errMsg)
        {
            bool succ = true;
            try
            {
                //Get a list of files from the user.
                string[] exsistingFiles = Directory.GetFiles(path, user.Trim() + "_*.*");

                //Delete each file.
                foreach (string eachFile in exsistingFiles)
                {
                    System.IO.File.Delete(eachFile);
                }
            }
            catch (DirectoryNotFoundException ex)
            {
                errMsg += ex.Message;
                succ = false;
            }

            return succ;
        }
    }
}
