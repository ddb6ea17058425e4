using System.Web.Mvc;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// JSON for a form posted into a hidden frame (a file upload): the JSON is written inside a
    /// textarea of an HTML page, so the browser leaves it as it is and the page's script reads it
    /// from the frame.
    /// </summary>
    public class WrappedJsonResult : JsonResult
    {
        public override void ExecuteResult(ControllerContext context)
        {
            context.HttpContext.Response.Write("<html><body><textarea id=\"jsonResult\" name=\"jsonResult\">");
            base.ExecuteResult(context);
            context.HttpContext.Response.Write("</textarea></body></html>");
            context.HttpContext.Response.ContentType = "text/html";
        }
    }
}
