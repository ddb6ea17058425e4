// Stand-in for the KT document services' client (outside code, not to be had): the types of the
// search XML, serialized by XmlSerializer as the service reads and writes them.
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ImageViewing.Events
{
    /// <summary>
    /// The criteria of a search: one group of fields for each item.
    /// </summary>
    public class Searchcriteria
    {
        [XmlElement("Operations")]
        public SearchcriteriaOperations[] Items { get; set; }
    }

    public class SearchcriteriaOperations
    {
        [XmlAttribute("fieldtype")]
        public string Fieldtype { get; set; }

        [XmlArrayItem("Field")]
        public SearchcriteriaOperationsFieldsField[] Fields { get; set; }
    }

    public class SearchcriteriaOperationsFieldsField
    {
        [XmlAttribute("name")]
        public string Name { get; set; }

        [XmlAttribute("value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// The reply of a search: whether it ran, its error, and the documents found.
    /// </summary>
    public class XferDocumentRetrieveList
    {
        public bool Success { get; set; }

        public string ErrorMessage { get; set; }

        [XmlArrayItem("Document")]
        public List<XferDocument> Documents { get; set; }
    }

    public class XferDocument
    {
        public string Barcode { get; set; }

        public bool HasVersions { get; set; }

        public string DateScanned { get; set; }
    }
}
