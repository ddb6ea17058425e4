using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Models.Search
{
    /// <summary>
    /// The search request's own dimensions (requester, name id, user name id, 1099 type): each one
    /// that Web.config's appSettings name as "SearchRequestDimension.&lt;name&gt;" is a request
    /// dimension, with the setting's value as its default.
    /// </summary>
    public class requisitionDimensions
    {
        public string DimensionName { get; set; }
        public string DefaultValue { get; set; }
        public bool IsRequestDimension { get; set; }

        public static List<requisitionDimensions> GetSearchRequestDims()
        {
            return new[] { ApplicationConstants.REQUESTER, ApplicationConstants.NAMEID, ApplicationConstants.U_NAMEID, ApplicationConstants.TP_1099 }
                .Select(name => new { name, value = ConfigurationManager.AppSettings["SearchRequestDimension." + name] })
                .Select(d => new requisitionDimensions { DimensionName = d.name, DefaultValue = d.value ?? string.Empty, IsRequestDimension = d.value != null })
                .ToList();
        }
    }
}
