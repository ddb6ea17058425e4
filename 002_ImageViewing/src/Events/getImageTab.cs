/*
 * Builds a URL by joining connection values and the caller's arguments into one delimited string,
 * encoding it with TablatureURLEncoder, and appending it to a base address from ConnectionDetails.
 */
using System;
using CyvaVik.Events;
using VelriLor.WebViewerClasses;

namespace ImageViewing.Events
{
    class getImageTab
    {
        public getImageTab()
        {
        }

        public String getTablatureEncription(String voucher, String compd, String seriesType)
        {
            String tabLogUrl = "";
            string str = "";
            String tabConn = ConnectionDetails.getConnectionString(5, 2);
            // The finished string reads tabConn|compd|seriesType|voucher~~tabUser|tabPassword,
            // with only tabConn trimmed.
            str = str + tabConn.Trim() + "|" + compd + "|" + seriesType + "|" + voucher + "~~";
            String tabUser = ConnectionDetails.getConnectionString(3, 2);
            str = str + tabUser;
            String tabPassword = ConnectionDetails.getConnectionString(4, 2);
            str = str + "|" + tabPassword;

            tabLogUrl = TablatureURLEncoder.EncodeTablatureURLParam(str);
            String finalURL = ConnectionDetails.getConnectionString(14, 2);
            // The encoded text is appended directly to the trimmed base value, so that base value
            // must supply any separator.
            return finalURL.Trim() + tabLogUrl;
        }
    }
}
