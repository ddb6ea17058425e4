using System;
using System.Globalization;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// The cells of the line grid (GetRequisitionLines) that are worked out from a line.
    /// </summary>
    public partial class RequisitionController
    {
        /// <summary>
        /// A cell's text: amounts with the line's currency decimals, anything else as it stands.
        /// </summary>
        private string repositoryUpdateTotalColumn(RequisitionLine line, object value)
        {
            if (value is decimal)
                return ((decimal)value).ToString("F" + (line.DPCurrency ?? 2), CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture).Trim();
        }

        /// <summary>The value of the line's column of that name as text (format for numbers).</summary>
        private string GetColumnValueAsString(RequisitionLine line, string column, string format = null)
        {
            var value = typeof(RequisitionLine).GetProperty(column).GetValue(line, null);
            if (value is IFormattable)
                return ((IFormattable)value).ToString(format, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// A part of the item ("package") the line orders: with a company its item number, else the
        /// part objectProperty names: "PackageContent" its unit of measure, otherwise the quantity.
        /// </summary>
        private object tryGetPackageObject(RequisitionLine line, string company = null, int mode = 0, string objectProperty = null)
        {
            if (objectProperty == "PackageContent")
                return (line.UOFM ?? string.Empty).Trim();
            if (company != null)
                return line.PackagesFull(company, mode);
            return line.QUANTITY;
        }

        private string getFirstFewCharacters(string text, int count)
        {
            return text.Length > count ? text.Substring(0, count) : text;
        }

        /// <summary>The line's tax amount as text, with the given decimals.</summary>
        private string getVATTexts(RequisitionLine line, int decimals)
        {
            return (line.TaxAmount ?? 0).ToString("F" + decimals, CultureInfo.CurrentCulture);
        }

        /// <summary>The line's tax as a percentage of its amount, with the given decimals.</summary>
        private string getVATPercentages(RequisitionLine line, int decimals)
        {
            decimal rate = line.EXTDCOST == 0 ? 0 : (line.TaxAmount ?? 0) * 100 / line.EXTDCOST;
            return Math.Round(rate, decimals).ToString("F" + decimals, CultureInfo.CurrentCulture);
        }
    }
}
