// Test helper (linked into test projects, see tests/Shared/README.md): runs a report's clean-up of
// a user's old files (the reports' static deleteFiles(path, user)) on a new folder holding the
// files named, and gives the names of the files left.
using System;
using System.IO;

namespace TestSupport
{
    public static class UserFiles
    {
        public static string[] LeftAfterClearing(Func<string, string, bool> deleteFiles, string user, params string[] names)
        {
            string docs = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "docs-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                foreach (string name in names)
                    File.WriteAllText(Path.Combine(docs, name), "");
                deleteFiles(docs + Path.DirectorySeparatorChar, user);
                return Array.ConvertAll(Directory.GetFiles(docs), Path.GetFileName);
            }
            finally
            {
                Directory.Delete(docs, true);
            }
        }
    }
}
