// Part of the stand-in of the document store: the documents and their index fields, kept in a
// folder. Each document is two files in the folder of its cabinet: the document itself, named by
// its id and the extension of the file it came from, and <id>.xml with its index:
// <document id=".." year=".." period=".." filename=".."><field name=".." value=".." />...</document>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace DocumentStore
{
    public class StoredDocument
    {
        public Guid Id;
        public int Year;
        public int Period;
        public string FileName;
        public string Cabinet;
        public string IndexPath;
        public string ContentPath;
        public Dictionary<string, string> Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
    }

    public class DocumentFolder
    {
        private static readonly object WriteLock = new object();
        private readonly string root;

        public DocumentFolder(string root)
        {
            this.root = root;
        }

        /// <summary>
        /// Stores a copy of the file under cabinet with the given index fields, filed in the year
        /// and month of today.
        /// </summary>
        public StoredDocument Import(string cabinet, string file, IDictionary<string, string> fields)
        {
            StoredDocument doc = new StoredDocument();
            doc.Id = Guid.NewGuid();
            doc.Year = DateTime.Now.Year;
            doc.Period = DateTime.Now.Month;
            doc.FileName = Path.GetFileName(file);
            doc.Cabinet = cabinet;
            foreach (KeyValuePair<string, string> f in fields)
                doc.Fields[f.Key] = f.Value;
            string folder = CabinetFolder(cabinet);
            lock (WriteLock)
            {
                Directory.CreateDirectory(folder);
                doc.ContentPath = Path.Combine(folder, doc.Id.ToString() + Path.GetExtension(file));
                doc.IndexPath = Path.Combine(folder, doc.Id.ToString() + ".xml");
                File.Copy(file, doc.ContentPath);
                Save(doc);
            }
            return doc;
        }

        public IEnumerable<StoredDocument> InCabinet(string cabinet)
        {
            string folder = CabinetFolder(cabinet);
            if (!Directory.Exists(folder))
                return new StoredDocument[0];
            return Directory.GetFiles(folder, "*.xml").Select(Load).OrderBy(d => d.Year).ThenBy(d => d.Period).ToList();
        }

        /// <summary>
        /// The document with this id, year and period, in any cabinet; null if there is none.
        /// </summary>
        public StoredDocument Find(Guid id, int year, int period)
        {
            if (!Directory.Exists(root))
                return null;
            foreach (string folder in Directory.GetDirectories(root))
            {
                string index = Path.Combine(folder, id.ToString() + ".xml");
                if (File.Exists(index))
                {
                    StoredDocument doc = Load(index);
                    return doc.Year == year && doc.Period == period ? doc : null;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the given index fields of the document (others keep their values) and files it
        /// under cabinet.
        /// </summary>
        public void ReIndex(StoredDocument doc, string cabinet, IDictionary<string, string> fields)
        {
            lock (WriteLock)
            {
                foreach (KeyValuePair<string, string> f in fields)
                    doc.Fields[f.Key] = f.Value;
                if (!string.Equals(cabinet, doc.Cabinet, StringComparison.OrdinalIgnoreCase))
                {
                    string folder = CabinetFolder(cabinet);
                    Directory.CreateDirectory(folder);
                    string content = Path.Combine(folder, Path.GetFileName(doc.ContentPath));
                    File.Move(doc.ContentPath, content);
                    File.Delete(doc.IndexPath);
                    doc.ContentPath = content;
                    doc.IndexPath = Path.Combine(folder, Path.GetFileName(doc.IndexPath));
                    doc.Cabinet = cabinet;
                }
                Save(doc);
            }
        }

        public void Destroy(StoredDocument doc)
        {
            lock (WriteLock)
            {
                File.Delete(doc.ContentPath);
                File.Delete(doc.IndexPath);
            }
        }

        /// <summary>
        /// Whether the document's field matches value1 (and value2, for BETWEEN) under op, one of
        /// EQ LT GT LIKE BETWEEN STARTSWITH ENDSWITH. Text is matched without regard to case;
        /// LT, GT and BETWEEN compare as numbers where both sides are numbers.
        /// </summary>
        public static bool Matches(StoredDocument doc, string field, string op, string value1, string value2)
        {
            string value;
            if (!doc.Fields.TryGetValue(field.Trim(), out value))
                return false;
            value = value.Trim();
            value1 = (value1 ?? "").Trim();
            switch (op.Trim().ToUpperInvariant())
            {
                case "EQ":
                    return Compare(value, value1) == 0;
                case "LT":
                    return Compare(value, value1) < 0;
                case "GT":
                    return Compare(value, value1) > 0;
                case "BETWEEN":
                    return Compare(value, value1) >= 0 && Compare(value, (value2 ?? "").Trim()) <= 0;
                case "STARTSWITH":
                    return value.StartsWith(value1, StringComparison.OrdinalIgnoreCase);
                case "ENDSWITH":
                    return value.EndsWith(value1, StringComparison.OrdinalIgnoreCase);
                case "LIKE":
                    string pattern = "^" + Regex.Escape(value1).Replace("%", ".*").Replace("_", ".") + "$";
                    return Regex.IsMatch(value, pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                default:
                    throw new ArgumentException("Unknown search operator: " + op);
            }
        }

        private static int Compare(string a, string b)
        {
            decimal x, y;
            if (decimal.TryParse(a, NumberStyles.Number, CultureInfo.InvariantCulture, out x)
                && decimal.TryParse(b, NumberStyles.Number, CultureInfo.InvariantCulture, out y))
                return x.CompareTo(y);
            return string.Compare(a, b, StringComparison.OrdinalIgnoreCase);
        }

        private string CabinetFolder(string cabinet)
        {
            string name = cabinet.Trim();
            if (name.Length == 0 || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || name == "." || name == "..")
                throw new ArgumentException("Invalid cabinet name: " + cabinet);
            return Path.Combine(root, name);
        }

        private static void Save(StoredDocument doc)
        {
            XElement x = new XElement("document",
                new XAttribute("id", doc.Id),
                new XAttribute("year", doc.Year),
                new XAttribute("period", doc.Period),
                new XAttribute("filename", doc.FileName),
                new XAttribute("content", Path.GetFileName(doc.ContentPath)),
                doc.Fields.Select(f => new XElement("field", new XAttribute("name", f.Key), new XAttribute("value", f.Value))));
            x.Save(doc.IndexPath);
        }

        private static StoredDocument Load(string index)
        {
            XElement x = XElement.Load(index);
            StoredDocument doc = new StoredDocument();
            doc.Id = new Guid((string)x.Attribute("id"));
            doc.Year = (int)x.Attribute("year");
            doc.Period = (int)x.Attribute("period");
            doc.FileName = (string)x.Attribute("filename");
            doc.Cabinet = Path.GetFileName(Path.GetDirectoryName(index));
            doc.IndexPath = index;
            doc.ContentPath = Path.Combine(Path.GetDirectoryName(index), (string)x.Attribute("content"));
            foreach (XElement f in x.Elements("field"))
                doc.Fields[(string)f.Attribute("name")] = (string)f.Attribute("value");
            return doc;
        }
    }
}
